namespace soltaRix
{
    partial class ucJalobaLK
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
            this.panel6 = new System.Windows.Forms.Panel();
            this.ucDescIn = new alvaVel.ucLabelMemo();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ucOwnerIn = new alvaVel.ucLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucFile1 = new soltaRix.ucFileLK();
            this.ucDateIn = new alvaVel.ucLabel();
            this.ucNumIn = new alvaVel.ucLabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.ucDateEnd = new alvaVel.ucLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucRez = new alvaVel.ucLabelMemo();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstStrax = new alvaVel.ucTextGridLK();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.ucDescIn);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(5, 53);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(850, 40);
            this.panel6.TabIndex = 4;
            // 
            // ucDescIn
            // 
            this.ucDescIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDescIn.Location = new System.Drawing.Point(0, 0);
            this.ucDescIn.Margin = new System.Windows.Forms.Padding(0);
            this.ucDescIn.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDescIn.Name = "ucDescIn";
            this.ucDescIn.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDescIn.Size = new System.Drawing.Size(850, 40);
            this.ucDescIn.TabIndex = 2;
            this.ucDescIn.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDescIn.ucTextLabel = "Описание";
            this.ucDescIn.ucTextValue = "Подпись";
            this.ucDescIn.ucWidthLabel = 120;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ucOwnerIn);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(5, 29);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(850, 24);
            this.panel3.TabIndex = 1;
            // 
            // ucOwnerIn
            // 
            this.ucOwnerIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOwnerIn.Location = new System.Drawing.Point(0, 0);
            this.ucOwnerIn.Margin = new System.Windows.Forms.Padding(0);
            this.ucOwnerIn.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucOwnerIn.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucOwnerIn.Name = "ucOwnerIn";
            this.ucOwnerIn.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucOwnerIn.Size = new System.Drawing.Size(850, 24);
            this.ucOwnerIn.TabIndex = 1;
            this.ucOwnerIn.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucOwnerIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucOwnerIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucOwnerIn.ucTextLabel = "От кого";
            this.ucOwnerIn.ucTextValue = "Подпись";
            this.ucOwnerIn.ucWidthLabel = 120;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucFile1);
            this.panel2.Controls.Add(this.ucDateIn);
            this.panel2.Controls.Add(this.ucNumIn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(5, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(850, 24);
            this.panel2.TabIndex = 0;
            // 
            // ucFile1
            // 
            this.ucFile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFile1.Location = new System.Drawing.Point(510, 0);
            this.ucFile1.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFile1.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFile1.Name = "ucFile1";
            this.ucFile1.Size = new System.Drawing.Size(340, 24);
            this.ucFile1.TabIndex = 2;
            this.ucFile1.ucTextLabel = "Документы";
            this.ucFile1.ucWidthLabel = 83;
            // 
            // ucDateIn
            // 
            this.ucDateIn.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDateIn.Location = new System.Drawing.Point(255, 0);
            this.ucDateIn.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateIn.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateIn.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateIn.Name = "ucDateIn";
            this.ucDateIn.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateIn.Size = new System.Drawing.Size(255, 24);
            this.ucDateIn.TabIndex = 1;
            this.ucDateIn.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateIn.ucTextLabel = "Дата";
            this.ucDateIn.ucTextValue = "Подпись";
            this.ucDateIn.ucWidthLabel = 110;
            // 
            // ucNumIn
            // 
            this.ucNumIn.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucNumIn.Location = new System.Drawing.Point(0, 0);
            this.ucNumIn.Margin = new System.Windows.Forms.Padding(0);
            this.ucNumIn.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucNumIn.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucNumIn.Name = "ucNumIn";
            this.ucNumIn.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucNumIn.Size = new System.Drawing.Size(255, 24);
            this.ucNumIn.TabIndex = 0;
            this.ucNumIn.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucNumIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumIn.ucTextLabel = "Номер";
            this.ucNumIn.ucTextValue = "Номер";
            this.ucNumIn.ucWidthLabel = 120;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(234)))), ((int)(((byte)(239)))));
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.panel7);
            this.panel5.Controls.Add(this.panel4);
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Controls.Add(this.panel3);
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 226);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(5);
            this.panel5.Size = new System.Drawing.Size(862, 162);
            this.panel5.TabIndex = 3;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.ucDateEnd);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(5, 133);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(850, 24);
            this.panel7.TabIndex = 6;
            // 
            // ucDateEnd
            // 
            this.ucDateEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDateEnd.Location = new System.Drawing.Point(0, 0);
            this.ucDateEnd.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateEnd.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateEnd.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateEnd.Name = "ucDateEnd";
            this.ucDateEnd.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateEnd.Size = new System.Drawing.Size(850, 24);
            this.ucDateEnd.TabIndex = 1;
            this.ucDateEnd.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateEnd.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateEnd.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateEnd.ucTextLabel = "Дата окончания";
            this.ucDateEnd.ucTextValue = "Подпись";
            this.ucDateEnd.ucWidthLabel = 120;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucRez);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(5, 93);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(850, 40);
            this.panel4.TabIndex = 5;
            // 
            // ucRez
            // 
            this.ucRez.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucRez.Location = new System.Drawing.Point(0, 0);
            this.ucRez.Margin = new System.Windows.Forms.Padding(0);
            this.ucRez.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucRez.Name = "ucRez";
            this.ucRez.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucRez.Size = new System.Drawing.Size(850, 40);
            this.ucRez.TabIndex = 2;
            this.ucRez.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucRez.ucTextLabel = "Результат";
            this.ucRez.ucTextValue = "Подпись";
            this.ucRez.ucWidthLabel = 120;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 221);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(862, 5);
            this.panel1.TabIndex = 4;
            // 
            // lstStrax
            // 
            this.lstStrax.BackColor = System.Drawing.Color.White;
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lstStrax.Location = new System.Drawing.Point(0, 0);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(862, 221);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = true;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = false;
            this.lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            // 
            // ucJalobaLK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel5);
            this.Name = "ucJalobaLK";
            this.Size = new System.Drawing.Size(862, 388);
            this.panel6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private alvaVel.ucTextGridLK lstStrax;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucLabel ucDateIn;
        private alvaVel.ucLabel ucNumIn;
        private System.Windows.Forms.Panel panel3;
        private alvaVel.ucLabel ucOwnerIn;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel1;
        private alvaVel.ucLabelMemo ucDescIn;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucLabelMemo ucRez;
        private System.Windows.Forms.Panel panel7;
        private alvaVel.ucLabel ucDateEnd;
        private ucFileLK ucFile1;
    }
}
