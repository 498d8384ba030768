namespace velriTo
{
	partial class _ParcelOperationDlg2
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ParcelOperationDlg2));
			this.gbCommon = new System.Windows.Forms.GroupBox();
			this.lblSquareError = new System.Windows.Forms.Label();
			this.lblSquareCorrected = new System.Windows.Forms.Label();
			this.lblSquareAvowed = new System.Windows.Forms.Label();
			this.lblSquare = new System.Windows.Forms.Label();
			this.tbSquareError = new System.Windows.Forms.TextBox();
			this.tbSquareCorrected = new System.Windows.Forms.TextBox();
			this.tbSquareAvowed = new System.Windows.Forms.TextBox();
			this.btnFinish = new System.Windows.Forms.Button();
			this.cbOther = new System.Windows.Forms.CheckBox();
			this.cbCopyGeometry = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.selObjProj = new velriTo._ctrlObjectProjectSelect();
			this.ucAddr = new alvaVel.ucTextSprCODE();
			this.ucCodePermis = new alvaVel.ucTextSprCODE();
			this.ucPermis = new alvaVel.ucTextSprCODE();
			this.ucCategory = new alvaVel.ucTextSprCODE();
			this.gbCommon.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbCommon
			// 
			this.gbCommon.Controls.Add(this.panel1);
			this.gbCommon.Controls.Add(this.lblSquareError);
			this.gbCommon.Controls.Add(this.lblSquareCorrected);
			this.gbCommon.Controls.Add(this.lblSquareAvowed);
			this.gbCommon.Controls.Add(this.lblSquare);
			this.gbCommon.Controls.Add(this.tbSquareError);
			this.gbCommon.Controls.Add(this.tbSquareCorrected);
			this.gbCommon.Controls.Add(this.tbSquareAvowed);
			this.gbCommon.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbCommon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.gbCommon.Location = new System.Drawing.Point(4, 47);
			this.gbCommon.Name = "gbCommon";
			this.gbCommon.Size = new System.Drawing.Size(556, 145);
			this.gbCommon.TabIndex = 1;
			this.gbCommon.TabStop = false;
			this.gbCommon.Text = "Общая информация";
			// 
			// lblSquareError
			// 
			this.lblSquareError.AutoSize = true;
			this.lblSquareError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblSquareError.Location = new System.Drawing.Point(363, 19);
			this.lblSquareError.Name = "lblSquareError";
			this.lblSquareError.Size = new System.Drawing.Size(75, 13);
			this.lblSquareError.TabIndex = 18;
			this.lblSquareError.Text = "Погрешность";
			// 
			// lblSquareCorrected
			// 
			this.lblSquareCorrected.AutoSize = true;
			this.lblSquareCorrected.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblSquareCorrected.Location = new System.Drawing.Point(218, 19);
			this.lblSquareCorrected.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lblSquareCorrected.Name = "lblSquareCorrected";
			this.lblSquareCorrected.Size = new System.Drawing.Size(37, 13);
			this.lblSquareCorrected.TabIndex = 19;
			this.lblSquareCorrected.Text = "уточн.";
			// 
			// lblSquareAvowed
			// 
			this.lblSquareAvowed.AutoSize = true;
			this.lblSquareAvowed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblSquareAvowed.Location = new System.Drawing.Point(80, 19);
			this.lblSquareAvowed.Name = "lblSquareAvowed";
			this.lblSquareAvowed.Size = new System.Drawing.Size(34, 13);
			this.lblSquareAvowed.TabIndex = 20;
			this.lblSquareAvowed.Text = "декл.";
			// 
			// lblSquare
			// 
			this.lblSquare.AutoSize = true;
			this.lblSquare.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblSquare.Location = new System.Drawing.Point(6, 19);
			this.lblSquare.Name = "lblSquare";
			this.lblSquare.Size = new System.Drawing.Size(54, 13);
			this.lblSquare.TabIndex = 21;
			this.lblSquare.Text = "Площадь";
			// 
			// tbSquareError
			// 
			this.tbSquareError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbSquareError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tbSquareError.Location = new System.Drawing.Point(444, 16);
			this.tbSquareError.Name = "tbSquareError";
			this.tbSquareError.Size = new System.Drawing.Size(106, 20);
			this.tbSquareError.TabIndex = 3;
			this.tbSquareError.ModifiedChanged += new System.EventHandler(this.tbSquareError_ModifiedChanged);
			// 
			// tbSquareCorrected
			// 
			this.tbSquareCorrected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbSquareCorrected.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tbSquareCorrected.Location = new System.Drawing.Point(266, 16);
			this.tbSquareCorrected.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.tbSquareCorrected.Name = "tbSquareCorrected";
			this.tbSquareCorrected.Size = new System.Drawing.Size(91, 20);
			this.tbSquareCorrected.TabIndex = 2;
			this.tbSquareCorrected.ModifiedChanged += new System.EventHandler(this.tbSquareCorrected_ModifiedChanged);
			// 
			// tbSquareAvowed
			// 
			this.tbSquareAvowed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbSquareAvowed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tbSquareAvowed.Location = new System.Drawing.Point(135, 16);
			this.tbSquareAvowed.Name = "tbSquareAvowed";
			this.tbSquareAvowed.Size = new System.Drawing.Size(80, 20);
			this.tbSquareAvowed.TabIndex = 1;
			this.tbSquareAvowed.ModifiedChanged += new System.EventHandler(this.tbSquareAvowed_ModifiedChanged);
			// 
			// btnFinish
			// 
			this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnFinish.Location = new System.Drawing.Point(303, 407);
			this.btnFinish.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new System.Drawing.Size(251, 23);
			this.btnFinish.TabIndex = 30;
			this.btnFinish.Text = "Закончить процедуру уточнения";
			this.btnFinish.UseVisualStyleBackColor = true;
			// 
			// cbOther
			// 
			this.cbOther.Dock = System.Windows.Forms.DockStyle.Top;
			this.cbOther.Location = new System.Drawing.Point(4, 21);
			this.cbOther.Name = "cbOther";
			this.cbOther.Size = new System.Drawing.Size(556, 26);
			this.cbOther.TabIndex = 31;
			this.cbOther.Text = "Уточнение смежных ЗУ";
			this.cbOther.UseVisualStyleBackColor = true;
			// 
			// cbCopyGeometry
			// 
			this.cbCopyGeometry.AutoSize = true;
			this.cbCopyGeometry.Checked = true;
			this.cbCopyGeometry.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbCopyGeometry.Dock = System.Windows.Forms.DockStyle.Top;
			this.cbCopyGeometry.Location = new System.Drawing.Point(4, 4);
			this.cbCopyGeometry.Name = "cbCopyGeometry";
			this.cbCopyGeometry.Size = new System.Drawing.Size(556, 17);
			this.cbCopyGeometry.TabIndex = 35;
			this.cbCopyGeometry.Text = "Копировать пространственные данные";
			this.cbCopyGeometry.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.ucAddr);
			this.panel1.Controls.Add(this.ucCodePermis);
			this.panel1.Controls.Add(this.ucPermis);
			this.panel1.Controls.Add(this.ucCategory);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(3, 40);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(550, 102);
			this.panel1.TabIndex = 22;
			// 
			// selObjProj
			// 
			this.selObjProj.Dock = System.Windows.Forms.DockStyle.Top;
			this.selObjProj.ExistProjBtnText = "";
			this.selObjProj.Location = new System.Drawing.Point(4, 192);
			this.selObjProj.Name = "selObjProj";
			this.selObjProj.NewProjBtnText = "";
			this.selObjProj.ProjectType = kiCommonType.ALLProjectType.prjUpdate;
			this.selObjProj.Size = new System.Drawing.Size(556, 206);
			this.selObjProj.TabIndex = 29;
			this.selObjProj.ObjectProjectEvent += new velriTo.ObjectProjectEventHandler(this.selObjProj_ObjectProjectEvent);
			// 
			// ucAddr
			// 
			this.ucAddr.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucAddr.Location = new System.Drawing.Point(0, 72);
			this.ucAddr.MaximumSize = new System.Drawing.Size(3176, 24);
			this.ucAddr.MinimumSize = new System.Drawing.Size(238, 24);
			this.ucAddr.Name = "ucAddr";
			this.ucAddr.Size = new System.Drawing.Size(550, 24);
			this.ucAddr.TabIndex = 46;
			this.ucAddr.ucChanged = false;
			this.ucAddr.ucClearVisible = true;
			this.ucAddr.ucCODE = "";
			this.ucAddr.ucDOC = "";
			this.ucAddr.ucDOCId = -1;
			this.ucAddr.ucDocVisible = true;
			this.ucAddr.ucEnableEdit = false;
			this.ucAddr.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucAddr.ucNullable = false;
			this.ucAddr.ucOK = false;
			this.ucAddr.ucReadOnly = false;
			this.ucAddr.ucTextLabel = "Адрес ориентира";
			this.ucAddr.ucTextName = "";
			this.ucAddr.ucTextOnly = false;
			this.ucAddr.ucTextShort = "";
			this.ucAddr.ucTextValue = "";
			this.ucAddr.ucToolTipClear = "Очистить значение";
			this.ucAddr.ucToolTipDoc = "Документ";
			this.ucAddr.ucToolTipSelect = "Выбор из справочника";
			this.ucAddr.ucWidthLabel = 130;
			this.ucAddr.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucAddr_TextSprCODEChangedEvent);
			this.ucAddr.TextSprSelectDocEvent += new xmlControl.gkoTextSprSelectDocEvent(this.ucAddr_TextSprSelectDocEvent);
			this.ucAddr.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucAddr_TextSprClearEvent);
			this.ucAddr.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucCategory_TextChangedEvent);
			// 
			// ucCodePermis
			// 
			this.ucCodePermis.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucCodePermis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucCodePermis.Location = new System.Drawing.Point(0, 48);
			this.ucCodePermis.MaximumSize = new System.Drawing.Size(3176, 24);
			this.ucCodePermis.MinimumSize = new System.Drawing.Size(238, 24);
			this.ucCodePermis.Name = "ucCodePermis";
			this.ucCodePermis.Size = new System.Drawing.Size(550, 24);
			this.ucCodePermis.TabIndex = 47;
			this.ucCodePermis.ucChanged = false;
			this.ucCodePermis.ucClearVisible = true;
			this.ucCodePermis.ucCODE = "";
			this.ucCodePermis.ucDOC = "";
			this.ucCodePermis.ucDOCId = -1;
			this.ucCodePermis.ucDocVisible = false;
			this.ucCodePermis.ucEnableEdit = false;
			this.ucCodePermis.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucCodePermis.ucNullable = true;
			this.ucCodePermis.ucOK = false;
			this.ucCodePermis.ucReadOnly = false;
			this.ucCodePermis.ucTextLabel = "Использование по классификатору";
			this.ucCodePermis.ucTextName = "";
			this.ucCodePermis.ucTextOnly = false;
			this.ucCodePermis.ucTextShort = "";
			this.ucCodePermis.ucTextValue = "";
			this.ucCodePermis.ucToolTipClear = "Очистить значение";
			this.ucCodePermis.ucToolTipDoc = "Документ";
			this.ucCodePermis.ucToolTipSelect = "Выбор из справочника";
			this.ucCodePermis.ucWidthLabel = 200;
			this.ucCodePermis.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucCodePermis_TextSprCODEChangedEvent);
			this.ucCodePermis.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucCategory_TextSprClearEvent);
			this.ucCodePermis.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucCategory_TextChangedEvent);
			// 
			// ucPermis
			// 
			this.ucPermis.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucPermis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucPermis.Location = new System.Drawing.Point(0, 24);
			this.ucPermis.MaximumSize = new System.Drawing.Size(3176, 24);
			this.ucPermis.MinimumSize = new System.Drawing.Size(238, 24);
			this.ucPermis.Name = "ucPermis";
			this.ucPermis.Size = new System.Drawing.Size(550, 24);
			this.ucPermis.TabIndex = 45;
			this.ucPermis.ucChanged = false;
			this.ucPermis.ucClearVisible = false;
			this.ucPermis.ucCODE = "";
			this.ucPermis.ucDOC = "";
			this.ucPermis.ucDOCId = -1;
			this.ucPermis.ucDocVisible = true;
			this.ucPermis.ucEnableEdit = true;
			this.ucPermis.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucPermis.ucNullable = true;
			this.ucPermis.ucOK = false;
			this.ucPermis.ucReadOnly = false;
			this.ucPermis.ucTextLabel = "Использование по документам";
			this.ucPermis.ucTextName = "";
			this.ucPermis.ucTextOnly = false;
			this.ucPermis.ucTextShort = "";
			this.ucPermis.ucTextValue = "";
			this.ucPermis.ucToolTipClear = "Очистить значение";
			this.ucPermis.ucToolTipDoc = "Документ";
			this.ucPermis.ucToolTipSelect = "Выбор из справочника";
			this.ucPermis.ucWidthLabel = 200;
			this.ucPermis.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucPermis_TextSprCODEChangedEvent);
			this.ucPermis.TextSprSelectDocEvent += new xmlControl.gkoTextSprSelectDocEvent(this.ucPermis_TextSprSelectDocEvent);
			this.ucPermis.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucCategory_TextSprClearEvent);
			this.ucPermis.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucCategory_TextChangedEvent);
			// 
			// ucCategory
			// 
			this.ucCategory.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucCategory.Location = new System.Drawing.Point(0, 0);
			this.ucCategory.MaximumSize = new System.Drawing.Size(3176, 24);
			this.ucCategory.MinimumSize = new System.Drawing.Size(238, 24);
			this.ucCategory.Name = "ucCategory";
			this.ucCategory.Size = new System.Drawing.Size(550, 24);
			this.ucCategory.TabIndex = 44;
			this.ucCategory.ucChanged = false;
			this.ucCategory.ucClearVisible = false;
			this.ucCategory.ucCODE = "";
			this.ucCategory.ucDOC = "";
			this.ucCategory.ucDOCId = -1;
			this.ucCategory.ucDocVisible = true;
			this.ucCategory.ucEnableEdit = false;
			this.ucCategory.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ucCategory.ucNullable = true;
			this.ucCategory.ucOK = false;
			this.ucCategory.ucReadOnly = false;
			this.ucCategory.ucTextLabel = "Категория земель";
			this.ucCategory.ucTextName = "";
			this.ucCategory.ucTextOnly = false;
			this.ucCategory.ucTextShort = "";
			this.ucCategory.ucTextValue = "";
			this.ucCategory.ucToolTipClear = "Очистить значение";
			this.ucCategory.ucToolTipDoc = "Документ";
			this.ucCategory.ucToolTipSelect = "Выбор из справочника";
			this.ucCategory.ucWidthLabel = 130;
			this.ucCategory.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucCategory_TextSprCODEChangedEvent);
			this.ucCategory.TextSprSelectDocEvent += new xmlControl.gkoTextSprSelectDocEvent(this.ucCategory_TextSprSelectDocEvent);
			this.ucCategory.TextSprClearEvent += new xmlControl.gkoTextSprClearEvent(this.ucCategory_TextSprClearEvent);
			this.ucCategory.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucCategory_TextChangedEvent);
			// 
			// _ParcelOperationDlg2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(564, 435);
			this.Controls.Add(this.selObjProj);
			this.Controls.Add(this.gbCommon);
			this.Controls.Add(this.cbOther);
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.cbCopyGeometry);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ObjectOperationDlg2";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.ObjectOperationDlg2_Load);
			this.gbCommon.ResumeLayout(false);
			this.gbCommon.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.GroupBox gbCommon;
		private System.Windows.Forms.Label lblSquareError;
		private System.Windows.Forms.Label lblSquareCorrected;
		private System.Windows.Forms.Label lblSquareAvowed;
		private System.Windows.Forms.Label lblSquare;
		private System.Windows.Forms.TextBox tbSquareError;
		private System.Windows.Forms.TextBox tbSquareCorrected;
		private System.Windows.Forms.TextBox tbSquareAvowed;
		private _ctrlObjectProjectSelect selObjProj;
		private System.Windows.Forms.Button btnFinish;
		private System.Windows.Forms.CheckBox cbOther;
		private System.Windows.Forms.CheckBox cbCopyGeometry;
		private System.Windows.Forms.Panel panel1;
		private alvaVel.ucTextSprCODE ucAddr;
		private alvaVel.ucTextSprCODE ucCodePermis;
		private alvaVel.ucTextSprCODE ucPermis;
		private alvaVel.ucTextSprCODE ucCategory;
	}
}
