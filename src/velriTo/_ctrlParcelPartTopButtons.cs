/*
 * A top-docked strip for one object part. It shows a View/Edit radio pair and a toolbar that
 * switches the parent ctrlTabPage between the parts list and the part's points or segments.
 * RefreshPage stores the part and sets which buttons look pressed. The mode clicks check the
 * part's file in or out, and then ask the parent to refresh. Every handler casts Parent to
 * ctrlTabPage, so the control must sit directly inside one.
 */
using System;
using System.Windows.Forms;

using kiCommonType;
using alvaVel;
using SourceGrid.Cells.Controllers;

namespace velriTo
{
	public partial class _ctrlParcelPartTopButtons : UserControl, IALLPropPage<ALLObjPartInfoItem>
	{
		#region Свойства

		ALLObjPartInfoItem curObjPart;

		ALLObjPartInfoItem IALLPropPage<ALLObjPartInfoItem>.CurZUDObject
		{
			get { return curObjPart; }
		}
		#endregion
		#region Конструктор и деструктор

		public _ctrlParcelPartTopButtons()
		{
			InitializeComponent();

			// По умолчанию - верхнее выравнивание
			this.Dock = DockStyle.Top;
			rbPoints.Tag = "ObjectPoints";
			rbSegments.Tag = "ObjectSegments";
		}

		void IALLPropPage<ALLObjPartInfoItem>.RefreshPage(ALLObjPartInfoItem oii, object tag)
		{
			// The part must be stored before RefreshControlMode runs, because that method reads
			// its file state. The tag must be non-null: for example, false becomes "False", which
			// matches no case, so neither toolbar button is left pressed.
			curObjPart = oii;
			RefreshControlMode(tag.ToString());
		}
		#endregion
		#region Обработчики событий
		private void rbModeView_Click(object sender, EventArgs e)
		{
			ALLFileInfoItem ofii = (ALLFileInfoItem)(curObjPart.FileParent);
			// Only a file in the bcsCAN_EDIT state is checked in; in any other state the click
			// does nothing. The refresh that follows re-reads the state and resets the radio
			// buttons.
			if (ofii.dpCheckState == ALLFileCheckState.bcsCAN_EDIT)
			{
				ofii.CheckIn();
				ctrlTabPage ctp = (ctrlTabPage)Parent;
				ctp.RefreshControl(curObjPart, null, false);
			}
		}
		private void rbModeEdit_Click(object sender, EventArgs e)
		{
			ALLFileInfoItem ofii = (ALLFileInfoItem)(curObjPart.FileParent);
			// Check-out happens only from bcsCAN_ADD or bcsNOT_EDIT, so a file that can already be
			// edited is not checked out a second time.
			if (ofii.dpCheckState == ALLFileCheckState.bcsCAN_ADD ||
				ofii.dpCheckState == ALLFileCheckState.bcsNOT_EDIT)
			{
				ofii.CheckOut();
				ctrlTabPage ctp = (ctrlTabPage)Parent;
				ctp.RefreshControl(curObjPart, null, false);
			}
		}

		public void EnableProjectButton(Boolean bEnable)
		{

		}

        private void btnProject1_Click(object sender, EventArgs e)
		{  
		}

		private void btnProject2_Click(object sender, EventArgs e)
		{ 
		}
		#endregion
		#region Методы
		public void RefreshControlMode(string button)
		{
            if (curObjPart.FileParent.dpCheckState == ALLFileCheckState.bcsCAN_EDIT)
				rbModeEdit.Checked = true;
			else
				rbModeView.Checked = true;

			// Both buttons are cleared first, so a string other than "points" or "segments" leaves
			// neither one pressed.
			rbPoints.Checked = false;
			rbSegments.Checked = false;

			switch (button)
			{
				case "points":
					rbPoints.Checked = true;
					break;
				case "segments":
					rbSegments.Checked = true;
					break;
				default:
					break;
			}
		}
		#endregion

		private void btnObjectParts_Click(object sender, EventArgs e)
		{
			ctrlTabPage ctp = (ctrlTabPage)Parent;
			// Going back to the list shows the whole object, not this part.
			ctp.ChangeZUDControl(new string[] { "ObjectParts", "ObjectTopButtons" });
			ctp.RefreshControl(curObjPart.Object, null, false);
		}
		private void rbPoints_Click(object sender, EventArgs e)
		{
			ctrlTabPage ctp = (ctrlTabPage)Parent;
			ctp.ChangeZUDControl(new string[] { "ObjectPoints", "ObjectPartTopButtons" });
			// The tag "points" is the string RefreshControlMode matches to press the Points
			// button.
			ctp.RefreshControl(curObjPart, null, "points");
		}

		private void rbSegments_Click(object sender, EventArgs e)
		{
			ctrlTabPage ctp = (ctrlTabPage)Parent;
			ctp.ChangeZUDControl(new string[] { "ObjectSegments", "ObjectPartTopButtons" });
			ctp.RefreshControl(curObjPart, null, "segments");
		}
	}
}
