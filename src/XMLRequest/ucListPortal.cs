/*
 * Shows the portal replies stored for one request in a grid with number, status text and date, and
 * below it the selected reply's status text and its attachment. InitData keeps the request, fills
 * the grid, then runs the Refresh action, which calls the portal client's GetData and rebuilds the
 * grid from the stored replies. Selecting a row looks for a zip attachment in a folder under the
 * program's start folder, built from the request id, the request title's GUID and the reply id.
 * The document field's download event fetches data for the selected reply and repeats that lookup,
 * and its change event opens the file found.
 */
using System;
using System.Data;
using System.Windows.Forms;
using xmlControl;
using xmlType;
using kiCommonType;
using alvaVel;
using System.IO;
using System.Diagnostics;

namespace XMLRequest
{
  /// <summary>
  /// Список заявок с портала
  /// </summary>
  public class ucListPortal : UserControl
  {
    /// <summary>
    /// Replaced on each load or refresh; the grid rows hold these same items in their Tag.
    /// </summary>
    reqPortalRequest[] curStraxArr = null;
    /// <summary>
    /// The reply behind the selected row, or null when none is selected; the change handler sets it
    /// and the download handler reads it.
    /// </summary>
    reqPortalRequest curPortal = null;
    reqRequest Request = null;    

    public ucTextGrid lstStrax;
    private Panel panel1;
    private Panel panel2;
    private ucTextMemo ucTextMemo1;
    private ucTextSprCODE ucDocument;
    private System.ComponentModel.IContainer components = null;

    public ucListPortal()
    {
      InitializeComponent();
      // Кнопки грида
      lstStrax.btnSave.Visible = false;
      lstStrax.btnUndo.Visible = false;
      lstStrax.btnEdit.Visible = false;
      lstStrax.btnView.Visible = false;
      lstStrax.btnSort.Visible = false;
      // Refresh is the only grid button left visible, so the list cannot be added to or edited
      // here.
      lstStrax.btnRefresh.Visible = true;
      lstStrax.btnDel.Visible = false;
      lstStrax.btnAdd.Visible = false;

      lstStrax.ucDockMenu = DockStyle.Right;
      lstStrax.ucViewMenu = true;

      // Загрузка грида
      lstStrax.FillData(new recArray(), -1, new string[] { "Номер заявки", "Статус", "Дата"  }, new string[] { "name1", "name3", "name4" }, false);
      // Fixed widths for the number column (0) and the date column (2).
      lstStrax.SetWidth(150,0);
      lstStrax.SetWidth(150, 2);

    }

    /// <summary>
    /// Загрузка данных
    /// </summary>
    public void InitData(reqRequest REQ, long currentId, bool viewbutton)
    {
      Request = REQ;

      // Request must be set here before any Refresh or Custom1 action, since both read
      // Request.Title.
      curStraxArr = reqPortalRequest.GetItems(Request.Title.Id_Request);

      recArray ar = new recArray();
      foreach (reqPortalRequest z in curStraxArr)
      {
        // The status column shows Message_Txt, the same text the memo below shows for the selected
        // row.
        ar.Add(z.Id_Portal, new string[] { z.Num_Request, z.Message_Txt,NullConvertorMS.DTtoSTR(z.Date,true) }, z);
      }                    
      // The refresh below refills the grid with -1, so the row chosen by currentId is not kept.
      lstStrax.FillData(ar, currentId);
      lstStrax.ucViewButton = viewbutton;
      lstStrax.ucDblClickSelect = viewbutton;

      // Every load also queries the portal before showing the stored replies.
      lstStrax_SprActionEvent(euActionType.atRefresh);
    }
        
    private void lstStrax_SprActionEvent(euActionType action)
    {
      // Same as Refresh, except that 10 instead of 1 is passed to GetData.
      if (action == euActionType.Custom1)
      {
        PortalRequest.clsPortalRequest mClass = new PortalRequest.clsPortalRequest();
        string msg = null;
        // A false result means the call failed, and msg then holds the text to show.
        bool resg = mClass.GetData(true, null, 10, out msg);

        // On failure the message is shown, and the list is still rebuilt from what is stored
        // locally.
        if (!resg)
          MessageBox.Show(msg);


        curStraxArr = reqPortalRequest.GetItems(Request.Title.Id_Request);

        recArray ar = new recArray();
        foreach (reqPortalRequest z in curStraxArr)
        {
          ar.Add(z.Id_Portal, new string[] { z.Num_Request, z.Message_Txt, NullConvertorMS.DTtoSTR(z.Date, true) }, z);
        }
        lstStrax.FillData(ar, -1);
      }
      // КОМАНДА - Обновить данные
      if (action == euActionType.atRefresh)
      {
        PortalRequest.clsPortalRequest mClass = new PortalRequest.clsPortalRequest();
        string msg = null;
        bool res = mClass.GetData(true, null, 1, out msg);


          if (!res)
          MessageBox.Show(msg);

        // Reading the stored replies after GetData lets the grid include any replies that the call
        // saved.
        curStraxArr = reqPortalRequest.GetItems(Request.Title.Id_Request);

        recArray ar = new recArray();
        foreach (reqPortalRequest z in curStraxArr)
        {
          ar.Add(z.Id_Portal, new string[] { z.Num_Request, z.Message_Txt, NullConvertorMS.DTtoSTR(z.Date, true) }, z);
        }
        lstStrax.FillData(ar, -1);
      }
    }

