namespace soltaRix
{
    partial class stContactPerson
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lstPass = new alvaVel.ucTextGrid();
            this.lstOther = new alvaVel.ucTextGrid();
            this.ucTextAdres1 = new alvaVel.ucTextAdresView();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lstPass);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.lstOther);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(690, 158);
            this.panel1.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(284, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(5, 158);
            this.panel3.TabIndex = 4;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 48);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(690, 5);
            this.panel4.TabIndex = 4;
            // 
            // lstPass
            // 
            this.lstPass.Current = null;
            this.lstPass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstPass.Location = new System.Drawing.Point(289, 0);
            this.lstPass.Name = "lstPass";
            this.lstPass.Size = new System.Drawing.Size(401, 158);
            this.lstPass.TabIndex = 6;
            this.lstPass.ucDblClickSelect = true;
            this.lstPass.ucDockMenu = System.Windows.Forms.DockStyle.Top;
            this.lstPass.ucViewButton = false;
            this.lstPass.ucViewHeader = false;
            this.lstPass.ucViewMenu = false;
            this.lstPass.SprSelectEvent += new xmlControl.gkoSprSelectEvent(this.lstPass_SprSelectEvent);
            this.lstPass.Load += new System.EventHandler(this.lstPass_Load);
            // 
            // lstOther
            // 
            this.lstOther.Current = null;
            this.lstOther.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lstOther.Location = new System.Drawing.Point(0, 0);
            this.lstOther.Name = "lstOther";
            this.lstOther.Size = new System.Drawing.Size(284, 158);
            this.lstOther.TabIndex = 6;
            this.lstOther.ucDblClickSelect = true;
            this.lstOther.ucDockMenu = System.Windows.Forms.DockStyle.Top;
            this.lstOther.ucViewButton = false;
            this.lstOther.ucViewHeader = false;
            this.lstOther.ucViewMenu = false;
            this.lstOther.SprSelectEvent += new xmlControl.gkoSprSelectEvent(this.lstOther_SprSelectEvent);
            // 
            // ucTextAdres1
            // 
            this.ucTextAdres1.AutoSize = true;
            this.ucTextAdres1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucTextAdres1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucTextAdres1.Location = new System.Drawing.Point(0, 0);
            this.ucTextAdres1.Name = "ucTextAdres1";
            this.ucTextAdres1.Size = new System.Drawing.Size(690, 48);
            this.ucTextAdres1.TabIndex = 0;
            this.ucTextAdres1.TextAdrChangedEvent += new xmlControl.gkoTextAdrChangedEvent(this.ucTextAdres1_TextAdrChangedEvent);
            // 
            // stContactPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.ucTextAdres1);
            this.Name = "ucContactPerson";
            this.Size = new System.Drawing.Size(690, 434);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private alvaVel.ucTextAdresView ucTextAdres1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucTextGrid lstPass;
        private alvaVel.ucTextGrid lstOther;
    }
}
