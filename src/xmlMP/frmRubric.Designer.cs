namespace xmlMP
{
    partial class frmRubric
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
            this.btnOk = new System.Windows.Forms.Button();
            this.panelDoc = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbChangeBorder = new System.Windows.Forms.CheckBox();
            this.cbTargetKR = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.cbZip = new System.Windows.Forms.CheckBox();
            this.usSxemaZip = new kiCommonType.usListGraf();
            this.usListPM = new kiCommonType.usListGraf();
            this.usListTP = new kiCommonType.usListGraf();
            this.usTitulList = new kiCommonType.usListGraf();
            this.usNodalPointSchemes = new kiCommonType.usListGraf();
            this.usListAgreement = new kiCommonType.usListGraf();
            this.usDiagram_Parcels_SubParcels = new kiCommonType.usListGraf();
            this.usScheme_Disposition_Parcels = new kiCommonType.usListGraf();
            this.usScheme_Geodesic_Plotting = new kiCommonType.usListGraf();
            this.usListChange = new kiCommonType.usListCls();
            this.usListTarget = new kiCommonType.usListCls();
            this.usListDoc = new kiCommonType.usListCls();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(752, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panelDoc
            // 
            this.panelDoc.AutoScroll = true;
            this.panelDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDoc.Location = new System.Drawing.Point(0, 270);
            this.panelDoc.Name = "panelDoc";
            this.panelDoc.Size = new System.Drawing.Size(911, 160);
            this.panelDoc.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbZip);
            this.panel2.Controls.Add(this.cbChangeBorder);
            this.panel2.Controls.Add(this.cbTargetKR);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 430);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(911, 30);
            this.panel2.TabIndex = 5;
            // 
            // cbChangeBorder
            // 
            this.cbChangeBorder.AutoSize = true;
            this.cbChangeBorder.Location = new System.Drawing.Point(244, 6);
            this.cbChangeBorder.Name = "cbChangeBorder";
            this.cbChangeBorder.Size = new System.Drawing.Size(214, 17);
            this.cbChangeBorder.TabIndex = 6;
            this.cbChangeBorder.Text = "Внутренний контур для ChangeBorder";
            this.cbChangeBorder.UseVisualStyleBackColor = true;
            // 
            // cbTargetKR
            // 
            this.cbTargetKR.AutoSize = true;
            this.cbTargetKR.Location = new System.Drawing.Point(6, 6);
            this.cbTargetKR.Name = "cbTargetKR";
            this.cbTargetKR.Size = new System.Drawing.Size(204, 17);
            this.cbTargetKR.TabIndex = 5;
            this.cbTargetKR.Text = "Выводить цель кадастровых работ";
            this.cbTargetKR.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(833, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Отмена";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // cbZip
            // 
            this.cbZip.AutoSize = true;
            this.cbZip.Location = new System.Drawing.Point(482, 6);
            this.cbZip.Name = "cbZip";
            this.cbZip.Size = new System.Drawing.Size(168, 17);
            this.cbZip.TabIndex = 7;
            this.cbZip.Text = "Оставлять только Zip-архив";
            this.cbZip.UseVisualStyleBackColor = true;
            // 
            // usSxemaZip
            // 
            this.usSxemaZip.Dock = System.Windows.Forms.DockStyle.Top;
            this.usSxemaZip.Location = new System.Drawing.Point(0, 249);
            this.usSxemaZip.Name = "usSxemaZip";
            this.usSxemaZip.Padding = new System.Windows.Forms.Padding(7, 0, 3, 0);
            this.usSxemaZip.Size = new System.Drawing.Size(911, 21);
            this.usSxemaZip.TabIndex = 18;
            this.usSxemaZip.Tag = "SxemaZip";
            // 
            // usListPM
            // 
            this.usListPM.Dock = System.Windows.Forms.DockStyle.Top;
            this.usListPM.Location = new System.Drawing.Point(0, 228);
            this.usListPM.Name = "usListPM";
            this.usListPM.Padding = new System.Windows.Forms.Padding(7, 0, 3, 0);
            this.usListPM.Size = new System.Drawing.Size(911, 21);
            this.usListPM.TabIndex = 17;
            this.usListPM.Tag = "DataTitul";
            // 
            // usListTP
            // 
            this.usListTP.Dock = System.Windows.Forms.DockStyle.Top;
            this.usListTP.Location = new System.Drawing.Point(0, 207);
            this.usListTP.Name = "usListTP";
            this.usListTP.Padding = new System.Windows.Forms.Padding(7, 0, 3, 0);
            this.usListTP.Size = new System.Drawing.Size(911, 21);
            this.usListTP.TabIndex = 16;
            this.usListTP.Tag = "DataTitul";
            // 
            // usTitulList
            // 
            this.usTitulList.Dock = System.Windows.Forms.DockStyle.Top;
            this.usTitulList.Location = new System.Drawing.Point(0, 186);
            this.usTitulList.Name = "usTitulList";
            this.usTitulList.Padding = new System.Windows.Forms.Padding(7, 0, 3, 0);
            this.usTitulList.Size = new System.Drawing.Size(911, 21);
            this.usTitulList.TabIndex = 14;
            this.usTitulList.Tag = "DataTitul";
            // 
            // usNodalPointSchemes
            // 
            this.usNodalPointSchemes.Dock = System.Windows.Forms.DockStyle.Top;
            this.usNodalPointSchemes.Location = new System.Drawing.Point(0, 165);
            this.usNodalPointSchemes.Name = "usNodalPointSchemes";
            this.usNodalPointSchemes.Padding = new System.Windows.Forms.Padding(7, 0, 3, 0);
            this.usNodalPointSchemes.Size = new System.Drawing.Size(911, 21);
            this.usNodalPointSchemes.TabIndex = 15;
            this.usNodalPointSchemes.Tag = "DataNodal";
            // 
            // usListAgreement
            // 
            this.usListAgreement.Dock = System.Windows.Forms.DockStyle.Top;
            this.usListAgreement.Location = new System.Drawing.Point(0, 144);
            this.usListAgreement.Name = "usListAgreement";
            this.usListAgreement.Padding = new System.Windows.Forms.Padding(7, 0, 3, 0);
            this.usListAgreement.Size = new System.Drawing.Size(911, 21);
            this.usListAgreement.TabIndex = 13;
            this.usListAgreement.Tag = "DataAgreement";
            // 
            // usDiagram_Parcels_SubParcels
            // 
            this.usDiagram_Parcels_SubParcels.Dock = System.Windows.Forms.DockStyle.Top;
            this.usDiagram_Parcels_SubParcels.Location = new System.Drawing.Point(0, 123);
            this.usDiagram_Parcels_SubParcels.Name = "usDiagram_Parcels_SubParcels";
            this.usDiagram_Parcels_SubParcels.Padding = new System.Windows.Forms.Padding(7, 0, 3, 0);
            this.usDiagram_Parcels_SubParcels.Size = new System.Drawing.Size(911, 21);
            this.usDiagram_Parcels_SubParcels.TabIndex = 11;
            this.usDiagram_Parcels_SubParcels.Tag = "DataDiagram";
            // 
            // usScheme_Disposition_Parcels
            // 
            this.usScheme_Disposition_Parcels.Dock = System.Windows.Forms.DockStyle.Top;
            this.usScheme_Disposition_Parcels.Location = new System.Drawing.Point(0, 102);
            this.usScheme_Disposition_Parcels.Name = "usScheme_Disposition_Parcels";
            this.usScheme_Disposition_Parcels.Padding = new System.Windows.Forms.Padding(7, 0, 3, 0);
            this.usScheme_Disposition_Parcels.Size = new System.Drawing.Size(911, 21);
            this.usScheme_Disposition_Parcels.TabIndex = 10;
            this.usScheme_Disposition_Parcels.Tag = "DataDisposition";
            // 
            // usScheme_Geodesic_Plotting
            // 
            this.usScheme_Geodesic_Plotting.Dock = System.Windows.Forms.DockStyle.Top;
            this.usScheme_Geodesic_Plotting.Location = new System.Drawing.Point(0, 81);
            this.usScheme_Geodesic_Plotting.Name = "usScheme_Geodesic_Plotting";
            this.usScheme_Geodesic_Plotting.Padding = new System.Windows.Forms.Padding(7, 0, 3, 0);
            this.usScheme_Geodesic_Plotting.Size = new System.Drawing.Size(911, 21);
            this.usScheme_Geodesic_Plotting.TabIndex = 9;
            this.usScheme_Geodesic_Plotting.Tag = "DataGEO";
            // 
            // usListChange
            // 
            this.usListChange.Dock = System.Windows.Forms.DockStyle.Top;
            this.usListChange.Location = new System.Drawing.Point(0, 54);
            this.usListChange.Name = "usListChange";
            this.usListChange.Size = new System.Drawing.Size(911, 27);
            this.usListChange.TabIndex = 6;
            // 
            // usListTarget
            // 
            this.usListTarget.Dock = System.Windows.Forms.DockStyle.Top;
            this.usListTarget.Location = new System.Drawing.Point(0, 27);
            this.usListTarget.Name = "usListTarget";
            this.usListTarget.Size = new System.Drawing.Size(911, 27);
            this.usListTarget.TabIndex = 2;
            // 
            // usListDoc
            // 
            this.usListDoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.usListDoc.Location = new System.Drawing.Point(0, 0);
            this.usListDoc.Name = "usListDoc";
            this.usListDoc.Size = new System.Drawing.Size(911, 27);
            this.usListDoc.TabIndex = 1;
            // 
            // frmRubric
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(911, 460);
            this.Controls.Add(this.panelDoc);
            this.Controls.Add(this.usSxemaZip);
            this.Controls.Add(this.usListPM);
            this.Controls.Add(this.usListTP);
            this.Controls.Add(this.usTitulList);
            this.Controls.Add(this.usNodalPointSchemes);
            this.Controls.Add(this.usListAgreement);
            this.Controls.Add(this.usDiagram_Parcels_SubParcels);
            this.Controls.Add(this.usScheme_Disposition_Parcels);
            this.Controls.Add(this.usScheme_Geodesic_Plotting);
            this.Controls.Add(this.usListChange);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.usListTarget);
            this.Controls.Add(this.usListDoc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(927, 499);
            this.Name = "frmRubric";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Заявление";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRubric_FormClosing);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