    /// <summary>
    /// Clears the status text and document field first. A row without a reqPortalRequest tag, or
    /// without an attachment, leaves them empty with opening disabled.
    /// </summary>
    private void lstStrax_SprChangedEvent(recRecord current)
    {
      // Текущий документ
      curPortal = null;
      // All four fields are cleared first, so a row that yields no reply or no file never keeps
      // the previous row's values.
      ucTextMemo1.ucTextValue = string.Empty;
      ucDocument.ucTextValue = string.Empty;
      ucDocument.ucCODE = string.Empty;
      ucDocument.ucSelectEnabled = false;
          

      // Прочитать сведения по текущему заявителю
      if (current != null)
        if (current.Tag != null)
        {
          // получим данные по документу
          reqPortalRequest PORTAL = current.Tag as reqPortalRequest;
          curPortal = PORTAL;
          if (PORTAL != null)
          {
            ucTextMemo1.ucTextValue = PORTAL.Message_Txt;

            // Список вложений
            string pathApplied = Application.StartupPath;

            pathApplied = pathApplied + "\\AppliedDocuments";

            // The request folder is the id padded to 10 digits, e.g. Id_Request 42 gives
            // "0000000042".
            pathApplied = pathApplied + "\\" + PORTAL.Id_Request.ToString().PadLeft(10, '0');

            // The title is looked up again on every selection change to get the GUID for the
            // folder name.
            pathApplied = pathApplied + "\\req_" + reqTitleItem.TitleGet(PORTAL.Id_Request).GUID;

            pathApplied = pathApplied + "\\Полученные_документы";

            if (Directory.Exists(pathApplied))
            {
              // Attachments are named from Id_Portal padded to 6 digits, e.g. 123 gives
              // "000123*.zip". Only the first match is used, and GetFiles returns matches in no
              // guaranteed order.
              string[] files = Directory.GetFiles(pathApplied, PORTAL.Id_Portal.ToString().PadLeft(6, '0') + "*.zip", SearchOption.TopDirectoryOnly);
              // With no folder or no match, the field stays empty and its open button disabled.
              if (files.Length > 0)
              {
                FileInfo fi = new FileInfo(files[0]);
                ucDocument.ucTextValue = fi.Name;
                // ucCODE holds the full path used to open the file; the field shows only the name.
                ucDocument.ucCODE = files[0];
                // Enabling selection lets the user open the file through the change event below.
                ucDocument.ucSelectEnabled = true;
              }
            }
          }
        }
    }

    /// <summary>
    /// The code and text arguments are not used; the path comes from ucCODE, set by the selection
    /// handler.
    /// </summary>
    private void ucDocument_TextSprCODEChangedEvent(object sender, string code, string text)
    {      
        // Opens the file with its associated program, only when a path is set and the file still
        // exists.
        if(ucDocument.ucCODE != string.Empty)
          if(File.Exists(ucDocument.ucCODE))
        Process.Start(ucDocument.ucCODE);
    }

