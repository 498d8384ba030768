/*
 * A dialog that creates parts of a property object inside a project variant. The caller sets File
 * and ObjectSource before showing it. Load checks both and fills the project selector. When the
 * selector raises its event with a project, a new object item is built from the source in that
 * project and marked with the part-making operation. Then as many parts as the counter shows are
 * created, named by a prefix that depends on the file type.
 */
using System;
using System.Windows.Forms;
using System.IO;
using kiCommonType;

namespace velriTo
{
	public partial class _BuildingOperationDlg4 : Form
	{

		public _BuildingOperationDlg4 ( )
		{
			InitializeComponent();
			this.dictKeyParam = new dictKeyParametr();
		}

		// Load
		private void ObjectOperationDlg4_Load ( object sender, EventArgs e )
		{
			// Both File and ObjectSource must be set before the form is shown, or Load throws.
			if (this.fii == null) throw new ArgumentNullException("Дело должно быть задано."); 
			if (this.oiiSrc == null) throw new ArgumentNullException("Восстанавливаемый объект должен быть задан.");
			this.Text = "Формирование части объекта недвижимости " + this.oiiSrc.zuVellenixlNumber;
			this.selObjProj.ExistProjBtnText = "Перенести объект, в котором формируется часть в выбранный вариант проекта";
			this.selObjProj.NewProjBtnText = "Добавить новый вариант проекта и перенести в него объект с формируемой частью";
			this.selObjProj.ButtonsEnabled = true;
			this.selObjProj.FillExistProjects(); 
		}

		private void selObjProj_ObjectProjectEvent ( ALLProjectInfoItem pii, bool exist )
		{
			ALLObjectInfoItem oiDst = new ALLObjectInfoItem(pii, this.oiiSrc, this.oiiSrc.zuVellenixlNumber, this.oiiSrc.oksNameCode, true, true, true, true, true, new string [] { }, Int32.MinValue);
			oiDst.AlterOperation(ALLZUOperation.ObjectPartMake, true);

			// The prefix defaults to "чз" and is replaced for the ENP, ONP, PPK and UVD file
			// types.
			string sNmbObj = "чз"; 
			if (oiDst.FileParent.flType == ALLFileType.ENP) sNmbObj = "че";
			if (oiDst.FileParent.flType == ALLFileType.ONP) sNmbObj = "чс";
			if (oiDst.FileParent.flType == ALLFileType.PPK) sNmbObj = "чп";
			if (oiDst.FileParent.flType == ALLFileType.UVD) sNmbObj = "чн";

			// If the new object's Id stayed at Int32.MinValue, no parts are created and no message
			// is shown.
			if (oiDst.Id != Int32.MinValue)
            {
				// Parts are numbered from 1 to the counter value, so a count of 3 in an ENP file
				// gives че1, че2 and че3.
				for (int i = 1; i <= this.nuCountPart.Value; i++)
				{
					ALLObjPartInfoItem opiDst = new ALLObjPartInfoItem(oiDst, sNmbObj + i.ToString(), Double.MinValue, String.Empty, Int32.MinValue, Double.MinValue, String.Empty, String.Empty, String.Empty, false, Int32.MinValue, this.dictKeyParam.DefaultCode, String.Empty, String.Empty, true, false); 
				}
				System.Windows.Forms.MessageBox.Show("Часть сформирована в объекте, перенесенном в проект.", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);

			}
		}

 		// File
		public ALLFileInfoItem File
		{
			get { return this.fii; }
			set
            {
				this.fii = value;
				// The project selector is given the same file.
				this.selObjProj.File = value;
            }
		}
		private ALLFileInfoItem fii; 

        // ObjectSource
		public ALLObjectInfoItem ObjectSource
		{
			get { return this.oiiSrc; }
			set
            {
				this.oiiSrc = value;
            }
		}
		private ALLObjectInfoItem oiiSrc;

		// Проверка данных
		private void CheckData()
		{
			bool bFinishEnabled = true;
			// Any counter value in its 1 to 100000 range is accepted, so the selector buttons are
			// always enabled.
			this.selObjProj.ButtonsEnabled = bFinishEnabled; 
		}

        private void nuCountPart_ValueChanged(object sender, EventArgs e)
        {
			CheckData(); 
        }

		private dictKeyParametr dictKeyParam;

	}

}
