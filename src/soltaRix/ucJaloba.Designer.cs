namespace soltaRix
{
    partial class ucJaloba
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucDateEnd = new alvaVel.ucLabel();
            this.ucRez = new alvaVel.ucLabelMemo();
            this.ucDescIn = new alvaVel.ucLabelMemo();
            this.ucOwnerIn = new alvaVel.ucLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucFile1 = new ucFile();
            this.ucDateIn = new alvaVel.ucLabel();
            this.ucNumIn = new alvaVel.ucLabel();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Location = new System.Drawing.Point(0, 0);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(679, 81);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = false;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
            this.lstStrax.SprSelectEvent += new xmlControl.gkoSprSelectEvent(this.lstStrax_SprSelectEvent);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(0, 81);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(679, 231);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Жалоба";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucDateEnd);
            this.panel1.Controls.Add(this.ucRez);
            this.panel1.Controls.Add(this.ucDescIn);
            this.panel1.Controls.Add(this.ucOwnerIn);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(673, 212);
            this.panel1.TabIndex = 0;
            // 
            // ucDateEnd
            // 
            this.ucDateEnd.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDateEnd.Location = new System.Drawing.Point(0, 166);
            this.ucDateEnd.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateEnd.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateEnd.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateEnd.Name = "ucDateEnd";
            this.ucDateEnd.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateEnd.Size = new System.Drawing.Size(673, 24);
            this.ucDateEnd.TabIndex = 2;
            this.ucDateEnd.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateEnd.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateEnd.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateEnd.ucTextLabel = "Дата окончания";
            this.ucDateEnd.ucTextValue = "Подпись";
            this.ucDateEnd.ucWidthLabel = 114;
            // 
            // ucRez
            // 
            this.ucRez.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucRez.Location = new System.Drawing.Point(0, 107);
            this.ucRez.Margin = new System.Windows.Forms.Padding(0);
            this.ucRez.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucRez.Name = "ucRez";
            this.ucRez.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucRez.Size = new System.Drawing.Size(673, 59);
            this.ucRez.TabIndex = 3;
            this.ucRez.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucRez.ucTextLabel = "Результат";
            this.ucRez.ucTextValue = "Подпись";
            this.ucRez.ucWidthLabel = 114;
            // 
            // ucDescIn
            // 
            this.ucDescIn.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDescIn.Location = new System.Drawing.Point(0, 48);
            this.ucDescIn.Margin = new System.Windows.Forms.Padding(0);
            this.ucDescIn.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDescIn.Name = "ucDescIn";
            this.ucDescIn.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDescIn.Size = new System.Drawing.Size(673, 59);
            this.ucDescIn.TabIndex = 2;
            this.ucDescIn.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDescIn.ucTextLabel = "Описание";
            this.ucDescIn.ucTextValue = "Подпись";
            this.ucDescIn.ucWidthLabel = 114;
            // 
            // ucOwnerIn
            // 
            this.ucOwnerIn.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucOwnerIn.Location = new System.Drawing.Point(0, 24);
            this.ucOwnerIn.Margin = new System.Windows.Forms.Padding(0);
            this.ucOwnerIn.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucOwnerIn.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucOwnerIn.Name = "ucOwnerIn";
            this.ucOwnerIn.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucOwnerIn.Size = new System.Drawing.Size(673, 24);
            this.ucOwnerIn.TabIndex = 1;
            this.ucOwnerIn.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucOwnerIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucOwnerIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucOwnerIn.ucTextLabel = "От кого";
            this.ucOwnerIn.ucTextValue = "Подпись";
            this.ucOwnerIn.ucWidthLabel = 114;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucFile1);
            this.panel2.Controls.Add(this.ucDateIn);
            this.panel2.Controls.Add(this.ucNumIn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(673, 24);
            this.panel2.TabIndex = 0;
            // 
            // ucFile1
            // 
            this.ucFile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFile1.Location = new System.Drawing.Point(435, 0);
            this.ucFile1.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucFile1.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucFile1.Name = "ucFile1";
            this.ucFile1.Size = new System.Drawing.Size(238, 24);
            this.ucFile1.TabIndex = 4;
            this.ucFile1.ucTextLabel = "Образ документов";
            this.ucFile1.ucWidthLabel = 150;
            this.ucFile1.FileAddEvent += new xmlControl.gkoFileAddEvent(this.ucFile1_FileAddEvent);
            // 
            // ucDateIn
            // 
            this.ucDateIn.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDateIn.Location = new System.Drawing.Point(254, 0);
            this.ucDateIn.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateIn.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateIn.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateIn.Name = "ucDateIn";
            this.ucDateIn.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateIn.Size = new System.Drawing.Size(181, 24);
            this.ucDateIn.TabIndex = 1;
            this.ucDateIn.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateIn.ucTextLabel = "Дата";
            this.ucDateIn.ucTextValue = "Подпись";
            this.ucDateIn.ucWidthLabel = 60;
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
            this.ucNumIn.Size = new System.Drawing.Size(254, 24);
            this.ucNumIn.TabIndex = 0;
            this.ucNumIn.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucNumIn.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucNumIn.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucNumIn.ucTextLabel = "Номер";
            this.ucNumIn.ucTextValue = "Подпись";
            this.ucNumIn.ucWidthLabel = 114;
            // 
            // ucJaloba
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucJaloba";
            this.Size = new System.Drawing.Size(679, 312);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private alvaVel.ucTextGrid lstStrax;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucLabel ucDateIn;
        private alvaVel.ucLabel ucNumIn;
        private alvaVel.ucLabel ucOwnerIn;
        private alvaVel.ucLabelMemo ucDescIn;
        private alvaVel.ucLabel ucDateEnd;
        private alvaVel.ucLabelMemo ucRez;
        private ucFile ucFile1;
    }
}
