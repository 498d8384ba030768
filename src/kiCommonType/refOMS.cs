/*
 * Shows OMS points in a twelve-column list view and routes each toolbar action. Add and Edit go
 * through the EditOMS dialog, Del removes the row through itOMSItem.Del, Refresh reloads from the
 * database, Import reads a delimited text file and Export passes the points to the map. The OMSNet
 * instance holds the shared point list and import errors, so OnRefCreate must run before any
 * event. Row cells come from itOMSItem.VItems or SetToListView, which decode status codes the same
 * way.
 */
using System;
using System.Windows.Forms;
using alvaVel;
using allCommonTypeObmen;
using aldeLia;

namespace kiCommonType
{
  /// <summary>
  /// Класс для работы со списком пунктов ОМС.
  /// </summary>
  public partial class refOMS : aldeLia.ZUDRefListView
  {
    #region Private members

    /// <summary>
    /// The three dialogs and the OMSNet instance are created once in OnRefCreate and reused for
    /// every action.
    /// </summary>
    private allImportOMSDlg dlgImportOMS;
    private allImportResultDlg dlgImportRes;
    private EditOMS dlgOMS;
    private OMSNet netOMS;

    #endregion

    #region Public members

    /// <summary>
    /// Конструктор класса.
    /// </summary>
    public refOMS()
    {
      InitializeComponent();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Переопределеный метод, осуществляет создание класса.
    /// </summary>
    protected override void OnRefCreate()
    {
      base.OnRefCreate();

      CreateColumns(new string[] { @"Название", @"Описание (название, тип и др.)", @"Координата X", 
						   @"Координата Y", @"Класс", @"Тип", @"Вид", @"СК",@"Состояние наружного знака",@"Состояние центра знака",@"Состояние марки",@"Дата обследования"},
						   new int[] { 100, 150, 100, 100, 50, 50,50,50,100,100,100,100 });
      RefreshActionText = @"Обновить список пунктов ОМС";
      tsbRefImport.ToolTipText = @"Импортировать пункты ОМС из текстовых описаний";
      tsbRefExport.Text = @"В карту";
      tsbRefExport.ToolTipText = @"Передать пункты ОМС в карту";
      // The Export button's state is taken from actMI.CheckMapInfo once, at creation, and is not
      // checked again later.
      tsbRefExport.Enabled = actMI.CheckMapInfo();

      AddActionText = @"Добавить пункт ОМС";
      EditActionText = @"Изменить пункт ОМС";
      DelActionText = @"Удалить пункт ОМС";

      dlgImportOMS = new allImportOMSDlg();
      dlgImportRes = new allImportResultDlg();
      netOMS = new OMSNet();
      dlgOMS = new EditOMS();
      EnableFunctions(true, true, true, true, true, true, false);
    }

    /// <summary>
    /// Переопределенный метод, вызывается при возникновении события в родительском классе. 
    /// Обрабатывает действия на основе выбора, вызывает необходимое устройство ввода или записывает действие по умолчанию.
    /// </summary>
    /// <param name="lvi"></param>
    /// <param name="action">Действие добавить, изменить, удалить, обновить, импортировать</param>
    protected override void OnRefEvent(ListViewItem lvi, ZUDRefActions action)
    {
      itOMSItem omsi;
      switch (action)
      {
        case ZUDRefActions.Add:
          {
            // Clearing OMS makes the dialog open blank. On OK, the item's VItems supply all twelve
            // cells in column order.
            dlgOMS.OMS = null;
            dlgOMS.Text = @"Добавление нового пункта ОМС";
            if (dlgOMS.ShowDialog() == DialogResult.OK)
              SetRow(-1, dlgOMS.OMS.VItems, dlgOMS.OMS);
            break;
          }
        case ZUDRefActions.Edit:
          {
            // Assumes the row's Tag holds an itOMSItem. That same object goes to the dialog and,
            // on OK, is written back into the row.
            omsi = (itOMSItem)lvi.Tag;
            dlgOMS.OMS = omsi;
            dlgOMS.Text = @"Изменение пункта ОМС";
            if (dlgOMS.ShowDialog() == DialogResult.OK)
              SetToListView(lvi, dlgOMS.OMS);
            break;
          }
        case ZUDRefActions.Del:
          {
            if (MessageBox.Show(@"Вы действительно хотите удалить пункт ОМС?", @"Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
              omsi = (itOMSItem)lvi.Tag;
              Cursor = Cursors.WaitCursor;
              if (omsi.Del())
                RemItem(lvi);
            }
            Cursor = Cursors.Default;
            break;
          }
        case ZUDRefActions.Refresh:
          { RefreshOMS(); break; }
        case ZUDRefActions.Import:
          { Import(); break; }
        case ZUDRefActions.Export:
          { Export(); break; }
      }
      base.OnRefEvent(lvi, action);
    }

    /// <summary>
    /// Заполняет информацию о пункте ОМС в предварительно созданную строку (List View Item).
    /// </summary>
    /// <param name="lvi"></param>
    /// <param name="oi">Пункт ОМС</param>
    public void SetToListView(ListViewItem lvi, itOMSItem oi)
    {
      if (lvi == null)
        throw new ArgumentNullException(@"lvi не должен быть null");
      if (lvi.SubItems.Count != 12)
        throw new ArgumentException(@"Число столбцов должно быть равно 6");
      lvi.SubItems[0].Text = oi.Num;
      lvi.SubItems[1].Text = oi.Descr;
      lvi.SubItems[2].Text = Convert.ToString(oi.X);
      lvi.SubItems[3].Text = Convert.ToString(oi.Y);
      lvi.SubItems[4].Text = oi.Class;
      lvi.SubItems[5].Text = oi.Type;
      lvi.SubItems[6].Text = oi.Vid;
      lvi.SubItems[7].Text = oi.SK;
      dictMeasureStatus _dictMs = new dictMeasureStatus();
      int _status = oi.TypeN;
      // Codes above 110 are read digit by digit: digits 0 to 2 select the three statuses, and
      // digits 3 to 8 give day, month and two-digit year, so the date branch needs nine digits.
      // For 123150324 the statuses use codes 1, 2 and 3, and the date is 15.03.2024. Codes up to
      // 110 show status code 1 three times and no date.
      if (_status > 110)
      {
        string _sts = _status.ToString();
        lvi.SubItems[8].Text = _dictMs.GetValueByCode(_sts[0].ToString());
        lvi.SubItems[9].Text = _dictMs.GetValueByCode(_sts[1].ToString());
        lvi.SubItems[10].Text = _dictMs.GetValueByCode(_sts[2].ToString());
        if (_sts.Length > 3)
        {
          lvi.SubItems[11].Text = Convert.ToDateTime(_sts[3].ToString() + _sts[4] + "." + _sts[5] + _sts[6] + ".20" + _sts[7] + _sts[8]).ToString(@"dd.MM.yyyy");
        }
        else
        {
          lvi.SubItems[11].Text = "";
        }
      }
      else
      {
        lvi.SubItems[8].Text = _dictMs.GetValueByCode("1"); 
        lvi.SubItems[9].Text = _dictMs.GetValueByCode("1");
        lvi.SubItems[10].Text = _dictMs.GetValueByCode("1");
        lvi.SubItems[11].Text = "";
      }
      
      lvi.Tag = oi;
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Обновляет список пунктов ОМС.
    /// </summary>
    private void RefreshOMS()
    {
      netOMS.ReadFromDB();
      FillList();
    }

    /// <summary>
    /// Заполняет список.
    /// </summary>
    private void FillList()
    {
      ClearAll();
      // BeginUpdate and EndUpdate batch the additions so the view repaints once rather than once
      // per row.
      RefView.BeginUpdate();
      foreach (itOMSItem oi in netOMS.OMSList)
        SetRow(-1, oi.VItems, oi);
      RefView.EndUpdate();
    }

    /// <summary>
    /// Осуществляет импорт пунктов с ОМС из текстового описания.
    /// </summary>
    private void Import()
    {
      if (dlgImportOMS.ShowDialog() != DialogResult.OK)
        return;
      // ReadFromFile appends to Errors, so it is reset here to keep only this run's messages and
      // to make the Length check below valid.
      netOMS.Errors = string.Empty;

      // When points are already listed, the user may wipe them, with No as the default button. If
      // they are kept, file lines whose number matches a listed point are skipped and reported as
      // errors.
      if (netOMS.OMSList.Count > 0)
        if (MessageBox.Show(@"Удалить ранее импортированые в базу пункты ОМС?", @"Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
            DialogResult.Yes)
        {
          if (!itOMSItem.DelAll(true, @"Невозможно удалить пункты ОМС"))
            return;
          netOMS.OMSList.Clear();
          ClearAll();
        }
      int noms = 0;
      Cursor = Cursors.WaitCursor;
      // Each accepted line is inserted into the database as it is read. The return value is
      // ignored. For a file of three lines where one has five fields, noms is 2 and Errors holds
      // one message.
      netOMS.ReadFromFile(dlgImportOMS.DescFile, dlgImportOMS.Div, out noms);
      dlgImportRes.Info = @"Считано из файла " + noms + @" пункта(ов) ОМС." + Environment.NewLine;
      if (netOMS.Errors.Length > 0)
        dlgImportRes.Info += @"При импортировании обнаружены следующие ошибки:" + Environment.NewLine + netOMS.Errors + Environment.NewLine + @"Рекомендуется устранить причины их возникновения и повторить процедуру импорта";
      else
        dlgImportRes.Info += @"При импортировании ошибок не обнаружено.";
      Cursor = Cursors.Default;
      FillList();
      dlgImportRes.ShowDialog();
    }

    /// <summary>
    /// Осуществляет экспорт пунктов ОМС в карту.
    /// </summary>
    private void Export()
    {
      if (
          MessageBox.Show(@"Существующие на карте пункты ОМС будут удалены. Продолжить экспорт?", @"Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
          DialogResult.Yes)
        return;
      Cursor = Cursors.WaitCursor;
      // Sends netOMS.OMSList, which only Refresh and Import fill, so points added through the
      // dialog reach the map only after the next refresh. Nothing is sent when no map wrapper
      // exists.
      netOMS.WriteToMap();
      Cursor = Cursors.Default;
    }
    #endregion
  }
}
