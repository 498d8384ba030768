/*
 * Dialog that carries a source object, and optionally every other object of its file, into a
 * project variant picked in the embedded selector. The caller must set both File and ObjectSource
 * before showing it, because the Load handler throws when either is null. File is also forwarded
 * to the selector so it can list that file's projects. When the selector raises its project event,
 * copies are built using the copy-geometry checkbox value, and the source's copy is marked with
 * the add operation.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using kiCommonType;

namespace velriTo
{
	public class _BuildingOperationDlg2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnFinish;
		private ALLObjectInfoItem oiiSrc;
		private ALLFileInfoItem fii;
        private System.Windows.Forms.CheckBox cbCopyGeometry;
        private _ctrlObjectProjectSelect selObjProj;
        private CheckBox cbAll;

		public _BuildingOperationDlg2()
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();

			fii = null;
		}

		private void ObjectOperationDlg2_Load(object sender, System.EventArgs e)
		{
			// The checks run at load time rather than in the constructor, since both properties
			// are assigned after construction.
			if (fii==null) throw (new ArgumentNullException("Дело должно быть задано."));
			if (oiiSrc==null) throw (new ArgumentNullException("Уточняемый объект должен быть задан."));
			// Buttons stay disabled while existing projects are loaded and captions are set;
			// CheckData then re-enables them.
			selObjProj.ButtonsEnabled = false;
			selObjProj.FillExistProjects();
			this.Text = "Уточнение объекта недвижимости "+ oiiSrc.zuVellenixlNumber;
			selObjProj.ExistProjBtnText = "Перенести уточняемый объект в выбранный вариант проекта";
			selObjProj.NewProjBtnText = "Добавить новый вариант проекта и перенести в него уточняемый объект";
			CheckData(false);
		}

		private void CheckData(bool bChanged)
		{
			bool flagOK = true;
			// The flag is fixed at true, so the buttons are enabled whatever the argument.
			selObjProj.ButtonsEnabled = flagOK;
		}

		public ALLObjectInfoItem ObjectSource
		{
			set 
			{ 
				oiiSrc = value;
			}
			get { return oiiSrc;}
		}

		public ALLFileInfoItem File
		{
			set
			{
				fii = value;
				selObjProj.File = value;
			}
			get {return fii;}
		}
		private void selObjProj_ObjectProjectEvent(ALLProjectInfoItem pii, bool exist)
		{
		    if (this.cbAll.Checked)
		    {
		        // Each object of the source's file except the source itself, matched by Id, is
		        // copied into the chosen project first. The source is copied after this block
		        // whether or not the box is checked.
		        ALLObjectInfoItem[] oii2 = oiiSrc.FileParent.GetObjectList(true);
                foreach (ALLObjectInfoItem oii3 in oii2)
		        {
                    if (oii3.Id != oiiSrc.Id)
                    {
                        ALLObjectInfoItem oii4 = new ALLObjectInfoItem(pii, oii3, oii3.oksVellenixlNumber, oii3.oksNameCode, true, true, true, true, cbCopyGeometry.Checked, new string[0], Int32.MinValue);
                    }
                }
		    }
            ALLObjectInfoItem oii = new ALLObjectInfoItem(pii, oiiSrc, oiiSrc.oksVellenixlNumber, oiiSrc.oksNameCode,true,true,true,true, cbCopyGeometry.Checked, new string[0], Int32.MinValue);
			// A copy whose Id is Int32.MinValue gets neither the add operation nor the message.
			if (oii.Id!=Int32.MinValue)
			{
				// уточняем оригинал
				oii.AlterOperation(ALLZUOperation.OC_ZU_ADD, true);
				MessageBox.Show("Уточняемый объект перенесен в проект.", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_BuildingOperationDlg2));
            this.btnFinish = new System.Windows.Forms.Button();
            this.cbCopyGeometry = new System.Windows.Forms.CheckBox();
            this.selObjProj = new _ctrlObjectProjectSelect();
            this.cbAll = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnFinish.Location = new System.Drawing.Point(303, 305);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(251, 23);
            this.btnFinish.TabIndex = 30;
            this.btnFinish.Text = "Закончить процедуру уточнения";
            this.btnFinish.UseVisualStyleBackColor = true;
            // 
            // cbCopyGeometry
            // 
            this.cbCopyGeometry.AutoSize = true;
            this.cbCopyGeometry.Checked = true;
            this.cbCopyGeometry.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCopyGeometry.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbCopyGeometry.Location = new System.Drawing.Point(4, 21);
            this.cbCopyGeometry.Name = "cbCopyGeometry";
            this.cbCopyGeometry.Size = new System.Drawing.Size(556, 17);
            this.cbCopyGeometry.TabIndex = 35;
            this.cbCopyGeometry.Text = "Копировать пространственные данные";
            this.cbCopyGeometry.UseVisualStyleBackColor = true;
            // 
            // selObjProj
            // 
            this.selObjProj.Dock = System.Windows.Forms.DockStyle.Top;
            this.selObjProj.ExistProjBtnText = "";
            this.selObjProj.Location = new System.Drawing.Point(4, 38);
            this.selObjProj.Name = "selObjProj";
            this.selObjProj.NewProjBtnText = "";
            this.selObjProj.ProjectType = kiCommonType.ALLProjectType.OP_UNKNOWN;
            this.selObjProj.Size = new System.Drawing.Size(556, 206);
            this.selObjProj.TabIndex = 29;
            this.selObjProj.ObjectProjectEvent += new ObjectProjectEventHandler(this.selObjProj_ObjectProjectEvent);
            // 
            // cbAll
            // 
            this.cbAll.AutoSize = true;
            this.cbAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbAll.Location = new System.Drawing.Point(4, 4);
            this.cbAll.Name = "cbAll";
            this.cbAll.Size = new System.Drawing.Size(556, 17);
            this.cbAll.TabIndex = 36;
            this.cbAll.Text = "Перенести все объекты в проект";
            this.cbAll.UseVisualStyleBackColor = true;
            // 
            // _BuildingOperationDlg2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 333);
            this.Controls.Add(this.selObjProj);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.cbCopyGeometry);
            this.Controls.Add(this.cbAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_BuildingOperationDlg2";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ObjectOperationDlg2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
		#endregion Windows Form Designer generated code
	}
}
