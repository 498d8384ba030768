/*
 * Edits the values of a multi-valued characteristic that is held as one '|'-separated string.
 * InitData splits the string into grid rows and gives each row a generated code. Add, edit and
 * delete then change only the grid, through a frmEditHar dialog. GetData joins the rows back with
 * '|'. DataType and TypeObject, set in InitData, go to the edit form, and the shared counter count
 * builds the row codes. Date values are stored with '#' and shown with '-'.
 */
using System;
using System.Windows.Forms;
using xmlControl;
using alvaVel;

namespace XMLRequest
{
  /// <summary>
  /// Список значений множественной характеристики
  /// </summary>
  public class ucListMultiHar : UserControl
  {
    String Data = String.Empty;
    String TypeObject = String.Empty;
    /// <summary>
    /// Row codes are count padded to five digits followed by the current long time string; InitData
    /// resets it to zero.
    /// </summary>
    int count = 0;
    euDataType DataType;

    public ucTextGridCODE lstStrax;
    private System.ComponentModel.IContainer components = null;

    public ucListMultiHar()
    {
      InitializeComponent();
      // Кнопки грида
      lstStrax.btnSave.Visible = false;
      lstStrax.btnUndo.Visible = false;
      lstStrax.btnEdit.Visible = true;
      lstStrax.btnView.Visible = false;
      lstStrax.btnSort.Visible = false;
      lstStrax.btnRefresh.Visible = false;
      lstStrax.btnDel.Visible = true;
      lstStrax.btnAdd.Visible = true;

      lstStrax.ucDockMenu = DockStyle.Right;
      lstStrax.ucViewMenu = true;

      lstStrax.FillData(new recArrayCODE(), string.Empty, "Значение", "name1");
    }

    /// <summary>
    /// Загрузка данных
    /// </summary>
    public void InitData(string _data, string code, bool viewbutton, euDataType datatype, string typeobject)
    {
      Data = _data;
      DataType = datatype;
      TypeObject = typeobject;
      count = 0;

      // For example, "a||b" splits into "a", "" and "b", and only the two non-empty pieces become
      // rows. An empty Data gives no rows at all.
      string[] ar = Data.Split('|');

      recArrayCODE arCODE = new recArrayCODE();

      foreach (string s in ar)
      {
        if (s != string.Empty)
        {
          // For dates, every '#' becomes '-' for display. TizerColor values and every other type
          // are added unchanged. The third non-empty value gets a code starting "00002".
          if(DataType == euDataType.dtDate)
            arCODE.Add(count.ToString().PadLeft(5,'0')+DateTime.Now.ToLongTimeString(), s.Replace("#", "-"));
          else if (DataType == euDataType.TizerColor)
            arCODE.Add(count.ToString().PadLeft(5, '0') + DateTime.Now.ToLongTimeString(), s);
          else
            arCODE.Add(count.ToString().PadLeft(5, '0') + DateTime.Now.ToLongTimeString(), s);

          // The counter grows only for non-empty pieces, so the code prefixes run without gaps
          // during loading.
          count++;
        }
      }

      // Загрузка грида
      lstStrax.FillData(arCODE, code);
      // Визуалайз данных
      lstStrax.ucViewButton = viewbutton;
      lstStrax.ucDblClickSelect = viewbutton;
    }

    /// <summary>
    /// The result depends on the datatype argument rather than the DataType field: dates turn each
    /// '-' back into '#', which reverses InitData; text and TizerColor come back as joined; any
    /// other type gives an empty string.
    /// </summary>
    public string GetData(euDataType datatype)
    {
      string ret = string.Empty;

      ret = lstStrax.GetAllData("|");

      if (datatype == euDataType.dtDate)
        return ret.Replace("-", "#");
      if (datatype == euDataType.dtText)
        return ret;
      if(datatype == euDataType.TizerColor)
        return ret;

      return string.Empty;
    }

    private void lstStrax_SprActionEvent(euActionType action)
    {
      // КОМАНДА - Редактировать
      if (action == euActionType.atEdit && lstStrax.Current != null)
      {
        frmEditHar frmEdit = new frmEditHar();
        // Получим текущее значение
        string code = lstStrax.Current.Code;
        string val = lstStrax.Current.Value;
        // Редактирование
        frmEdit.InitData(val, DataType, TypeObject);
        if (frmEdit.ShowDialog() == DialogResult.OK)
        {
          val = frmEdit.TextValue;               
          // Модификация записи
          lstStrax.EditData(new recRecordCODE(code, val));
          // The counter also grows after an edit, so codes given to later additions move past this
          // number.
          count++;
        }
      }
      // КОМАНДА - Добавить
      if (action == euActionType.atAdd)
      {
        frmEditHar frmEdit = new frmEditHar();

        string code = string.Empty;
        string val = string.Empty;

        // Редактирование
        frmEdit.InitData(val, DataType, TypeObject);
        if (frmEdit.ShowDialog() == DialogResult.OK)
        {          
          val = frmEdit.TextValue;

          // A new code is built the same way as in InitData. Incrementing afterwards gives the
          // next addition the next prefix.
          lstStrax.AddData(new recRecordCODE(count.ToString().PadLeft(5,'0') + DateTime.Now.ToLongTimeString(), val));
          count++;
        }
      }
      // КОМАНДА - Удалить
      if (action == euActionType.atDel)
      {
        if (lstStrax.Current != null)
        {
          string code = lstStrax.Current.Code;

          // Предупреждение
          if (MessageBox.Show("Вы действительно хотите удалить запись?", 
            "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question, 
            MessageBoxDefaultButton.Button1) == DialogResult.Yes)
          {
            // Only the grid row is removed; the stored string changes only when the caller reads
            // GetData.
            lstStrax.DeleteData(code);
          }
        }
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

    private void InitializeComponent()
    {
      this.lstStrax = new ucTextGridCODE();
      this.SuspendLayout();
      // 
      // lstStrax
      // 
      this.lstStrax.Current = null;
      this.lstStrax.Dock = DockStyle.Fill;
      this.lstStrax.Location = new System.Drawing.Point(0, 0);
      this.lstStrax.Name = "lstStrax";
      this.lstStrax.Size = new System.Drawing.Size(523, 323);
      this.lstStrax.TabIndex = 0;
      this.lstStrax.ucDblClickSelect = true;
      this.lstStrax.ucDockMenu = DockStyle.Right;
      this.lstStrax.ucViewButton = true;
      this.lstStrax.ucViewHeader = true;
      this.lstStrax.ucViewMenu = true;
      this.lstStrax.SprActionEvent += new gkoSprActionEvent(this.lstStrax_SprActionEvent);
      // 
      // ucListMultiHar
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.lstStrax);
      this.Name = "ucListPerson";
      this.Size = new System.Drawing.Size(523, 323);
      this.ResumeLayout(false);
    }
  }
}
