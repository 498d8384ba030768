/*
 * Shows one subject's monitoring remarks in a grid and the selected remark's details beneath it.
 * InitData fetches the records through webSUBJECTRegMonitor.GetMonitors and stores each record as
 * its grid row's tag. When the current row changes, lstStrax_SprChangedEvent copies that tagged
 * record into the read-only fields below the grid. Clicking the read checkbox calls Update on the
 * current row's record and then redraws the details from it. The grid column and the detail field
 * both take their status text from the same dict lookup, so the two always agree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace soltaRix {

  /// <summary>
  /// Panel listing a subject's registration remarks in a grid, with the selected remark's details
  /// below and a checkbox to mark it as read.
  /// </summary>
  public class ucMonitorLK:UserControl {

    /// <summary>
    /// Maps a record's STATUSEND, cast to int, to a dictionary entry whose first Value element is
    /// shown as the status text.
    /// </summary>
    webStatusEndDict dict;

    private alvaVel.ucTextGridLK lstStrax;
    private Panel panel1;
    private Panel panel2;
    private alvaVel.ucLabel ucKn;
    private Panel panel4;
    private alvaVel.ucLabel ucDateIN;
    private alvaVel.ucLabel ucRekIn;
    private Panel panel6;
    private alvaVel.ucTextMemo ucDescription;
    private alvaVel.ucTextMemo ucAdres;
    private alvaVel.ucLabel ucStatus;
    private alvaVel.ucLabel ucDateOut;
    private CheckBox cbKICheck;
    private Panel panel3;
    private CheckBox cbBN;

    public ucMonitorLK()
    {
      InitializeComponent();
      dict = new webStatusEndDict();

      lstStrax.btnSave.Visible=false;
      lstStrax.btnUndo.Visible=false;
      lstStrax.btnEdit.Visible=true;
      lstStrax.btnView.Visible=false;
      lstStrax.btnSort.Visible=false;
      lstStrax.btnRefresh.Visible = false;
      lstStrax.btnDel.Visible = false;
      lstStrax.btnAdd.Visible = false;

      lstStrax.ucDockMenu  = DockStyle.Right;
      lstStrax.ucViewMenu = false;

      // Header captions and field names pair up by position, and InitData adds each row's values
      // in this same order. Reordering one list means reordering all of them.
      lstStrax.FillData(new xmlControl.recArray(), -1
        , new string[] { "Дата замечания"
                       , "Номер КУВД"
                       , "Дата КУВД"
                       , "КН"
                       , "Адрес/Местоположение"
                       , "Статус"
        }
        , new string[] { "dtDate1"
                       , "name1"
                       , "dtDate2"
                       , "name2"
                       , "name3"
                       , "name4"
        });
      // Widths are set by column index; the address column (index 4) keeps its default width.
      lstStrax.SetWidth(130, 0);
      lstStrax.SetWidth(150, 1);
      lstStrax.SetWidth(120, 2);
      lstStrax.SetWidth(120, 3);
      lstStrax.SetWidth(160, 5);
    }

    /// <summary>
    /// InitData calls this with false on every load, so a caller that wants editing must call it
    /// again after InitData.
    /// </summary>
    public void SetEnable(bool bEnable)
    {
      lstStrax.ucViewMenuButton = bEnable;
      bEdit = bEnable;
    }

    /// <summary>
    /// An objId of -1 clears the grid and drops the loaded list instead of querying.
    /// </summary>
    public void InitData(long objId)
    {
      // Editing is turned off on every load.
      SetEnable(false);
      // This is stored before the query runs, so it holds the requested id even if loading fails.
      curSUBJECTId = objId;
      // If loading throws, the grid still shows whatever rows were collected before the failure,
      // possibly none.
      if (objId != -1)
      {
        xmlControl.recArray rArr = new xmlControl.recArray();
        try
        {
          // If GetMonitors throws, this assignment is skipped and curStraxArr keeps the list from
          // the previous load.
          curStraxArr = webSUBJECTRegMonitor.GetMonitors(objId);
          foreach (webSUBJECTRegMonitor rec in curStraxArr)
          {
            // The record itself goes in as the row tag; the selection handler and the checkbox
            // read it back from there.
            rArr.Add(rec.ID, new string[] { NullConvertor.DTtoSTR(rec.DATEIN)
                                          , rec.NUM
                                          , NullConvertor.DTtoSTR(rec.DATEKUVD)
                                          , rec.KN
                                          , rec.ADDRESS
                                          , dict.GetRecById((int)rec.STATUSEND).Value[0]
            }, rec);
          }
        }
        catch
        {
        }


        lstStrax.FillData(rArr, -1);
        lstStrax.ucViewMenu = false;
      }
      else
      {
        curStraxArr = null;

        lstStrax.FillData(new xmlControl.recArray(), -1);
        lstStrax.ucViewMenu = false;

      }
    }

    /// <summary>
    /// Starts at -1, the same value InitData treats as "no subject".
    /// </summary>
    long curSUBJECTId = -1;
    /// <summary>
    /// Stays null until a subject loads, and InitData resets it to null for -1.
    /// </summary>
    List<webSUBJECTRegMonitor> curStraxArr = null;

    bool bEdit = false;
    Color _colNew = Color.LightGreen;

    private IContainer components = null;


    private void lstStrax_SprActionEvent(xmlControl.euActionType action)
    {
    }

    private void lstStrax_SprChangedEvent(alvaVel.recRecord current)
    {
      // Details are filled only for a row that carries a record; otherwise every field is blanked.
      bool bData = false;
      if (current != null)
        if (current.Tag != null)
          bData = true;

      if (bData)
      {
        lstStrax.ucViewMenu = false;

        // Rows built by InitData carry webSUBJECTRegMonitor records as their tags, so the cast
        // succeeds for them.
        webSUBJECTRegMonitor p = current.Tag as webSUBJECTRegMonitor;

        ucKn.ucTextValue = p.KN;
        ucRekIn.ucTextValue = p.NUM;
        ucDateIN.ucTextValue = NullConvertor.DTtoSTR(p.DATEIN);
        ucDateOut.ucTextValue = NullConvertor.DTtoSTR(p.DATEOUT);
        ucDescription.ucTextValue = p.PROBLEMA_FULL;
        ucAdres.ucTextValue = p.ADDRESS;
        ucStatus.ucTextValue = dict.GetRecById((int)p.STATUSEND).Value[0];
        // Once a remark is marked read, the checkbox is locked, so it cannot be unmarked here.
        if (p.KI_CHECK_STATUS)
          cbKICheck.Enabled = false;
        else
          cbKICheck.Enabled = true;
        // Setting Checked from code raises CheckedChanged but not Click, so redrawing the details
        // never calls Update.
        cbKICheck.Checked = p.KI_CHECK_STATUS;

        // cbBN is disabled in the designer, so it only displays the record's flag.
        cbBN.Checked = p.isBut;
      }
      else
      {
        lstStrax.ucViewMenu = false;
        ucKn.ucTextValue = string.Empty;
        ucRekIn.ucTextValue = string.Empty;
        ucDateIN.ucTextValue = string.Empty;
        ucDescription.ucTextValue = string.Empty;
        ucAdres.ucTextValue = string.Empty;
        ucStatus.ucTextValue = string.Empty;
        ucDateOut.ucTextValue = string.Empty;
        // With no record shown, the checkbox is disabled, so the click handler cannot reach an
        // empty row.
        cbKICheck.Enabled = false;
        cbKICheck.Checked = false;
        cbBN.Checked = false;
      }

    }

    private void cbKICheck_CheckedChanged(object sender, EventArgs e)
    {
    }

    private void cbKICheck_Click(object sender, EventArgs e)
    {

      // Only a click that leaves the box checked writes the mark.
      if ((sender as CheckBox).Enabled)
        if ((sender as CheckBox).Checked)
        {
          // For a CheckBox, Click fires after Checked has flipped, so Checked true here means the
          // user has just ticked an unread remark. The box is enabled only while the details show
          // such a record. Update gets the read mark and the current local time.
          webSUBJECTRegMonitor p = lstStrax.Current.Tag as webSUBJECTRegMonitor;
          p.Update(true, DateTime.Now);
          // This redraws the details from the same row so the checkbox state follows the updated
          // record.
          lstStrax_SprChangedEvent(lstStrax.Current);
        }
    }

    protected override void Dispose(bool disposing)
    {
      // Nothing in this class assigns components, so it stays null and only the base call runs.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// WinForms docks children from the last added to the first. Here panel1 takes the bottom
    /// first, panel6 sits above it, and lstStrax fills what remains. Inside panel1 the Top-docked
    /// children stack from panel4 downward: panel4 at y=5, panel2 at 29, panel3 at 53, ucAdres at
    /// 77 and ucDescription at 118. Changing the Add order therefore changes the layout.
    /// </summary>
    private void InitializeComponent()
    {
      this.panel1 = new Panel();
      this.ucDescription = new alvaVel.ucTextMemo();
      this.ucAdres = new alvaVel.ucTextMemo();
      this.panel2 = new Panel();
      this.ucKn = new alvaVel.ucLabel();
      this.cbKICheck = new CheckBox();
      this.ucDateOut = new alvaVel.ucLabel();
      this.panel4 = new Panel();
      this.ucRekIn = new alvaVel.ucLabel();
      this.ucStatus = new alvaVel.ucLabel();
      this.ucDateIN = new alvaVel.ucLabel();
      this.panel6 = new Panel();
      this.lstStrax = new alvaVel.ucTextGridLK();
      this.panel3 = new Panel();
      this.cbBN = new CheckBox();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel4.SuspendLayout();
      this.panel3.SuspendLayout();
      this.SuspendLayout();
      //
      // panel1
      //
      this.panel1.BackColor = Color.FromArgb(224, 234, 239);
      this.panel1.BorderStyle = BorderStyle.FixedSingle;
      this.panel1.Controls.Add(this.ucDescription);
      this.panel1.Controls.Add(this.ucAdres);
      this.panel1.Controls.Add(this.panel3);
      this.panel1.Controls.Add(this.panel2);
      this.panel1.Controls.Add(this.panel4);
      this.panel1.Dock = DockStyle.Bottom;
      this.panel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.panel1.Location = new Point(0, 251);
      this.panel1.Name = "panel1";
      this.panel1.Padding = new Padding(5);
      this.panel1.Size = new Size(712, 194);
      this.panel1.TabIndex = 1;
      //
      // ucDescription
      //
      this.ucDescription.Dock = DockStyle.Top;
      this.ucDescription.Location = new Point(5, 118);
      this.ucDescription.MaximumSize = new Size(2000, 1500);
      this.ucDescription.MinimumSize = new Size(150, 24);
      this.ucDescription.Name = "ucDescription";
      this.ucDescription.ParentControl = null;
      this.ucDescription.Size = new Size(700, 69);
      this.ucDescription.TabIndex = 6;
      this.ucDescription.ucChanged = false;
      this.ucDescription.ucCheckOK = true;
      this.ucDescription.ucDataType = default(xmlControl.euDataType);
      this.ucDescription.ucDateValue = new DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucDescription.ucDoubleValue = 0D;
      this.ucDescription.ucIntValue = 0;
      this.ucDescription.ucLabelAlign = ContentAlignment.MiddleLeft;
      this.ucDescription.ucNullable = true;
      this.ucDescription.ucOK = false;
      this.ucDescription.ucPassMask = false;
      this.ucDescription.ucReadOnly = true;
      this.ucDescription.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.ucDescription.ucTextLabel = "Описание проблемы";
      this.ucDescription.ucTextValue = "";
      this.ucDescription.ucWidthLabel = 138;
      //
      // ucAdres
      //
      this.ucAdres.Dock = DockStyle.Top;
      this.ucAdres.Location = new Point(5, 77);
      this.ucAdres.MaximumSize = new Size(2000, 150);
      this.ucAdres.MinimumSize = new Size(150, 24);
      this.ucAdres.Name = "ucAdres";
      this.ucAdres.ParentControl = null;
      this.ucAdres.Size = new Size(700, 41);
      this.ucAdres.TabIndex = 7;
      this.ucAdres.ucChanged = false;
      this.ucAdres.ucCheckOK = true;
      this.ucAdres.ucDataType = default(xmlControl.euDataType);
      this.ucAdres.ucDateValue = new DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucAdres.ucDoubleValue = 0D;
      this.ucAdres.ucIntValue = 0;
      this.ucAdres.ucLabelAlign = ContentAlignment.MiddleLeft;
      this.ucAdres.ucNullable = true;
      this.ucAdres.ucOK = false;
      this.ucAdres.ucPassMask = false;
      this.ucAdres.ucReadOnly = true;
      this.ucAdres.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.ucAdres.ucTextLabel = "Адрес/Местоположение";
      this.ucAdres.ucTextValue = "";
      this.ucAdres.ucWidthLabel = 138;
      //
      // panel2
      //
      this.panel2.Controls.Add(this.ucKn);
      this.panel2.Controls.Add(this.cbBN);
      this.panel2.Controls.Add(this.ucDateOut);
      this.panel2.Dock = DockStyle.Top;
      this.panel2.Location = new Point(5, 29);
      this.panel2.Name = "panel2";
      this.panel2.Size = new Size(700, 24);
      this.panel2.TabIndex = 0;
      //
      // ucKn
      //
      this.ucKn.Dock = DockStyle.Fill;
      this.ucKn.Location = new Point(226, 0);
      this.ucKn.Margin = new Padding(0);
      this.ucKn.MaximumSize = new Size(2000, 24);
      this.ucKn.MinimumSize = new Size(100, 24);
      this.ucKn.Name = "ucKn";
      this.ucKn.Padding = new Padding(0, 1, 0, 1);
      this.ucKn.Size = new Size(254, 24);
      this.ucKn.TabIndex = 0;
      this.ucKn.ucBorderLabel = BorderStyle.FixedSingle;
      this.ucKn.ucLabelAlign = ContentAlignment.MiddleLeft;
      this.ucKn.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.ucKn.ucTextLabel = "КН";
      this.ucKn.ucTextValue = "Наименование";
      this.ucKn.ucWidthLabel = 90;
      //
      // cbKICheck
      //
      this.cbKICheck.Dock = DockStyle.Left;
      this.cbKICheck.Location = new Point(0, 0);
      this.cbKICheck.Name = "cbKICheck";
      this.cbKICheck.Size = new Size(220, 24);
      this.cbKICheck.TabIndex = 3;
      this.cbKICheck.Text = "Ознакомлен";
      this.cbKICheck.UseVisualStyleBackColor = true;
      this.cbKICheck.CheckedChanged += new EventHandler(this.cbKICheck_CheckedChanged);
      this.cbKICheck.Click += new EventHandler(this.cbKICheck_Click);
      //
      // ucDateOut
      //
      this.ucDateOut.Dock = DockStyle.Left;
      this.ucDateOut.Location = new Point(0, 0);
      this.ucDateOut.Margin = new Padding(0);
      this.ucDateOut.MaximumSize = new Size(2000, 24);
      this.ucDateOut.MinimumSize = new Size(100, 24);
      this.ucDateOut.Name = "ucDateOut";
      this.ucDateOut.Padding = new Padding(0, 1, 0, 1);
      this.ucDateOut.Size = new Size(226, 24);
      this.ucDateOut.TabIndex = 2;
      this.ucDateOut.ucBorderLabel = BorderStyle.FixedSingle;
      this.ucDateOut.ucLabelAlign = ContentAlignment.MiddleLeft;
      this.ucDateOut.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.ucDateOut.ucTextLabel = "Дата принятия решения";
      this.ucDateOut.ucTextValue = "Подпись";
      this.ucDateOut.ucWidthLabel = 140;
      //
      // panel4
      //
      this.panel4.Controls.Add(this.ucRekIn);
      this.panel4.Controls.Add(this.ucStatus);
      this.panel4.Controls.Add(this.ucDateIN);
      this.panel4.Dock = DockStyle.Top;
      this.panel4.Location = new Point(5, 5);
      this.panel4.Name = "panel4";
      this.panel4.Size = new Size(700, 24);
      this.panel4.TabIndex = 2;
      //
      // ucRekIn
      //
      this.ucRekIn.Dock = DockStyle.Fill;
      this.ucRekIn.Location = new Point(226, 0);
      this.ucRekIn.Margin = new Padding(0);
      this.ucRekIn.MaximumSize = new Size(2000, 24);
      this.ucRekIn.MinimumSize = new Size(100, 24);
      this.ucRekIn.Name = "ucRekIn";
      this.ucRekIn.Padding = new Padding(0, 1, 0, 1);
      this.ucRekIn.Size = new Size(254, 24);
      this.ucRekIn.TabIndex = 0;
      this.ucRekIn.ucBorderLabel = BorderStyle.FixedSingle;
      this.ucRekIn.ucLabelAlign = ContentAlignment.MiddleLeft;
      this.ucRekIn.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.ucRekIn.ucTextLabel = "Номер КУВД";
      this.ucRekIn.ucTextValue = "Подпись";
      this.ucRekIn.ucWidthLabel = 90;
      //
      // ucStatus
      //
      this.ucStatus.Dock = DockStyle.Right;
      this.ucStatus.Location = new Point(480, 0);
      this.ucStatus.Margin = new Padding(0);
      this.ucStatus.MaximumSize = new Size(2000, 24);
      this.ucStatus.MinimumSize = new Size(100, 24);
      this.ucStatus.Name = "ucStatus";
      this.ucStatus.Padding = new Padding(0, 1, 0, 1);
      this.ucStatus.Size = new Size(220, 24);
      this.ucStatus.TabIndex = 2;
      this.ucStatus.ucBorderLabel = BorderStyle.FixedSingle;
      this.ucStatus.ucLabelAlign = ContentAlignment.MiddleLeft;
      this.ucStatus.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.ucStatus.ucTextLabel = "Статус";
      this.ucStatus.ucTextValue = "Подпись";
      this.ucStatus.ucWidthLabel = 50;
      //
      // ucDateIN
      //
      this.ucDateIN.Dock = DockStyle.Left;
      this.ucDateIN.Location = new Point(0, 0);
      this.ucDateIN.Margin = new Padding(0);
      this.ucDateIN.MaximumSize = new Size(2000, 24);
      this.ucDateIN.MinimumSize = new Size(100, 24);
      this.ucDateIN.Name = "ucDateIN";
      this.ucDateIN.Padding = new Padding(0, 1, 0, 1);
      this.ucDateIN.Size = new Size(226, 24);
      this.ucDateIN.TabIndex = 1;
      this.ucDateIN.ucBorderLabel = BorderStyle.FixedSingle;
      this.ucDateIN.ucLabelAlign = ContentAlignment.MiddleLeft;
      this.ucDateIN.ucTextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.ucDateIN.ucTextLabel = "Дата замечания";
      this.ucDateIN.ucTextValue = "Подпись";
      this.ucDateIN.ucWidthLabel = 140;
      //
      // panel6
      //
      this.panel6.BackColor = Color.White;
      this.panel6.Dock = DockStyle.Bottom;
      this.panel6.Location = new Point(0, 246);
      this.panel6.Name = "panel6";
      this.panel6.Size = new Size(712, 5);
      this.panel6.TabIndex = 3;
      //
      // lstStrax
      //
      this.lstStrax.Current = null;
      this.lstStrax.Dock = DockStyle.Fill;
      this.lstStrax.Location = new Point(0, 0);
      this.lstStrax.Name = "lstStrax";
      this.lstStrax.Size = new Size(712, 246);
      this.lstStrax.TabIndex = 0;
      this.lstStrax.ucDblClickSelect = true;
      this.lstStrax.ucDockMenu = DockStyle.Right;
      this.lstStrax.ucViewButton = false;
      this.lstStrax.ucViewHeader = true;
      this.lstStrax.ucViewMenu = true;
      this.lstStrax.SprChangedEvent += this.lstStrax_SprChangedEvent;
      this.lstStrax.SprActionEvent += this.lstStrax_SprActionEvent;
      //
      // panel3
      //
      this.panel3.Controls.Add(this.cbKICheck);
      this.panel3.Dock = DockStyle.Top;
      this.panel3.Location = new Point(5, 53);
      this.panel3.Name = "panel3";
      this.panel3.Size = new Size(700, 24);
      this.panel3.TabIndex = 8;
      //
      // cbBN
      //
      this.cbBN.Dock = DockStyle.Right;
      this.cbBN.Enabled = false;
      this.cbBN.Location = new Point(480, 0);
      this.cbBN.Name = "cbBN";
      this.cbBN.Padding = new Padding(50, 0, 0, 0);
      this.cbBN.Size = new Size(220, 24);
      this.cbBN.TabIndex = 3;
      this.cbBN.Text = "Бытовая недвижимость";
      this.cbBN.UseVisualStyleBackColor = true;
      //
      // ucMonitorLK
      //
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.lstStrax);
      this.Controls.Add(this.panel6);
      this.Controls.Add(this.panel1);
      this.Name = "ucMonitorLK";
      this.Size = new Size(712, 445);
      this.panel1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel4.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }

}
