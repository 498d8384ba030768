namespace soltaRix
{
    partial class ucVZ
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ucDesc = new alvaVel.ucLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucMera = new alvaVel.ucLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucDateEndVz = new alvaVel.ucLabel();
            this.ucDateVZ = new alvaVel.ucLabel();
            this.ucNumVZ = new alvaVel.ucLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lstStrax = new alvaVel.ucTextGrid();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ucDateUst = new alvaVel.ucLabel();
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(718, 72);
            this.panel1.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.ucDesc);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel6.Location = new System.Drawing.Point(0, 48);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(718, 24);
            this.panel6.TabIndex = 4;
            // 
            // ucDesc
            // 
            this.ucDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDesc.Location = new System.Drawing.Point(0, 0);
            this.ucDesc.Margin = new System.Windows.Forms.Padding(0);
            this.ucDesc.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDesc.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDesc.Name = "ucDesc";
            this.ucDesc.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDesc.Size = new System.Drawing.Size(718, 24);
            this.ucDesc.TabIndex = 2;
            this.ucDesc.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDesc.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDesc.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDesc.ucTextLabel = "Примечание";
            this.ucDesc.ucTextValue = "Подпись";
            this.ucDesc.ucWidthLabel = 110;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucDateUst);
            this.panel2.Controls.Add(this.ucMera);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(718, 24);
            this.panel2.TabIndex = 0;
            // 
            // ucMera
            // 
            this.ucMera.Location = new System.Drawing.Point(0, 0);
            this.ucMera.Margin = new System.Windows.Forms.Padding(0);
            this.ucMera.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucMera.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucMera.Name = "ucMera";
            this.ucMera.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucMera.Size = new System.Drawing.Size(399, 24);
            this.ucMera.TabIndex = 0;
            this.ucMera.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucMera.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucMera.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucMera.ucTextLabel = "Мера воздействия";
            this.ucMera.ucTextValue = "Подпись";
            this.ucMera.ucWidthLabel = 110;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucDateEndVz);
            this.panel4.Controls.Add(this.ucDateVZ);
            this.panel4.Controls.Add(this.ucNumVZ);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(718, 24);
            this.panel4.TabIndex = 2;
            // 
            // ucDateEndVz
            // 
            this.ucDateEndVz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDateEndVz.Location = new System.Drawing.Point(399, 0);
            this.ucDateEndVz.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateEndVz.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateEndVz.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateEndVz.Name = "ucDateEndVz";
            this.ucDateEndVz.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateEndVz.Size = new System.Drawing.Size(319, 24);
            this.ucDateEndVz.TabIndex = 1;
            this.ucDateEndVz.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateEndVz.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateEndVz.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateEndVz.ucTextLabel = "Дата окончания";
            this.ucDateEndVz.ucTextValue = "Подпись";
            this.ucDateEndVz.ucWidthLabel = 100;
            // 
            // ucDateVZ
            // 
            this.ucDateVZ.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDateVZ.Location = new System.Drawing.Point(212, 0);
            this.ucDateVZ.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateVZ.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateVZ.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateVZ.Name = "ucDateVZ";
            this.ucDateVZ.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateVZ.Size = new System.Drawing.Size(187, 24);
            this.ucDateVZ.TabIndex = 1;
            this.ucDateVZ.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateVZ.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateVZ.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateVZ.ucTextLabel = "Дата начала";
            this.ucDateVZ.ucTextValue = "Подпись";
            this.ucDateVZ.ucWidthLabel = 90;
            // 
            // ucNumVZ
            // 
            this.ucNumVZ.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucNumVZ.Location = new System.Drawing.Point(0, 0);
            this.ucNumVZ.Margin = new System.Windows.Forms.Padding(0);
            this.ucNumVZ.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNumVZ.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucNumVZ.Name = "ucNumVZ";
            this.ucNumVZ.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucNumVZ.Size = new System.Drawing.Size(212, 24);
            this.ucNumVZ.TabIndex = 0;
            this.ucNumVZ.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucNumVZ.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumVZ.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumVZ.ucTextLabel = "Номер";
            this.ucNumVZ.ucTextValue = "Подпись";
            this.ucNumVZ.ucWidthLabel = 110;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Controls.Add(this.groupBox3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(724, 346);
            this.panel3.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lstStrax);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(724, 255);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Взыскания";
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lstStrax.Location = new System.Drawing.Point(3, 16);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(718, 236);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = false;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            this.lstStrax.SprSortedEvent += new xmlControl.gkoSprSortedEvent(this.lstStrax_SprSortedEvent);
            this.lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSize = true;
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox3.Location = new System.Drawing.Point(0, 255);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(724, 91);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Информация о взыскании";
            // 
            // ucDateUst
            // 
            this.ucDateUst.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucDateUst.Location = new System.Drawing.Point(399, 0);
            this.ucDateUst.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateUst.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateUst.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateUst.Name = "ucDateUst";
            this.ucDateUst.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateUst.Size = new System.Drawing.Size(319, 24);
            this.ucDateUst.TabIndex = 2;
            this.ucDateUst.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateUst.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateUst.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateUst.ucTextLabel = "Дата устранения";
            this.ucDateUst.ucTextValue = "Подпись";
            this.ucDateUst.ucWidthLabel = 100;
            // 
            // ucVZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Name = "ucVZ";
            this.Size = new System.Drawing.Size(724, 346);
            this.panel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
