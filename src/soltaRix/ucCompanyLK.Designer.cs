namespace soltaRix
{
    partial class ucCompanyLK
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
            this.lstStrax = new alvaVel.ucTextGrid();
            this.ucText1 = new alvaVel.ucText();
            this.SuspendLayout();
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Location = new System.Drawing.Point(0, 24);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(679, 288);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = false;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = true;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            this.lstStrax.SprSortedEvent += new xmlControl.gkoSprSortedEvent(this.lstStrax_SprSortedEvent);
            // 
            // ucText1
            // 
            this.ucText1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucText1.Location = new System.Drawing.Point(0, 0);
            this.ucText1.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucText1.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucText1.Name = "ucText1";
            this.ucText1.ParentControl = null;
            this.ucText1.Size = new System.Drawing.Size(679, 24);
            this.ucText1.TabIndex = 1;
            this.ucText1.ucChanged = false;
            this.ucText1.ucCheckOK = true;
            this.ucText1.ucClearButton = true;
            this.ucText1.ucDataType = xmlControl.euDataType.dtText;
            this.ucText1.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucText1.ucDoubleValue = 0D;
            this.ucText1.ucIntValue = 0;
            this.ucText1.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucText1.ucMask = "";
            this.ucText1.ucNullable = true;
            this.ucText1.ucOK = false;
            this.ucText1.ucPassMask = false;
            this.ucText1.ucReadOnly = false;
            this.ucText1.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucText1.ucTextLabel = "Фильтр по наименованию";
            this.ucText1.ucTextValue = "";
            this.ucText1.ucWidthLabel = 150;
            this.ucText1.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucText1_TextChangedEvent);
            this.ucText1.TextEnterEvent += new xmlControl.gkoTextChangedEvent(this.ucText1_TextEnterEvent);
            // 
            // ucCompanyLK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Controls.Add(this.ucText1);
            this.Name = "ucCompany";
            this.Size = new System.Drawing.Size(679, 312);
            this.ResumeLayout(false);
        }

        public alvaVel.ucTextGrid lstStrax;
        private alvaVel.ucText ucText1;
    }
}
