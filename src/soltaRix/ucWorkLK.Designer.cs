namespace soltaRix
{
  partial class ucWorkLK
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
      this.panel4 = new System.Windows.Forms.Panel();
      this.ucEndDate = new alvaVel.ucLabel();
      this.ucStartDate = new alvaVel.ucLabel();
      this.ucDesc = new alvaVel.ucLabel();
      this.panel6 = new System.Windows.Forms.Panel();
      this.ucFaks = new alvaVel.ucLabel();
      this.ucTelefon = new alvaVel.ucLabel();
      this.panel3 = new System.Windows.Forms.Panel();
      this.ucAdres = new alvaVel.ucLabel();
      this.ucDolg = new alvaVel.ucLabel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.ucName = new alvaVel.ucLabel();
      this.ucType = new alvaVel.ucLabel();
      this.panel5 = new System.Windows.Forms.Panel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.lstStrax = new alvaVel.ucTextGridLK();
      this.panel4.SuspendLayout();
      this.panel6.SuspendLayout();
      this.panel3.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel5.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel4
      // 
      this.panel4.Controls.Add(this.ucEndDate);
      this.panel4.Controls.Add(this.ucStartDate);
      this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel4.Location = new System.Drawing.Point(5, 77);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(850, 24);
      this.panel4.TabIndex = 8;
      // 
      // ucEndDate
      // 
      this.ucEndDate.Dock = System.Windows.Forms.DockStyle.Left;
      this.ucEndDate.Location = new System.Drawing.Point(255, 0);
      this.ucEndDate.Margin = new System.Windows.Forms.Padding(0);
      this.ucEndDate.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucEndDate.MinimumSize = new System.Drawing.Size(100, 24);
      this.ucEndDate.Name = "ucEndDate";
      this.ucEndDate.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.ucEndDate.Size = new System.Drawing.Size(255, 24);
      this.ucEndDate.TabIndex = 2;
      this.ucEndDate.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
      this.ucEndDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucEndDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucEndDate.ucTextLabel = "Дата окончания ТД";
      this.ucEndDate.ucTextValue = "Подпись";
      this.ucEndDate.ucWidthLabel = 110;
      // 
      // ucStartDate
      // 
      this.ucStartDate.Dock = System.Windows.Forms.DockStyle.Left;
      this.ucStartDate.Location = new System.Drawing.Point(0, 0);
      this.ucStartDate.Margin = new System.Windows.Forms.Padding(0);
      this.ucStartDate.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucStartDate.MinimumSize = new System.Drawing.Size(100, 24);
      this.ucStartDate.Name = "ucStartDate";
      this.ucStartDate.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.ucStartDate.Size = new System.Drawing.Size(255, 24);
      this.ucStartDate.TabIndex = 1;
      this.ucStartDate.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
      this.ucStartDate.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucStartDate.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucStartDate.ucTextLabel = "Дата заключения ТД";
      this.ucStartDate.ucTextValue = "Подпись";
      this.ucStartDate.ucWidthLabel = 120;
      // 
      // ucDesc
      // 
      this.ucDesc.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucDesc.Location = new System.Drawing.Point(5, 101);
      this.ucDesc.Margin = new System.Windows.Forms.Padding(0);
      this.ucDesc.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucDesc.MinimumSize = new System.Drawing.Size(100, 24);
      this.ucDesc.Name = "ucDesc";
      this.ucDesc.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.ucDesc.Size = new System.Drawing.Size(850, 24);
      this.ucDesc.TabIndex = 7;
      this.ucDesc.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
      this.ucDesc.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucDesc.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucDesc.ucTextLabel = "Примечание";
      this.ucDesc.ucTextValue = "Подпись";
      this.ucDesc.ucWidthLabel = 120;
      // 
      // panel6
      // 
      this.panel6.Controls.Add(this.ucFaks);
      this.panel6.Controls.Add(this.ucTelefon);
      this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel6.Location = new System.Drawing.Point(5, 53);
      this.panel6.Name = "panel6";
      this.panel6.Size = new System.Drawing.Size(850, 24);
      this.panel6.TabIndex = 4;
      // 
      // ucFaks
      // 
      this.ucFaks.Dock = System.Windows.Forms.DockStyle.Left;
      this.ucFaks.Location = new System.Drawing.Point(255, 0);
      this.ucFaks.Margin = new System.Windows.Forms.Padding(0);
      this.ucFaks.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucFaks.MinimumSize = new System.Drawing.Size(100, 24);
      this.ucFaks.Name = "ucFaks";
      this.ucFaks.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.ucFaks.Size = new System.Drawing.Size(255, 24);
      this.ucFaks.TabIndex = 1;
      this.ucFaks.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
      this.ucFaks.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucFaks.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucFaks.ucTextLabel = "Факс";
      this.ucFaks.ucTextValue = "Подпись";
      this.ucFaks.ucWidthLabel = 110;
      // 
      // ucTelefon
      // 
      this.ucTelefon.Dock = System.Windows.Forms.DockStyle.Left;
      this.ucTelefon.Location = new System.Drawing.Point(0, 0);
      this.ucTelefon.Margin = new System.Windows.Forms.Padding(0);
      this.ucTelefon.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucTelefon.MinimumSize = new System.Drawing.Size(100, 24);
      this.ucTelefon.Name = "ucTelefon";
      this.ucTelefon.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.ucTelefon.Size = new System.Drawing.Size(255, 24);
      this.ucTelefon.TabIndex = 1;
      this.ucTelefon.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
      this.ucTelefon.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucTelefon.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucTelefon.ucTextLabel = "Телефон";
      this.ucTelefon.ucTextValue = "Подпись";
      this.ucTelefon.ucWidthLabel = 120;
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.ucAdres);
      this.panel3.Controls.Add(this.ucDolg);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel3.Location = new System.Drawing.Point(5, 29);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(850, 24);
      this.panel3.TabIndex = 1;
      // 
      // ucAdres
      // 
      this.ucAdres.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucAdres.Location = new System.Drawing.Point(255, 0);
      this.ucAdres.Margin = new System.Windows.Forms.Padding(0);
      this.ucAdres.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucAdres.MinimumSize = new System.Drawing.Size(100, 24);
      this.ucAdres.Name = "ucAdres";
      this.ucAdres.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.ucAdres.Size = new System.Drawing.Size(595, 24);
      this.ucAdres.TabIndex = 1;
      this.ucAdres.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
      this.ucAdres.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucAdres.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucAdres.ucTextLabel = "Адрес";
      this.ucAdres.ucTextValue = "Подпись";
      this.ucAdres.ucWidthLabel = 110;
      // 
      // ucDolg
      // 
      this.ucDolg.Dock = System.Windows.Forms.DockStyle.Left;
      this.ucDolg.Location = new System.Drawing.Point(0, 0);
      this.ucDolg.Margin = new System.Windows.Forms.Padding(0);
      this.ucDolg.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucDolg.MinimumSize = new System.Drawing.Size(100, 24);
      this.ucDolg.Name = "ucDolg";
      this.ucDolg.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.ucDolg.Size = new System.Drawing.Size(255, 24);
      this.ucDolg.TabIndex = 1;
      this.ucDolg.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
      this.ucDolg.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucDolg.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucDolg.ucTextLabel = "Должность";
      this.ucDolg.ucTextValue = "Подпись";
      this.ucDolg.ucWidthLabel = 120;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.ucName);
      this.panel2.Controls.Add(this.ucType);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(5, 5);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(850, 24);
      this.panel2.TabIndex = 0;
      // 
      // ucName
      // 
      this.ucName.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ucName.Location = new System.Drawing.Point(255, 0);
      this.ucName.Margin = new System.Windows.Forms.Padding(0);
      this.ucName.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucName.MinimumSize = new System.Drawing.Size(100, 24);
      this.ucName.Name = "ucName";
      this.ucName.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.ucName.Size = new System.Drawing.Size(595, 24);
      this.ucName.TabIndex = 1;
      this.ucName.ucBorderLabel = System.Windows.Forms.BorderStyle.FixedSingle;
      this.ucName.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucName.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucName.ucTextLabel = "Компания";
      this.ucName.ucTextValue = "Подпись";
      this.ucName.ucWidthLabel = 110;
      // 
      // ucType
      // 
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
      this.ucType.ucWidthLabel = 120;
      // 
      // panel5
      // 
      this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(234)))), ((int)(((byte)(239)))));
      this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel5.Controls.Add(this.ucDesc);
      this.panel5.Controls.Add(this.panel4);
      this.panel5.Controls.Add(this.panel6);
      this.panel5.Controls.Add(this.panel3);
      this.panel5.Controls.Add(this.panel2);
      this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel5.Location = new System.Drawing.Point(0, 259);
      this.panel5.Name = "panel5";
      this.panel5.Padding = new System.Windows.Forms.Padding(5);
      this.panel5.Size = new System.Drawing.Size(862, 129);
      this.panel5.TabIndex = 3;
      // 
      // panel1
      // 
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 254);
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
      this.lstStrax.Size = new System.Drawing.Size(862, 254);
      this.lstStrax.TabIndex = 0;
      this.lstStrax.ucDblClickSelect = true;
      this.lstStrax.ucDockMenu = System.Windows.Forms.DockStyle.Right;
      this.lstStrax.ucViewButton = false;
      this.lstStrax.ucViewHeader = true;
      this.lstStrax.ucViewMenu = false;
      this.lstStrax.SprChangedEvent += new xmlControl.gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
      this.lstStrax.SprActionEvent += new xmlControl.gkoSprActionEvent(this.lstStrax_SprActionEvent);
      // 
      // ucWorkLK
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lstStrax);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel5);
      this.Name = "ucWorkLK";
      this.Size = new System.Drawing.Size(862, 388);
      this.panel4.ResumeLayout(false);
      this.panel6.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel5.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private alvaVel.ucTextGridLK lstStrax;
    private System.Windows.Forms.Panel panel2;
    private alvaVel.ucLabel ucName;
    private alvaVel.ucLabel ucType;
    private System.Windows.Forms.Panel panel3;
    private alvaVel.ucLabel ucDolg;
    private alvaVel.ucLabel ucAdres;
    private System.Windows.Forms.Panel panel6;
    private alvaVel.ucLabel ucTelefon;
    private alvaVel.ucLabel ucFaks;
    private alvaVel.ucLabel ucDesc;
    private System.Windows.Forms.Panel panel4;
    private alvaVel.ucLabel ucStartDate;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.Panel panel1;
    private alvaVel.ucLabel ucEndDate;
  }
}
