/*
 * Dialog that edits an address held as one '|'-separated string of 45 positions. InitData splits
 * the string into items, fills the region picker through reqLocationItem, and fills the 25 text
 * fields from the positions listed in Fields. GetCodeLocation writes the region and the text
 * fields back into items and joins all 45. Positions not edited here pass unchanged from InitData
 * to GetCodeLocation.
 */
using System;
using System.Windows.Forms;
using xmlControl;
using alvaVel;
using xmlType;
using kiCommonType;

namespace XMLRequest
{
  /// <summary>
  /// Редактирование местоположения (адреса). The address is the '|'-separated string of 45 fields
  /// that reqLocationItem reads; the form edits its fields in place and keeps the others.
  /// </summary>
  public class frmEditLocation : Form
  {
    // Labels and positions (in the reqLocationItem string) of the fields edited as text.
    private static readonly string[] Labels = {
      "Код КЛАДР", "Код ОКАТО", "Почтовый индекс",
      "Район (тип)", "Район", "Город (тип)", "Город",
      "Сельсовет (тип)", "Сельсовет", "Внутригородской район (тип)", "Внутригородской район",
      "Населенный пункт (тип)", "Населенный пункт", "Улица (тип)", "Улица",
      "Дом (тип)", "Дом", "Корпус (тип)", "Корпус", "Строение (тип)", "Строение",
      "Квартира (тип)", "Квартира", "Иное", "Описание местоположения" };
    /// <summary>
    /// Fields[i] is the string position for the field labelled Labels[i], so the two arrays must
    /// stay the same length and in step. For example, "Улица" is label 14, so the street is read
    /// from and written to position 21.
    /// </summary>
    private static readonly int[] Fields = {
      4, 5, 6,
      10, 9, 14, 13,
      18, 17, 26, 25,
      30, 29, 22, 21,
      33, 32, 36, 35, 39, 38,
      42, 41, 44, 43 };
    private const int FieldCount = 45;

    private string[] items = new string[FieldCount];

    private Panel panel1;
    private ucTextSprCODE ucRegion;
    private ucText[] ucFields;
    private Panel panel16;
    private Button btnSave;
    private Panel panel17;
    private Button btnCancel;
    private System.ComponentModel.IContainer components = null;

    public frmEditLocation()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Загрузка адреса
    /// </summary>
    public void InitData(string code)
    {
      // Missing positions become empty and any beyond 45 are dropped. For example, "a|b" gives
      // items[0]="a", items[1]="b" and 43 empty strings.
      string[] src = (code ?? string.Empty).Split('|');
      for (int i = 0; i < FieldCount; i++)
        items[i] = i < src.Length ? src[i] : string.Empty;

      // The region field keeps the region's four fields (code, KLADR, name, type) as its code.
      reqLocationItem loc = new reqLocationItem(code ?? string.Empty);
      ucRegion.ucCODE = loc.Region.Code > 0 ? loc.Region.GetCode() : string.Empty;
      ucRegion.ucTextValue = loc.Region.Code > 0 ? loc.Region.Name + " " + loc.Region.Type : string.Empty;
      for (int i = 0; i < Fields.Length; i++)
        ucFields[i].ucTextValue = items[Fields[i]];

      CheckData();
    }

    /// <summary>
    /// Код местоположения строкой
    /// </summary>
    public string GetCodeLocation()
    {
      // The region's code string supplies positions 0–3; a shorter one leaves the rest of those
      // four empty.
      string[] region = ucRegion.ucCODE.Split('|');
      for (int i = 0; i < 4; i++)
        items[i] = i < region.Length ? region[i] : string.Empty;
      // A typed '|' becomes a space so it cannot shift later positions: "12|3" is stored as "12
      // 3". The result always has 45 positions.
      for (int i = 0; i < Fields.Length; i++)
        items[Fields[i]] = ucFields[i].ucTextValue.Replace("|", " ");
      return string.Join("|", items);
    }

    public void CheckData()
    {
      bool ok = ucRegion.GetOK();
      foreach (ucText t in ucFields)
        ok = ok && t.GetOK();
      btnSave.Enabled = ok;
    }

    private void uc_TextChangedEvent(object sender, bool chahged, bool ok)
    {
      CheckData();
    }

    private void ucRegion_TextSprClearEvent(object sender)
    {
      // KLADR and OKATO codes belong to the region.
      ucFields[0].ucTextValue = string.Empty;
      ucFields[1].ucTextValue = string.Empty;
      CheckData();
    }