    private void ucDocument_TextSprSelectDocEvent(object sender, long iddoc)
    {
      // Without a selected reply, the download button does nothing.
      if (curPortal == null)
        return;
      PortalRequest.clsPortalRequest mClass = new PortalRequest.clsPortalRequest();
      string msg = null;
      // Unlike Refresh and Custom1, this overload is given the selected reply.
      bool res = mClass.GetData(curPortal, true, null, 1, out msg);

      if (!res)
        MessageBox.Show(msg);

      // The change handler reads only Tag, so a record wrapped around curPortal is enough to
      // re-run the attachment lookup after the download.
      lstStrax_SprChangedEvent(new recRecord(curPortal.Id_Portal, new String[] { curPortal.Num_Request }, curPortal));

    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The bottom-docked controls are added after the grid, so they are docked first: the document
    /// field sits at the very bottom, the status memo above it, the thin separator panel above
    /// that, and the grid fills the rest. Changing the Add order changes this stacking.
    /// </summary>
    private void InitializeComponent()
    {
      this.panel1 = new Panel();
      this.panel2 = new Panel();
      this.lstStrax = new ucTextGrid();
      this.ucTextMemo1 = new ucTextMemo();
      this.ucDocument = new ucTextSprCODE();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.panel2);
      this.panel1.Dock = DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 169);
      this.panel1.Name = "panel1";
      this.panel1.Padding = new Padding(0, 3, 0, 3);
      this.panel1.Size = new System.Drawing.Size(523, 8);
      this.panel1.TabIndex = 2;
      // 
      // panel2
      // 
      this.panel2.BorderStyle = BorderStyle.FixedSingle;
      this.panel2.Dock = DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(0, 3);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(523, 1);
      this.panel2.TabIndex = 0;
      // 
      // lstStrax
      // 
      this.lstStrax.Current = null;
      this.lstStrax.Dock = DockStyle.Fill;
      this.lstStrax.Location = new System.Drawing.Point(0, 0);
      this.lstStrax.Name = "lstStrax";
      this.lstStrax.Size = new System.Drawing.Size(523, 169);
      this.lstStrax.TabIndex = 0;
      this.lstStrax.ucDblClickSelect = true;
      this.lstStrax.ucDockMenu = DockStyle.Right;
      this.lstStrax.ucViewButton = true;
      this.lstStrax.ucViewHeader = true;
      this.lstStrax.ucViewMenu = true;
      this.lstStrax.SprChangedEvent += new gkoSprChangedEvent(this.lstStrax_SprChangedEvent);
      this.lstStrax.SprActionEvent += new gkoSprActionEvent(this.lstStrax_SprActionEvent);
      // 
      // ucTextMemo1
      // 
      this.ucTextMemo1.Dock = DockStyle.Bottom;
      this.ucTextMemo1.Location = new System.Drawing.Point(0, 177);
      this.ucTextMemo1.MaximumSize = new System.Drawing.Size(2000, 150);
      this.ucTextMemo1.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucTextMemo1.Name = "ucTextMemo1";
      this.ucTextMemo1.ParentControl = null;
      this.ucTextMemo1.Size = new System.Drawing.Size(523, 122);
      this.ucTextMemo1.TabIndex = 3;
      this.ucTextMemo1.ucChanged = false;
      this.ucTextMemo1.ucCheckOK = true;
      this.ucTextMemo1.ucDataType = default(xmlControl.euDataType);
      this.ucTextMemo1.ucDateValue = new DateTime(1901, 1, 1, 0, 0, 0, 0);
      this.ucTextMemo1.ucDoubleValue = 0D;
      this.ucTextMemo1.ucIntValue = 0;
      this.ucTextMemo1.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ucTextMemo1.ucNullable = true;
      this.ucTextMemo1.ucOK = false;
      this.ucTextMemo1.ucPassMask = false;
      this.ucTextMemo1.ucReadOnly = true;
      this.ucTextMemo1.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucTextMemo1.ucTextLabel = "Статус заявки";
      this.ucTextMemo1.ucTextValue = "";
      this.ucTextMemo1.ucWidthLabel = 60;
      // 
      // ucDocument
      // 
      this.ucDocument.Dock = DockStyle.Bottom;
      this.ucDocument.Location = new System.Drawing.Point(0, 299);
      this.ucDocument.MaximumSize = new System.Drawing.Size(2000, 24);
      this.ucDocument.MinimumSize = new System.Drawing.Size(150, 24);
      this.ucDocument.Name = "ucDocument";
      this.ucDocument.Size = new System.Drawing.Size(523, 24);
      this.ucDocument.TabIndex = 4;
      this.ucDocument.ucChanged = false;
      this.ucDocument.ucClearVisible = false;
      this.ucDocument.ucCODE = "";
      this.ucDocument.ucDOC = "";
      this.ucDocument.ucDOCId = -1;
      this.ucDocument.ucDocVisible = true;
      this.ucDocument.ucEnableEdit = false;
      this.ucDocument.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ucDocument.ucNullable = true;
      this.ucDocument.ucOK = false;
      this.ucDocument.ucReadOnly = false;
      this.ucDocument.ucTextLabel = "Документ";
      this.ucDocument.ucTextName = "";
      this.ucDocument.ucTextOnly = false;
      this.ucDocument.ucTextShort = "";
      this.ucDocument.ucTextValue = "";
      this.ucDocument.ucToolTipClear = "Очистить значение";
      this.ucDocument.ucToolTipDoc = "Загрузить документ";
      this.ucDocument.ucToolTipSelect = "Открыть документ";
      this.ucDocument.ucWidthLabel = 60;
      this.ucDocument.TextSprCODEChangedEvent += new ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucDocument_TextSprCODEChangedEvent);
      this.ucDocument.TextSprSelectDocEvent += new gkoTextSprSelectDocEvent(this.ucDocument_TextSprSelectDocEvent);
      // 
      // ucListPortal
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.lstStrax);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.ucTextMemo1);
      this.Controls.Add(this.ucDocument);
      this.Name = "ucListPortal";
      this.Size = new System.Drawing.Size(523, 323);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
