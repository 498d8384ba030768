using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Net.Mail;


namespace soltaRix
{
    public partial class ucExclude : UserControl
    {
        private alvaVel.ucTextGrid lstStrax;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private alvaVel.ucLabel ucVid;
        private alvaVel.ucLabel ucType;
        private System.Windows.Forms.Panel panel5;
        private alvaVel.ucLabel ucDesc;
        private System.Windows.Forms.Panel panel4;
        private alvaVel.ucLabel ucDateIn;
        private alvaVel.ucLabel ucDateEx;
        private System.Windows.Forms.Panel panel6;
        private alvaVel.ucLabel ucProtokol;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
     
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ucDesc = new alvaVel.ucLabel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ucProtokol = new alvaVel.ucLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucDateIn = new alvaVel.ucLabel();
            this.ucDateEx = new alvaVel.ucLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucVid = new alvaVel.ucLabel();
            this.ucType = new alvaVel.ucLabel();
            this.lstStrax = new alvaVel.ucTextGrid();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();

            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(806, 95);
            this.panel1.TabIndex = 1;

            this.panel5.Controls.Add(this.ucDesc);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 72);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(806, 24);
            this.panel5.TabIndex = 3;

            this.ucDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDesc.Location = new System.Drawing.Point(0, 0);
            this.ucDesc.Margin = new System.Windows.Forms.Padding(0);
            this.ucDesc.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDesc.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDesc.Name = "ucDesc";
            this.ucDesc.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDesc.Size = new System.Drawing.Size(806, 24);
            this.ucDesc.TabIndex = 1;
            this.ucDesc.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDesc.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDesc.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDesc.ucTextLabel = "Описание";
            this.ucDesc.ucTextValue = "Подпись";
            this.ucDesc.ucWidthLabel = 100;

            this.panel6.Controls.Add(this.ucProtokol);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 48);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(806, 24);
            this.panel6.TabIndex = 4;

            this.ucProtokol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucProtokol.Location = new System.Drawing.Point(0, 0);
            this.ucProtokol.Margin = new System.Windows.Forms.Padding(0);
            this.ucProtokol.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucProtokol.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucProtokol.Name = "ucProtokol";
            this.ucProtokol.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucProtokol.Size = new System.Drawing.Size(806, 24);
            this.ucProtokol.TabIndex = 1;
            this.ucProtokol.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucProtokol.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucProtokol.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucProtokol.ucTextLabel = "Протокол";
            this.ucProtokol.ucTextValue = "Подпись";
            this.ucProtokol.ucWidthLabel = 100;

            this.panel4.Controls.Add(this.ucDateIn);
            this.panel4.Controls.Add(this.ucDateEx);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 24);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(806, 24);
            this.panel4.TabIndex = 2;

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
            this.ucDateIn.ucTextLabel = "Дата окончания";
            this.ucDateIn.ucTextValue = "Подпись";
            this.ucDateIn.ucWidthLabel = 100;
            this.ucDateEx.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucDateEx.Location = new System.Drawing.Point(0, 0);
            this.ucDateEx.Margin = new System.Windows.Forms.Padding(0);
            this.ucDateEx.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateEx.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucDateEx.Name = "ucDateEx";
            this.ucDateEx.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucDateEx.Size = new System.Drawing.Size(255, 24);
            this.ucDateEx.TabIndex = 0;
            this.ucDateEx.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucDateEx.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateEx.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateEx.ucTextLabel = "Дата начала";
            this.ucDateEx.ucTextValue = "Подпись";
            this.ucDateEx.ucWidthLabel = 100;

            this.panel2.Controls.Add(this.ucVid);
            this.panel2.Controls.Add(this.ucType);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(806, 24);
            this.panel2.TabIndex = 0;

            this.ucVid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVid.Location = new System.Drawing.Point(255, 0);
            this.ucVid.Margin = new System.Windows.Forms.Padding(0);
            this.ucVid.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucVid.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucVid.Name = "ucVid";
            this.ucVid.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucVid.Size = new System.Drawing.Size(551, 24);
            this.ucVid.TabIndex = 1;
            this.ucVid.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucVid.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucVid.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVid.ucTextLabel = "Причина";
            this.ucVid.ucTextValue = "Подпись";
            this.ucVid.ucWidthLabel = 100;
            this.ucType.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucType.Location = new System.Drawing.Point(0, 0);
            this.ucType.Margin = new System.Windows.Forms.Padding(0);
            this.ucType.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucType.MinimumSize = new System.Drawing.Size(100, 24);
            this.ucType.Name = "ucType";
            this.ucType.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.ucType.Size = new System.Drawing.Size(255, 24);
            this.ucType.TabIndex = 0;
            this.ucType.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucType.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucType.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucType.ucTextLabel = "Тип";
            this.ucType.ucTextValue = "Подпись";
            this.ucType.ucWidthLabel = 100;

            this.lstStrax.Current = null;
            this.lstStrax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStrax.Location = new System.Drawing.Point(0, 0);
            this.lstStrax.Name = "lstStrax";
            this.lstStrax.Size = new System.Drawing.Size(812, 311);
            this.lstStrax.TabIndex = 0;
            this.lstStrax.ucDblClickSelect = false;
            this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
            this.lstStrax.ucViewButton = false;
            this.lstStrax.ucViewHeader = true;
            this.lstStrax.ucViewMenu = true;
            this.lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
            this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);

            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(0, 311);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(812, 114);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Информация об исключении/приостановке";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstStrax);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucExclude";
            this.Size = new System.Drawing.Size(812, 425);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
