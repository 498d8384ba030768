namespace soltaRix
{
    partial class ucMonitorWeb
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
            this.ucSroVozr = new alvaVel.ucMemoSpr();
            this.ucDescription = new alvaVel.ucMemoSpr();
            this.ucAdres = new alvaVel.ucMemoSpr();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucReg = new alvaVel.ucLabel();
            this.ucDateOUT = new alvaVel.ucLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstStrax = new alvaVel.ucTextGrid();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucSroVozr);
            this.panel1.Controls.Add(this.ucDescription);
            this.panel1.Controls.Add(this.ucAdres);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(913, 163);
            this.panel1.TabIndex = 1;
            // 
            // ucSroVozr
            // 
            this.ucSroVozr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSroVozr.Location = new System.Drawing.Point(0, 104);
            this.ucSroVozr.MaximumSize = new System.Drawing.Size(2000, 1000);
            this.ucSroVozr.MinimumSize = new System.Drawing.Size(150, 50);
            this.ucSroVozr.Name = "ucSroVozr";
            this.ucSroVozr.Size = new System.Drawing.Size(913, 59);
            this.ucSroVozr.TabIndex = 8;
            this.ucSroVozr.ucChanged = false;
            this.ucSroVozr.ucEnableEdit = false;
            this.ucSroVozr.ucNullable = true;
            this.ucSroVozr.ucOK = false;
            this.ucSroVozr.ucReadOnly = true;
            this.ucSroVozr.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ucSroVozr.ucTextLabel = "Возражения СРО";
            this.ucSroVozr.ucTextOnly = true;
            this.ucSroVozr.ucTextValue = "";
            this.ucSroVozr.ucValue = ((long)(2));
            this.ucSroVozr.ucVisibleMenu = false;
            this.ucSroVozr.ucWidthLabel = 138;
            // 
            // ucDescription
            // 
            this.ucDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDescription.Location = new System.Drawing.Point(0, 54);
            this.ucDescription.MaximumSize = new System.Drawing.Size(2000, 1000);
            this.ucDescription.MinimumSize = new System.Drawing.Size(150, 50);
            this.ucDescription.Name = "ucDescription";
            this.ucDescription.Size = new System.Drawing.Size(913, 50);
            this.ucDescription.TabIndex = 6;
            this.ucDescription.ucChanged = false;
            this.ucDescription.ucEnableEdit = false;
            this.ucDescription.ucNullable = true;
            this.ucDescription.ucOK = false;
            this.ucDescription.ucReadOnly = true;
            this.ucDescription.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ucDescription.ucTextLabel = "Описание проблемы";
            this.ucDescription.ucTextOnly = true;
            this.ucDescription.ucTextValue = "";
            this.ucDescription.ucValue = ((long)(2));
            this.ucDescription.ucVisibleMenu = false;
            this.ucDescription.ucWidthLabel = 138;
            // 
            // ucAdres
            // 
            this.ucAdres.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAdres.Location = new System.Drawing.Point(0, 24);
            this.ucAdres.MaximumSize = new System.Drawing.Size(2000, 100);
            this.ucAdres.MinimumSize = new System.Drawing.Size(150, 30);
            this.ucAdres.Name = "ucAdres";
            this.ucAdres.Size = new System.Drawing.Size(913, 30);
            this.ucAdres.TabIndex = 7;
            this.ucAdres.ucChanged = false;
            this.ucAdres.ucEnableEdit = false;
            this.ucAdres.ucNullable = true;
            this.ucAdres.ucOK = false;
            this.ucAdres.ucReadOnly = true;
            this.ucAdres.ucScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ucAdres.ucTextLabel = "Адрес/Местоположение";
            this.ucAdres.ucTextOnly = true;
            this.ucAdres.ucTextValue = "";
            this.ucAdres.ucValue = ((long)(2));
            this.ucAdres.ucVisibleMenu = false;
            this.ucAdres.ucWidthLabel = 138;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucReg);
            this.panel2.Controls.Add(this.ucDateOUT);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(913, 24);
            this.panel2.TabIndex = 0;
            // 
            // ucReg
            // 
            this.ucReg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucReg.Location = new System.Drawing.Point(230, 0);
            this.ucReg.Margin = new System.Windows.Forms.Padding(0);
            this.ucReg.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucReg.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucReg.Name = "ucReg";
            this.ucReg.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucReg.Size = new System.Drawing.Size(683, 24);
            this.ucReg.TabIndex = 2;
            this.ucReg.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucReg.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucReg.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucReg.ucTextLabel = "Регистратор";
            this.ucReg.ucTextValue = "Подпись";
            this.ucReg.ucWidthLabel = 80;
            // 
            // ucDateOUT
            // 
            this.ucDateOUT.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDateOUT.Location = new System.Drawing.Point(0, 0);
            this.ucDateOUT.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateOUT.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateOUT.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateOUT.Name = "ucDateOUT";
            this.ucDateOUT.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateOUT.Size = new System.Drawing.Size(230, 24);
            this.ucDateOUT.TabIndex = 2;
            this.ucDateOUT.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateOUT.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateOUT.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateOUT.ucTextLabel = "Дата принятия решения";
            this.ucDateOUT.ucTextValue = "Подпись";
            this.ucDateOUT.ucWidthLabel = 140;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(0, 232);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(919, 182);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Информация";
            // 
            // lstStrax
            // 
            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Location = new System.Drawing.Point(0, 0);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(919, 232);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = false;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprChangedEvent += this.lstStrax_SprChangedEvent;
            this.lstStrax.SprActionEvent += this.lstStrax_SprActionEvent;
            // 
            // ucMonitorWeb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucMonitorWeb";
            this.Size = new System.Drawing.Size(919, 414);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private alvaVel.ucTextGrid lstStrax;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private alvaVel.ucMemoSpr ucDescription;
        private alvaVel.ucMemoSpr ucAdres;
        private alvaVel.ucLabel ucDateOUT;
        private alvaVel.ucMemoSpr ucSroVozr;
        private alvaVel.ucLabel ucReg;
    }
}