    private void ucRegion_TextSprCODEChangedEvent(object sender, string code, string text)
    {
      frmSprCODE frm = new frmSprCODE();
      // Only the first position of the current region code is passed to the picker over the KLADR
      // regions.
      frm.InitData(MSSQLConnections.KLADR.FillRegionRec(), code.Split('|')[0], "Субъект", "docname");
      if (frm.ShowDialog() == DialogResult.OK)
      {
        itKLADRItem item = frm.Current.Object as itKLADRItem;
        // The chosen entry also fills the KLADR and OKATO text fields, which are positions 4 and
        // 5.
        ucRegion.ucCODE = new strLocationItem(item.Code, item.KLADR, item.Name, item.Short).GetCode();
        ucRegion.ucTextValue = item.Name + " " + item.Short;
        ucFields[0].ucTextValue = item.KLADR;
        ucFields[1].ucTextValue = item.OKATO;
        CheckData();
      }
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
    /// panel1 is added before the bottom button panel, so the buttons dock first and the scrolling
    /// list fills the rest. ucRegion, added last, sits above all fields.
    /// </summary>
    private void InitializeComponent()
    {
      this.panel1 = new Panel();
      this.ucRegion = new ucTextSprCODE();
      this.panel16 = new Panel();
      this.btnSave = new Button();
      this.panel17 = new Panel();
      this.btnCancel = new Button();
      this.panel1.SuspendLayout();
      this.panel16.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.AutoScroll = true;
      this.panel1.Dock = DockStyle.Fill;
      this.panel1.Name = "panel1";
      // 
      // ucFields: docked to the top, added from the last, so they stand in the order of Labels
      // 
      this.ucFields = new ucText[Labels.Length];
      for (int i = Labels.Length - 1; i >= 0; i--)
      {
        ucText t = new ucText();
        t.Dock = DockStyle.Top;
        t.MaximumSize = new System.Drawing.Size(2000, 24);
        t.MinimumSize = new System.Drawing.Size(150, 24);
        t.Name = "ucField" + Fields[i];
        t.Size = new System.Drawing.Size(560, 24);
        t.ucNullable = true;
        t.ucTextLabel = Labels[i];
        t.ucWidthLabel = 180;
        t.TextChangedEvent += new gkoTextChangedEvent(this.uc_TextChangedEvent);
        this.ucFields[i] = t;
        this.panel1.Controls.Add(t);
      }
      // 
      // ucRegion
      // 
      this.ucRegion.Dock = DockStyle.Top;
      this.ucRegion.MaximumSize = new System.Drawing.Size(2333, 24);
      this.ucRegion.MinimumSize = new System.Drawing.Size(175, 24);
      this.ucRegion.Name = "ucRegion";
      this.ucRegion.Size = new System.Drawing.Size(560, 24);
      this.ucRegion.ucNullable = false;
      this.ucRegion.ucTextLabel = "Субъект РФ";
      this.ucRegion.ucWidthLabel = 180;
      this.ucRegion.ucClearVisible = true;
      this.ucRegion.TextChangedEvent += new gkoTextChangedEvent(this.uc_TextChangedEvent);
      this.ucRegion.TextSprCODEChangedEvent += new ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucRegion_TextSprCODEChangedEvent);
      this.ucRegion.TextSprClearEvent += new gkoTextSprClearEvent(this.ucRegion_TextSprClearEvent);
      this.panel1.Controls.Add(this.ucRegion);
      // 
      // panel16
      // 
      this.panel16.Controls.Add(this.btnSave);
      this.panel16.Controls.Add(this.panel17);
      this.panel16.Controls.Add(this.btnCancel);
      this.panel16.Dock = DockStyle.Bottom;
      this.panel16.Name = "panel16";
      this.panel16.Size = new System.Drawing.Size(560, 24);
      // 
      // btnSave
      // 
      this.btnSave.DialogResult = DialogResult.OK;
      this.btnSave.Dock = DockStyle.Right;
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(75, 24);
      this.btnSave.Text = "Сохранить";
      // 
      // panel17
      // 
      this.panel17.Dock = DockStyle.Right;
      this.panel17.Name = "panel17";
      this.panel17.Size = new System.Drawing.Size(11, 24);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Dock = DockStyle.Right;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 24);
      this.btnCancel.Text = "Отмена";
      // 
      // frmEditLocation
      // 
      this.AcceptButton = this.btnSave;
      this.CancelButton = this.btnCancel;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(570, 680);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel16);
      this.Name = "frmEditLocation";
      this.Padding = new Padding(5);
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Местоположение";
      this.panel1.ResumeLayout(false);
      this.panel16.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
