/*
 * Edits one point's attributes, or the shared attributes of several points at once, in a modal
 * dialog. It also keeps pending changes to the adjacent land plots that belong to the point. The
 * caller sets MultiPoint before the value setters, sets Object before anything that loads plots or
 * candidate points, fills the number dictionary with FillSourcePoints or FillObjectPoints, then
 * shows the form and reads values back through the same properties. Every edit reruns CheckData,
 * which enables Save and Add. In multi-point mode, differing values appear as empty fields with
 * bold labels. Plot edits wait in two queues until UpdateSmegZUList or UpdateSmegZUListAll writes
 * them under a known parent id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;
using xmlControl;
using kiCommonType;
using aldeLia;

namespace velriTo
{
    public partial class _frmEditPoints : Form
    {
        /// <summary>
        /// Sets the starting state. double.MinValue marks an absent height, -1 means no insert row,
        /// and error and both heights start enabled for number lookup.
        /// </summary>
        public _frmEditPoints()
        {
            InitializeComponent();
            _x = 0;
            _y = 0;
            _h1 = double.MinValue;
            _h2 = double.MinValue;
            _error = 0;
            _mp = false;
            _cherror = false;
            _ch1 = false;
            _ch2 = false;
            _berror = true;
            _bh1 = true;
            _bh2 = true;
            _objpoints = null;
            _rowadd = -1;
            dictSP = new Dictionary<string, geomPointItem>();
            // Must follow InitializeComponent, because it configures pgSmegZU and creates the
            // shared plot dialog and both plot queues.
            SetupSmegZU();
        }

        #region Локальные переменные

        /// <summary>
        /// Holds the last coordinates parsed by CheckData; Load and the X/Y setters copy them into
        /// the text boxes.
        /// </summary>
        private double _x;
        private double _y;
        private double _h1;
        private double _h2;
        /// <summary>
        /// _error, _h1 and _h2 hold the last parsed values, and double.MinValue means no value;
        /// Load also shows an error of 0 as empty.
        /// </summary>
        private double _error;
        /// <summary>
        /// Error value captured in Load; a typed number that is not in dictSP restores tbError to
        /// this value.
        /// </summary>
        private double _errorsrc;
        /// <summary>
        /// When true, the property setters compare each incoming value with the stored one and mark
        /// fields as mixed, and Load locks number and coordinates.
        /// </summary>
        private bool _mp;
        private geomPointStatus _mps; // точка является новой
        /// <summary>
        /// When true, typing a number found in dictSP copies that point's attributes into the form.
        /// </summary>
        private bool _autoinsert;
        /// <summary>
        /// These flags decide whether a number lookup writes the error and height boxes; without
        /// _berror a missed lookup also leaves the IsNotDeff flag untouched.
        /// </summary>
        private bool _berror;
        private bool _bh1, _bh2;

        /// <summary>
        /// In single-point mode, _cherror records whether the Error setter got a value different
        /// from the one stored before; Load needs it to enable Save.
        /// </summary>
        private bool _cherror, _ch1, _ch2;

        // точки
        private Dictionary<string, geomPointItem> dictSP; // Исходные точки
        /// <summary>
        /// Stays -1 until RowAdd sets it; btnAdd_Click passes it unchanged to SaveAddPoint.
        /// </summary>
        private int _rowadd; // строка ObjectPoins для добавления
        /// <summary>
        /// When set before Load, the Add button is shown and becomes the Enter-key target, and each
        /// Add hands the entered point to this table.
        /// </summary>
        private _ctrlObjectPoints _objpoints;

        // связанные объекты
        private _frmEditSmegZu dlgEditSmegZu; // Диалог редактирования смежных земельных участков
        /// <summary>
        /// Object setter, FillIsxPoint, FillSmegZU and the coordinate prefill all read it, so it
        /// must be set before they run.
        /// </summary>
        private ALLObjectInfoItem _curObject; // Объект
        /// <summary>
        /// A plot in this list is deleted on update; deleting a plot that is still in
        /// listSmegZUAddEdit only drops it from that queue instead.
        /// </summary>
        private List<ALLSmegZUInfoItem> listSmegZUDel; // Список смежных земельных участков для удаления
        private List<ALLSmegZUInfoItem> listSmegZUAddEdit; // Список смежных земельных участков для добавления/обновления
        // начальные данные
        private geomPointItem _curPoint; // Начальная точка
        /// <summary>
        /// Candidate points for refinement, keyed by point id, each with six display columns.
        /// FillIsxPoint rebuilds it; SelectIsxPoint, UtPointId and the picker read it, so it must
        /// exist before they run.
        /// </summary>
        private recArray _recIsx;
        /// <summary>
        /// metodcode and zacrepcode hold the codes behind the names shown in tbMetod and tbKind; an
        /// empty string means none is chosen.
        /// </summary>
        private string metodcode;
        private string zacrepcode;

        #endregion

        #region События формы

        /// <summary>
        /// In multi-point mode number and coordinates are blanked and disabled, since one value
        /// cannot apply to several points. Otherwise each box shows its stored value, with
        /// double.MinValue, and an error of 0, shown as empty.
        /// </summary>
        private void EditPointsDlg_Load(object sender, EventArgs e)
        {
            if (_mp)
            {
                tbNum.Text = tbX.Text = tbY.Text = string.Empty;
                tbNum.Enabled = tbX.Enabled = tbY.Enabled = false;
            }
            else
            {
                if (_x == double.MinValue) tbX.Text = string.Empty;
                else tbX.Text = _x.ToString();
                if (_y == double.MinValue) tbY.Text = string.Empty;
                else tbY.Text = _y.ToString();
                if (_error == double.MinValue || _error == 0) tbError.Text = string.Empty;
                else tbError.Text = _error.ToString();
                if (_h1 == double.MinValue) tbH1.Text = string.Empty;
                else tbH1.Text = _h1.ToString();
                if (_h2 == double.MinValue) tbH2.Text = string.Empty;
                else tbH2.Text = _h2.ToString();
                tbNum.Enabled = tbX.Enabled = tbY.Enabled = true;
            }

            // With a points table, Add is visible and Enter triggers it, so points can be entered
            // one after another; without one, Enter means Save.
            if (_objpoints != null)
            {
                btnAdd.Visible = true;
                AcceptButton = btnAdd;
            }
            else
            {
                btnAdd.Visible = false;
                AcceptButton = btnOk;
            }
            // Kept so that a number lookup miss can put back the error the dialog opened with.
            _errorsrc = _error;
            CheckData();

            // Setup
            tbNum.Select();
            tbNum.SelectAll();
            // Overrides the Save state CheckData just set. Save starts enabled only when the Error
            // setter changed the value, the form is not in multi-point mode and a current point
            // exists.
            btnOk.Enabled = _cherror & !_mp & _curPoint != null; 
        }

        private void tbNum_ModifiedChanged(object sender, EventArgs e)
        {
            // Clearing Modified at once lets the next keystroke raise ModifiedChanged again, so
            // the lookup below repeats for every edit, not only the first.
            tbNum.Modified = false;
            if (_autoinsert)
            {
                // Only non-deleted points are copied. "0.##" keeps up to two decimals, so 12.3456
                // shows as "12.35" and 7 as "7".
                if (dictSP.ContainsKey(tbNum.Text))
                {
                    geomPointItem source = dictSP[tbNum.Text];
                    if (source != null)
                        if (!source.pntIsDel)
                        {
                            tbX.Text = source.pntX.ToString("0.##");
                            tbY.Text = source.pntY.ToString("0.##");
                            if (_berror) tbError.Text = source.pntError.ToString("0.##");
                            if (_bh1)
                            {
                                // A missing height (double.MinValue) shows as "0", not as an empty
                                // box.
                                if (source.pntHDown != double.MinValue) tbH1.Text = source.pntHDown.ToString("0.##");
                                else tbH1.Text = "0";
                            }
                            if (_bh2)
                            {

                                if (source.pntHUp != double.MinValue) tbH2.Text = source.pntHUp.ToString("0.##");
                                else tbH2.Text = "0";
                            }
                            // Names come from the code dictionaries for display, while the raw
                            // codes go to zacrepcode and metodcode for the Kind and Method
                            // getters.
                            tbKind.Text = new dictZacrepCode().GetValueByCode(source.pntKind);
                            zacrepcode = source.pntKind;
                            tbMetod.Text = new dictGeopointOpredCode().GetValueByCode(source.pntMethod);
                            metodcode = source.pntMethod;
                            cbIsDel.Checked = source.pntIsDel;
                            tbFormula1.Text = source.pntFormula; 
                            // Marks the point as already existing; the PointStatus setter then
                            // hides the "н" marker and the refinement picker.
                            PointStatus |= geomPointStatus.IsNotDeff;
                            _curPoint = source;
                            // true queues every adjacent plot of the found point for saving and
                            // shows them; the candidate list is rebuilt for the new current point.
                            FillSmegZU(true);
                            FillIsxPoint();
                        }
                }
                else
                {
                    // Unknown number: coordinates clear, the error goes back to the value from
                    // Load, heights go back to the stored values or "0", and with _berror the
                    // point is marked new again.
                    tbX.Text = string.Empty;
                    tbY.Text = string.Empty;
                    if (_berror)
                    {
                        tbError.Text = _errorsrc.ToString("0.##");
                        PointStatus &= ~geomPointStatus.IsNotDeff;
                    }
                    else tbError.Text = string.Empty;
                    if (_bh1)
                    {
                        if (_h1 != double.MinValue) tbH1.Text = _h1.ToString("0.##");
                        else tbH1.Text = "0";
                    }
                    else tbH1.Text = string.Empty;
                    if (_bh2)
                    {
                        if (_h2 != double.MinValue) tbH2.Text = _h2.ToString("0.##");
                        else tbH2.Text = "0";
                    }
                    else tbH2.Text = string.Empty;
                    tbKind.Text = string.Empty;
                    zacrepcode = string.Empty;
                    tbMetod.Text = string.Empty;
                    metodcode = string.Empty;
                    cbIsDel.Checked = false;
                    tbFormula1.Text = string.Empty;
                    cbUtPointIsx.ucTextValue = string.Empty;
                    cbUtPointIsx.ucValue = -1;
                    // With no current point, FillSmegZU(false) only empties the grid and both
                    // queues.
                    _curPoint = null;
                    FillSmegZU(false);
                    FillIsxPoint();
                }
            }
            CheckData();
        }

        private void tbNum_Enter(object sender, EventArgs e)
        {
            tbNum.SelectAll();
        }

        /// <summary>
        /// Handles both X and Y. A user edit revalidates, and when the error box is in use it
        /// clears IsNotDeff, so an edited point shows the "н" marker as new.
        /// </summary>
        private void tbNotNull_ModifiedChanged(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;
            if (t.Modified)
            {
                CheckData();
                t.Modified = false;
                if (_berror)
                    PointStatus &= ~geomPointStatus.IsNotDeff;
            }
        }

        /// <summary>
        /// A typed error removes the mixed mark, so the Error getter returns the parsed text
        /// instead of double.MinValue.
        /// </summary>
        private void tbError_ModifiedChanged(object sender, EventArgs e)
        {
            if (tbError.Modified)
            {
                ResetIndet((Control)sender);
                CheckData();
                tbError.Modified = false;
            }
        }

        /// <summary>
        /// Shared by the formula box (ModifiedChanged and TextChanged) and the IsDel checkbox
        /// click: any change there drops the mixed mark before revalidation.
        /// </summary>
        private void tbMulti_Modified(object sender, EventArgs e)
        {
            ResetIndet((Control)sender);
            CheckData();
        }

        #endregion

        #region Проверка ввода данных
        /// <summary>
        /// ANDs the Usefunc checks and writes the parsed numbers into _x, _y, _error, _h1 and _h2.
        /// The combined result enables Save and Add together.
        /// </summary>
        private void CheckData()
        {
            bool ok = true;
            if (_mp)
            {
                // Number and coordinates are disabled in multi-point mode, so they are not checked
                // and their labels return to the normal colour.
                lbNum.ForeColor = lbX.ForeColor = lbY.ForeColor = lbError.ForeColor = SystemColors.ControlText;
            }
            else
            {
                int out_int;

                ok &= Usefunc.CheckInt(tbNum, lbNum, out out_int);
                ok &= Usefunc.CheckNumber(tbX, lbX, out _x);
                ok &= Usefunc.CheckNumber(tbY, lbY, out _y);
            }
            // Error and heights are optional: an empty box passes and leaves the previously parsed
            // field value as it was.
            if (tbError.Text.Length>0)
                ok &= Usefunc.CheckNumber(tbError, lbError, out _error);

            if (tbH1.Text.Length > 0)
                ok &= Usefunc.CheckNumber(tbH1, lbH1, out _h1);

            if (tbH2.Text.Length > 0)
                ok &= Usefunc.CheckNumber(tbH2, lbH2, out _h2);

            btnOk.Enabled = btnAdd.Enabled = ok;
        }
        #endregion

        #region Выделение жирным шрифтом как индикатор различия значений
        /// <summary>
        /// Marks a field as mixed by storing its bolded label in Tag. A non-null Tag is what the
        /// getters test, and a second call on a marked field does nothing.
        /// </summary>
        private void SetIndet(Control c, Control l)
        {
            if (c.Tag == null)
            {
                l.Font = new Font(l.Font,
                                   FontStyle.Bold);
                c.Tag = l;
            }
        }
        /// <summary>
        /// Restores the label's regular font through the label kept in Tag and clears the mark; it
        /// does nothing on an unmarked field. For cbIsDel the label is the checkbox itself.
        /// </summary>
        private void ResetIndet(Control c)
        {
            if (c.Tag != null)
            {
                Control c1 = (Control)c.Tag;
                c1.Font =
                    new Font(c1.Font,
                             FontStyle.Regular);
                c.Tag = null;
            }
        }
        #endregion

        #region ucTextSpr

        private void SelectIsxPoint(geomPointItem curPoint)
        {
            // Only runs when no candidate is chosen yet (ucValue -1) and a current point exists.
            if (cbUtPointIsx.ucValue == -1)
            {
                if (_curPoint != null)
                {
                    // The match needs an equal number and exactly equal X and Y; the first match
                    // wins and the scan stops.
                    for (int i = 0; i < _recIsx.Records.Count; i++)
                        if (((ALLIsxPointItem) _recIsx.Records[i].Tag).NamePoint == curPoint.pntNum &&
                            ((ALLIsxPointItem) _recIsx.Records[i].Tag).X == curPoint.pntX &&
                            ((ALLIsxPointItem) _recIsx.Records[i].Tag).Y == curPoint.pntY)
                        {
                            cbUtPointIsx.ucTextValue = ((ALLIsxPointItem) _recIsx.Records[i].Tag).ToString();
                            cbUtPointIsx.ucValue = ((ALLIsxPointItem) _recIsx.Records[i].Tag).IdPoint;
                            break;
                        }
                }
            }
        }
        #endregion

        #region Добавление точки
        /// <summary>
        /// Hands the row index and current status to the points table. Only number and coordinates
        /// are cleared, so error, heights, kind, method and formula carry over to the next point.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (_objpoints != null)
            {
                _objpoints.SaveAddPoint(_rowadd, _mps);
                tbNum.Clear();
                tbX.Clear();
                tbY.Clear();
                CheckData();
                tbNum.Select();
            }
        }
        #endregion

        #region Внешние данные

        #region Характерные точки исходного файла
        /// <summary>
        /// Rebuilds dictSP keyed by point number, skipping deleted points. The first non-deleted
        /// point with a given number wins, and a null result leaves the dictionary empty.
        /// </summary>
        public void FillSourcePoints(ALLFileInfoItem fii, bool closecon)
        {
            dictSP.Clear();
            geomPointItem[] array_mp = ALLFileInfoItem.GetSourcePoints(fii.Id, closecon, ":");
            if (array_mp == null) return;
            foreach (geomPointItem mp in array_mp)
            {
                if (!dictSP.ContainsKey(mp.pntNum))
                {
                    if (!mp.pntIsDel)
                        dictSP[mp.pntNum] = mp;
                }
            }
        }

        /// <summary>
        /// Keeps deleted points too, and the first occurrence of a number wins even if deleted; the
        /// number lookup then ignores it because it checks pntIsDel.
        /// </summary>
        public void FillObjectPoints(geomPointItem[] arrMP)
        {
            dictSP.Clear();
            if (arrMP == null) return;
            foreach (geomPointItem mp in arrMP)
            {
                if (!dictSP.ContainsKey(mp.pntNum))
                    dictSP[mp.pntNum] = mp;
            }
        }
        #endregion

        #endregion

        #region Свойства

        #region Использование свойств формы
        /// <summary>
        /// Отображение признака прекращения существования
        /// </summary>
        public bool EnableIsDel
        {
            set { cbIsDel.Visible = value; }
            get { return cbIsDel.Visible; }
        }
        #endregion

        /// <summary>
        /// Номер точки
        /// </summary>
        public string Num
        {
            set { tbNum.Text = value; }
            get { return tbNum.Text; }
        }
        /// <summary>
        /// Координата X
        /// </summary>
        public double X
        {
            // Shows the value with plain ToString, so unlike the lookup's "0.##" format 1.23456
            // keeps all its digits.
            set
            {
                _x = value;
                tbX.Text = _x.ToString();
            }
            get { return _x; }
        }

        /// <summary>
        /// Координата Y
        /// </summary>
        public double Y
        {
            set
            {
                _y = value;
                tbY.Text = _y.ToString();
            }
            get { return _y; }
        }

        /// <summary>
        /// Отображение радиуса
        /// </summary>
        public bool RadiusVisible
        {
            set
            {
                ucRadius.Visible = value;
            }
            get { return ucRadius.Visible; }
        }

        public double Radius
        {
            set
            {
                // Passes straight through to ucRadius; the designer starts it at double.MinValue.
                ucRadius.ucDoubleValue = value;
            }
            get { return ucRadius.ucDoubleValue; }
        }


        /// <summary>
        /// Погрешность
        /// </summary>
        public double Error
        {
            // In multi-point mode the caller sets this once per point. Each value is compared with
            // _error, which holds the constructor default or the last value. A difference marks
            // the field mixed and empties it, while an equal value is displayed. In single-point
            // mode only the change flag and _error are updated.
            set
            {
                if (_mp)
                {
                    if (_error != value)
                    {
                        SetIndet(tbError, lbError);
                        tbError.Text = string.Empty;
                        _error = double.MinValue;
                    }
                    else
                    {
                        tbError.Text = value.ToString("0.##");
                    }
                }
                else
                {
                    _cherror = _error != value;
                    _error = value;

                }
                 
            }
            // Returns double.MinValue when marked mixed; otherwise TryParse leaves 0 on failure,
            // so both "" and "abc" return 0.
            get {
                if (tbError.Tag != null) return double.MinValue;
                else
                {
                    double dh;
                    double.TryParse(tbError.Text, out dh);
                    return dh;
                }
            }
        }
        /// <summary>
        /// Высота
        /// </summary>
        public double H2
        {
            // Same compare-and-mark scheme as Error; an equal value of double.MinValue shows as an
            // empty box.
            set
            {
                if (_mp)
                {
                    if (_h2 != value)
                    {
                        SetIndet(tbH2, lbH2);
                        tbH2.Text = string.Empty;
                        _h2 = double.MinValue;
                    }
                    else
                    {
                        if (value!=double.MinValue) tbH2.Text = value.ToString("0.##");
                        else tbH2.Text = string.Empty;
                    }
                }
                else
                {
                    _ch2 = _h2 != value;
                    _h2 = value;

                }

            }
            get
            {
                // Reads the text box, not _h2, so the result is whatever the user left there.
                if (tbH2.Tag != null) return double.MinValue;
                else
                {
                    double dh;
                    double.TryParse(tbH2.Text, out dh);
                    return dh;
                }
            }
        }
        /// <summary>
        /// Высота
        /// </summary>
        public double H1
        {
            // Same compare-and-mark scheme as H2, applied to the lower height box.
            set
            {
                if (_mp)
                {
                    if (_h1 != value)
                    {
                        SetIndet(tbH1, lbH1);
                        tbH1.Text = string.Empty;
                        _h1 = double.MinValue;
                    }
                    else
                    {
                        if (value != double.MinValue) tbH1.Text = value.ToString("0.##");
                        else tbH1.Text = string.Empty;
                    }
                }
                else
                {
                    _ch1 = _h1 != value;
                    _h1 = value;

                }

            }
            get
            {
                if (tbH1.Tag != null) return double.MinValue;
                else
                {
                    double dh;
                    double.TryParse(tbH1.Text, out dh);
                    return dh;
                }
            }
        }
        /// <summary>
        /// Признак удаленности объекта
        /// </summary>
        public bool? IsDel
        {
            set
            {
                if (_mp)
                {
                    // value is bool?, so a null value also counts as different and marks the
                    // checkbox mixed.
                    if (cbIsDel.Checked != value)
                    {
                        SetIndet(cbIsDel, cbIsDel);
                        cbIsDel.Checked = false;
                    }
                }
                else
                {
                    // In single-point mode null is treated as unchecked.
                    cbIsDel.Checked = value.GetValueOrDefault();
                }
            }
            get
            {
                // null means mixed, while true or false is the shown state.
                if (cbIsDel.Tag != null) return null;
                else return cbIsDel.Checked;
            }
        }
        /// <summary>
        /// Метод определения
        /// </summary>
        public string Method
        {
            set
            {
                if (_mp)
                {
                    // A differing code clears both name and code and marks the field; an equal
                    // code leaves the field as it was.
                    if (metodcode != value)
                    {
                        tbMetod.Text = string.Empty;
                        metodcode = string.Empty;
                        SetIndet(tbMetod, lbMethod);
                    }
                }
                else
                {
                    tbMetod.Text = new dictGeopointOpredCode().GetValueByCode(value);
                    metodcode = value;
                }
            }
            get
            {
                // null means mixed, while an empty string means explicitly cleared.
                if (tbMetod.Tag != null) return null;
                else return metodcode;
            }
        }
        /// <summary>
        /// Формула
        /// </summary>
        public string Formula
        {
            set
            {
                if (_mp)
                {
                    // Compared with the text currently in the box, not with a stored field.
                    if (tbFormula1.Text != value)
                    {
                        tbFormula1.Text = string.Empty;
                        SetIndet(tbFormula1, lbFormula);
                    }
                }
                else
                {
                    tbFormula1.Text = value;
                }
            }
            get
            {
                if (tbFormula1.Tag != null) return null;
                else return tbFormula1.Text;
            }
        }
        /// <summary>
        /// Уточненная точка
        /// </summary>
        public long UtPointId
        {
            set
            {
                // Searches _recIsx by id, so FillIsxPoint must run first. An id not in the list
                // leaves the picker empty, and -1 clears it.
                if (value != -1)
                {
                    cbUtPointIsx.ucTextValue = string.Empty;
                    cbUtPointIsx.ucValue = -1;
                    for (int i = 0; i < _recIsx.Records.Count; i++)
                        if (((ALLIsxPointItem) _recIsx.Records[i].Tag).IdPoint == value)
                        {
                            cbUtPointIsx.ucTextValue = ((ALLIsxPointItem) _recIsx.Records[i].Tag).ToString();
                            cbUtPointIsx.ucValue = ((ALLIsxPointItem) _recIsx.Records[i].Tag).IdPoint;
                            break;
                        }

                }
                else
                {
                    cbUtPointIsx.ucTextValue = string.Empty;
                    cbUtPointIsx.ucValue = -1;
                }
            }
            get
            {
                // Any negative value is normalised, so -5 comes back as -1.
                long val = cbUtPointIsx.ucValue;
                if (val < 0) val = -1;
                return val;
            }
        }
        /// <summary>
        /// Вид закрепления
        /// </summary>
        public string Kind
        {
            set
            {
                // Same scheme as Method, applied to zacrepcode and tbKind.
                if (_mp)
                {
                    if (zacrepcode != value)
                    {
                        tbKind.Text = string.Empty;
                        zacrepcode = string.Empty;
                        SetIndet(tbKind, lbKind);
                    }
                }
                else
                {
                    tbKind.Text = new dictZacrepCode().GetValueByCode(value);
                    zacrepcode = value;
                }
            }
            get 
            {
                if (tbKind.Tag != null) return null;
                else return zacrepcode;
            }
        }
        /// <summary>
        /// Редактирование для множества точек
        /// </summary>
        public bool MultiPoint
        {
            set
            {
                // Must be set before the value setters, since they branch on _mp.
                _mp = value;
                // Switching the mode off clears every mixed mark.
                if (!_mp)
                {
                    ResetIndet(tbMetod);
                    ResetIndet(tbKind);
                    ResetIndet(cbIsDel);
                    ResetIndet(tbError);
                    ResetIndet(tbH1);
                    ResetIndet(tbH2);
                    ResetIndet(tbFormula1);
                }
                cbUtPointIsx.Visible = cbUtPointIsx.Visible && !_mp; // уточнение не возможно у множества
                // Switching on hides the refinement picker and radius. Switching off does not show
                // them again, because the expression keeps their current visibility.
                ucRadius.Visible = ucRadius.Visible && !_mp;
            }
            get
            {
                return _mp;
            }
        }
        /// <summary>
        /// Статус точки
        /// </summary>
        public geomPointStatus PointStatus
        {
            set
            {
                _mps = value;
                // For an existing point the "н" marker and refinement picker are hidden and tbNum
                // takes X's position and width.
                if ((_mps & geomPointStatus.IsNotDeff) == geomPointStatus.IsNotDeff)
                {
                    lbNew.Visible = false;
                    cbUtPointIsx.Visible = false;
                    tbNum.Left = tbX.Left;
                    tbNum.Width = tbX.Width;

                }
                else
                {
                    // When the current point is itself existing but is now being marked new, the
                    // candidate matching it is preselected.
                    if (Point!=null)
                        if ((Point.pntStatus & geomPointStatus.IsNotDeff) == geomPointStatus.IsNotDeff)
                           SelectIsxPoint(_curPoint);
                    lbNew.Visible = true;
                    cbUtPointIsx.Visible = true;
                    lbNew.Text = "н";
                    tbNum.Left = lbNew.Right + 4;
                    // tbNum narrows to make room for the marker: with tbX 129 wide and a 12-pixel
                    // marker, tbNum becomes 129 - 12 - 4 = 113.
                    tbNum.Width = tbX.Width - lbNew.Width - 4;
                }
            }
            get
            {
                return _mps;
            }
        }

        /// <summary>
        /// Автоматическое добавление атрибутов по номеру
        /// </summary>
        public bool AutoInsert
        {
            // Turns on the number lookup in tbNum_ModifiedChanged.
            set
            {
                _autoinsert = value;
            }
            get
            {
                return _autoinsert;
            }
        }

        /// <summary>
        /// Отображение погрешности
        /// </summary>
        public bool ErrorEnable
        {
            // Only decides whether a lookup writes tbError; nothing here changes the box's
            // visibility.
            get { return _berror; }
            set
            {
                _berror = value;
            }
        }

        /// <summary>
        /// Отображение высоты1
        /// </summary>
        public bool H1Enable
        {
            // Only decides whether a lookup writes tbH1.
            get { return _bh1; }
            set
            {
                _bh1 = value;
            }
        }

        /// <summary>
        /// Отображение высоты2
        /// </summary>
        public bool H2Enable
        {
            // Only decides whether a lookup writes tbH2.
            get { return _bh2; }
            set
            {
                _bh2 = value;
            }
        }

        /// <summary>
        /// Таблица точек
        /// </summary>
        public _ctrlObjectPoints ObjPoints
        {
            get { return _objpoints; }
            // Must be set before the form loads, because Load decides from it whether Add is
            // shown.
            set { _objpoints = value; }
        }

        /// <summary>
        /// Текущая точка
        /// </summary>
        public geomPointItem Point
        {
            get { return _curPoint; }
            // Setting it does not refresh the fields or plots; FillSmegZU and SelectIsxPoint read
            // it later.
            set { _curPoint = value; }
        }

        /// <summary>
        /// Объект, которому принадлежит точка
        /// </summary>
        public ALLObjectInfoItem Object
        {
            get { return _curObject; }
            set
            {
                // Reads value.FileParent, so neither may be null. The plot grid is shown only for
                // Builder files when the object has no File of its own.
                _curObject = value;
                pgSmegZU.Visible = _curObject.FileParent.flType == ALLFileType.Builder &&
                                   _curObject.File == null;
            }
        }

        /// <summary>
        /// Место добавления точки в ObjectsPoins - используется в случае добавления новой точки
        /// </summary>
        public int RowAdd
        {
            // Used only by btnAdd_Click.
            set { _rowadd = value; }
            get { return _rowadd; }
        }
        #endregion

        private void btAddFormula_Click(object sender, EventArgs e)
        {
            // Uses the shared formula dialog and sets its title each time. On OK the formula is
            // replaced, the mixed mark is dropped and Modified is reset.
            RegDialogs.SelFormulaName.Text = "Выбор формулы";
            if (RegDialogs.SelFormulaName.ShowDialog() == DialogResult.OK)
            {
                tbFormula1.Text = RegDialogs.SelFormulaName.FormulaText;
                ResetIndet(tbFormula1);
                CheckData();
                tbFormula1.Modified = false;
            }
        }

        private void btnDelFormula_Click(object sender, EventArgs e)
        {
            // An empty formula is a real value, so the mixed mark is cleared as well.
            tbFormula1.Text = string.Empty;
            ResetIndet(tbFormula1);
            CheckData();
            tbFormula1.Modified = false;

        }




        private void tbFormula_ModifiedChanged(object sender, EventArgs e)
        {

        }

        #region Работа со списком смежных земельных участков
        /// <summary>
        /// Настройка формы для работы со смежными земельными участками
        /// </summary>
        private void SetupSmegZU()
        {
            this.listSmegZUAddEdit = new List<ALLSmegZUInfoItem>();
            this.listSmegZUDel = new List<ALLSmegZUInfoItem>();
            this.dlgEditSmegZu = new _frmEditSmegZu();
            // Sets the minimum to the current height (146 from the designer), so the docked grid
            // cannot shrink below it.
            this.pgSmegZU.MinimumSize = new Size(0, pgSmegZU.Height);
            // The column order matches the array built by GetSmegZUVisProp; the widths are passed
            // to SetupHeader as given.
            this.pgSmegZU.SetupHeader(new[] { "Кадастровый номер", "Правообладатель", "Возражение", "Возражение снято" }
                                    , new[] { 120, -100, 100, 120 }, -1
                                    , true);
            this.pgSmegZU.EnableFunctions(true, false);
            // Replaces the designer's MultiSelect true with single selection.
            this.pgSmegZU.MultiSelect = false;
        }

        /// <summary>
        /// Обработчик событий панели "Данные о смежных земельных участках"
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Параметры события</param>
        private void pgFileSredIzm_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            // Each grid row carries its plot as the tag, so edit and delete events get the same
            // object back.
            ALLSmegZUInfoItem smeg = (ALLSmegZUInfoItem)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.AddElement:
                    // The one dialog instance is reused. CurrentID is int.MinValue when there is
                    // no current point, and smeg is nulled so the dialog does not show the last
                    // plot.
                    this.dlgEditSmegZu.typeObject= ALLSmegZUParentType.ObjectPoint;
                    this.dlgEditSmegZu.Object = this._curObject;
                    this.dlgEditSmegZu.CurrentID = _curPoint!=null ? (int)_curPoint.Id  : int.MinValue;
                    dlgEditSmegZu.smeg = null;
                    if (this.dlgEditSmegZu.ShowDialog() == DialogResult.OK)
                    {
                        this.listSmegZUAddEdit.Add(this.dlgEditSmegZu.smeg);
                        // The new plot is queued for saving and shown, with its right type and
                        // document in the tooltip.
                        int rowAdd = pgSmegZU.AddRow(-1, this.GetSmegZUVisProp(dlgEditSmegZu.smeg), this.dlgEditSmegZu.smeg);
                        pgSmegZU.SetToolTip(rowAdd, "Вид права: " + dlgEditSmegZu.smeg.smegRigth + Environment.NewLine + "Документ: " + dlgEditSmegZu.smeg.dopDocument);
                        this.CheckData();
                    }
                    break;
                case ZUDPropActions.EditElement:
                    this.dlgEditSmegZu.typeObject = ALLSmegZUParentType.ObjectPoint;
                    this.dlgEditSmegZu.Object = this._curObject;
                    this.dlgEditSmegZu.smeg = smeg;
                    if (this.dlgEditSmegZu.ShowDialog() == DialogResult.OK)
                    {
                        // A plot is queued only if it is not already in the save list.
                        if (!this.listSmegZUAddEdit.Contains(smeg))
                            this.listSmegZUAddEdit.Add(dlgEditSmegZu.smeg);
                        pgSmegZU.UpdateRow(e.Row, this.GetSmegZUVisProp(dlgEditSmegZu.smeg));
                        pgSmegZU.SetToolTip(e.Row, "Вид права: " + dlgEditSmegZu.smeg.smegRigth + Environment.NewLine + "Документ: " + dlgEditSmegZu.smeg.dopDocument);
                        this.CheckData();
                    }
                    break;
                case ZUDPropActions.DelElement:
                    if (MessageBox.Show("Вы действительно хотите смежный участок" + smeg.smegKn + "?",
                                      "Выбор",
                                      MessageBoxButtons.YesNo,
                                      MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // A queued plot is only dropped from the save queue; any other plot is
                        // scheduled for deletion.
                        if (this.listSmegZUAddEdit.Contains(smeg))
                            this.listSmegZUAddEdit.Remove(smeg);
                        else
                            this.listSmegZUDel.Add(smeg);
                        pgSmegZU.RemRow(e.Row);
                        this.CheckData();
                    }
                    break;
            }

        }

        /// <summary>
        /// Отображение смежного земельного участка
        /// </summary>
        /// <param name="eii">Смежный земельный участок</param>
        /// <returns>Список отображаемых полей</returns>
        public object[] GetSmegZUVisProp(ALLSmegZUInfoItem eii)
        {
            // Returns the values in header order. The date column shows the date only when it is
            // later than 1 Jan 1901, otherwise it stays empty.
            return new object[] { eii.smegKn, eii.dopOwner, eii.Vozr, (eii.Date > Convert.ToDateTime("01.01.1901") ? eii.Date.Date.ToShortDateString() : String.Empty) };
        }

        /// <summary>
        /// Обновление списка смежных земельных участков
        /// </summary>
        /// <param name="_id">ID родительской записи</param>
        /// <param name="_new">Новая родительская запись</param>
        public void UpdateSmegZUList(int _id, bool _new)
        {
            // Записи на удаление
            while (this.listSmegZUDel.Count > 0)
            {
                // Each plot is stamped with the parent id before it is written. If a deletion
                // fails, deleting stops and the failed plot stays queued, but saving still runs.
                this.listSmegZUDel[0].smegIdParent = _id;
                if (this.listSmegZUDel[0].Del())
                    this.listSmegZUDel.RemoveAt(0);
                else
                {
                    break;
                }
            }

            // Записи на добавление или обновление
            while (this.listSmegZUAddEdit.Count > 0)
            {
                this.listSmegZUAddEdit[0].smegIdParent = _id;
                // Saved plots leave the queue from the front; a failed save returns at once, so a
                // later call retries only the unfinished plots.
                if (this.listSmegZUAddEdit[0].Save(_new)) this.listSmegZUAddEdit.RemoveAt(0);
                else return;
            }
        }

        /// <summary>
        /// Обновление списка смежных земельных участков c удаление
        /// </summary>
        /// <param name="_id">ID родительской записи</param>
        /// <param name="_new">Новая родительская запись</param>
        /// <param name="_delold">Удалить старые</param>
        public void UpdateSmegZUListAll(int _id, bool _new, bool _delold)
        {
            // Can first delete every plot of the parent point.
            if (_delold)
                ALLSmegZUInfoItem.DelAllSmegZU(_id, ALLSmegZUParentType.ObjectPoint);

            // Runs over copies of both queues and ignores each result. The queues are not emptied,
            // so a second call writes the same plots again.
            if (listSmegZUDel.Count > 0)
                foreach (ALLSmegZUInfoItem x in listSmegZUDel.ToArray())
                {
                    x.smegIdParent = _id;
                    x.Del();

                }

            if (listSmegZUAddEdit.Count > 0)
                foreach (ALLSmegZUInfoItem x in listSmegZUAddEdit.ToArray())
                {
                    x.smegIdParent = _id;
                    x.Save(_new);
                }

        }


        /// <summary>
        /// Заполнение смежных земельных участков
        /// </summary>
        /// <param name="_addAll">Добавить все записи</param>
        public void FillSmegZU(bool _addAll)
        {
            // Resets both queues and the grid, then loads the current point's plots from Object's
            // parent file, so Object must be set. With _addAll every loaded plot is also queued
            // for saving.
            this.pgSmegZU.ClearProp();
            this.listSmegZUAddEdit = new List<ALLSmegZUInfoItem>();
            this.listSmegZUDel = new List<ALLSmegZUInfoItem>();
            if (this._curPoint != null)
            {
                ALLSmegZUInfoItem[] speii = ALLSmegZUInfoItem.GetList(Object.FileParent, _curPoint.Id, ALLSmegZUParentType.ObjectPoint);
                if (speii != null)
                    foreach (ALLSmegZUInfoItem eii in speii)
                    {
                        if (_addAll)
                        {
                            listSmegZUAddEdit.Add(eii);
                        }
                        int rowAdd = pgSmegZU.AddRow(-1, this.GetSmegZUVisProp(eii), eii);
                        pgSmegZU.SetToolTip(rowAdd, "Вид права: " + eii.smegRigth + Environment.NewLine + "Документ: " + eii.dopDocument);
                    }

            }
        }

        /// <summary>
        /// Очищение смежных земельных участков
        /// </summary>
        public void ClearSmegZU()
        {
            // Empties the grid and both queues without touching the database.
            this.pgSmegZU.ClearProp();
            this.listSmegZUAddEdit = new List<ALLSmegZUInfoItem>();
            this.listSmegZUDel = new List<ALLSmegZUInfoItem>();
        }

        /// <summary>
        /// Количество смежных земельных участков
        /// </summary>
        /// <returns>Количество</returns>
        public int CountSmegZU()
        {
            // Counts queued adds and edits, not grid rows: after FillSmegZU(false) shows three
            // plots, this returns 0.
            return this.listSmegZUAddEdit.Count;
        }

        #endregion

        #region Список связанных объектов
        /// <summary>
        /// Builds the candidate list for refinement. Data comes from FileParent, or File when there
        /// is none.
        /// </summary>
        public void FillIsxPoint()
        {
            _recIsx = new recArray();
            ALLFileInfoItem fii;
            if (_curObject.FileParent != null) fii = _curObject.FileParent; else fii = _curObject.File;
            List<ALLIsxPointItem> li = new List<ALLIsxPointItem>();
            // For every object returned for the current object it gathers contour points of the
            // object, its parts, its children from GetChildList(true) and their parts; the part
            // column is "" for whole-object contours.
            ALLObjectInfoItem[] iao = fii.GetObjectListParent(_curObject);
            foreach (ALLObjectInfoItem oii in iao)
            {
                geomContourItem[] gco = geomContourItem.GetContourList(oii.Id, geomContourTypeObject.Object, oii.zuVellenixlNumber);
                foreach (geomContourItem gc in gco)
                {
                    geomPointItem[] gpo = geomPointItem.GetContourPoints(gc.Id);
                    foreach (geomPointItem gp in gpo)
                    {
                        li.Add(new ALLIsxPointItem(gp.pntNum, oii.zuVellenixlNumber, "", gc.cnNumberRecord, Convert.ToInt32(gp.Id), gp.pntX, gp.pntY));
                    }
                }

                ALLObjPartInfoItem[] the_parts = oii.GetPartList();

                foreach (ALLObjPartInfoItem va in the_parts)
                {
                    geomContourItem[] gco1 = geomContourItem.GetContourList(va.Id, geomContourTypeObject.ObjectPart, va.partNumberRecord);
                    foreach (geomContourItem gc in gco1)
                    {
                        geomPointItem[] gpo = geomPointItem.GetContourPoints(gc.Id);
                        foreach (geomPointItem gp in gpo)
                        {
                            li.Add(new ALLIsxPointItem(gp.pntNum, oii.zuVellenixlNumber, va.partNumberRecord, gc.cnNumberRecord, Convert.ToInt32(gp.Id), gp.pntX,
                                                    gp.pntY));
                        }
                    }
                }
                ALLObjectInfoItem[] chld = oii.GetChildList(true);
                foreach (ALLObjectInfoItem aoic in chld)
                {
                    geomContourItem[] gco1 = geomContourItem.GetContourList(aoic.Id, geomContourTypeObject.Object, aoic.zuVellenixlNumber);
                    foreach (geomContourItem gc in gco1)
                    {
                        geomPointItem[] gpo = geomPointItem.GetContourPoints(gc.Id);
                        foreach (geomPointItem gp in gpo)
                        {
                            li.Add(new ALLIsxPointItem(gp.pntNum, aoic.zuVellenixlNumber, "", gc.cnNumberRecord, Convert.ToInt32(gp.Id), gp.pntX, gp.pntY));
                        }
                    }
                    ALLObjPartInfoItem[] the_partsc = aoic.GetPartList();
                    foreach (ALLObjPartInfoItem va in the_partsc)
                    {
                        geomContourItem[] gco2 = geomContourItem.GetContourList(va.Id, geomContourTypeObject.ObjectPart, va.partNumberRecord);
                        foreach (geomContourItem gc in gco2)
                        {
                            geomPointItem[] gpo = geomPointItem.GetContourPoints(gc.Id);
                            foreach (geomPointItem gp in gpo)
                            {
                                li.Add(new ALLIsxPointItem(gp.pntNum, aoic.zuVellenixlNumber, va.partNumberRecord, gc.cnNumberRecord, Convert.ToInt32(gp.Id), gp.pntX,
                                                        gp.pntY));
                            }
                        }
                    }
                }


            }
            
            if (li.Count > 0)
            {
                // The first item serves as the IComparer for Sort, so the items themselves define
                // the order; an empty list skips sorting.
                li.Sort(li[0]);
                foreach (var isxPointItem in li)
                {
                    // The key is the point id, and the six strings match the picker's column
                    // headers; "0.00" shows 12.3 as "12.30".
                    _recIsx.Add(isxPointItem.IdPoint, new[]
                        {
                            isxPointItem.NamePoint, isxPointItem.NameParent, isxPointItem.NamePart, isxPointItem.NameContour, isxPointItem.X.ToString("0.00"), isxPointItem.Y.ToString("0.00")
                        }, isxPointItem);
                }
            }
        }


        #endregion

        private void cbUtPointIsx_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckData();
        }

        private void cbUtPointIsx_Leave(object sender, EventArgs e)
        {
            CheckData();
        }

        private void cbUtPointIsx_TextChanged(object sender, EventArgs e)
        {
            CheckData();
        }

        /// <summary>
        /// Wired to tbNum.TextChanged by the designer; the number lookup runs in
        /// tbNum_ModifiedChanged.
        /// </summary>
        private void tbNum_TextChanged(object sender, EventArgs e)
        {

        }

        private void cbSoglasovano_Click(object sender, EventArgs e)
        {
            ResetIndet((Control)sender);
            CheckData();
        }

        private void tbX_Enter(object sender, EventArgs e)
        {
            // An empty X box on entry gets the object's coordinate prefix. The END key is sent so
            // the caret lands after the prefix and typing continues it.
            if (tbX.Text == String.Empty & _curObject != null)
            {
                tbX.Text = _curObject.GetPrefixX();
                SendKeys.Send("{END}");
                CheckData();
            }
        }

        private void tbY_Enter(object sender, EventArgs e)
        {
            // Same prefill for Y, using the object's Y prefix.
            if (tbY.Text == String.Empty & _curObject != null)
            {
                tbY.Text = _curObject.GetPrefixY();
                SendKeys.Send("{END}");
                CheckData();
            }
        }

        private void tbError_TextChanged(object sender, EventArgs e)
        {

        }

        private void cbUtPointIsx_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void cbUtPointIsx_KeyDown(object sender, KeyEventArgs e)
        {
         
        }

        private void cbKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckData();
        }

        private void cbUtPointIsx_TextSprChangedEvent(object sender, long id, string text)
        {
            // Opens a 600-pixel grid over _recIsx with the picker's current id. On OK the chosen
            // record's text and id are stored in the picker.
            frmSprGrid f = new frmSprGrid();
            f.Width = 600;
            f.InitData(_recIsx, id, new[] { "Номер точки", "Объект", "Часть", "Контур", "X", "Y" }, new[] { "name1", "name2", "name3", "name4", "name5", "name6" });
            if (f.ShowDialog() == DialogResult.OK)
            {
                cbUtPointIsx.ucTextValue = (f.Current.Tag as ALLIsxPointItem).ToString();
                cbUtPointIsx.ucValue = f.Current.Id;
                CheckData();
            }
        }

        private void cbUtPointIsx_TextSprClearEvent(object sender)
        {
            // Only revalidates after the picker's clear action.
            CheckData();
        }

        private void btnSelectMetod_Click(object sender, EventArgs e)
        {
            // Opens the method list with the current code. On OK the name and code are stored and
            // the mixed mark is dropped.
            frmSprCODE f = new frmSprCODE();
            f.InitData(new dictGeopointOpredCode(), metodcode, "Наименование", "name");
            if (f.ShowDialog() == DialogResult.OK)
            {
                tbMetod.Text = f.Current.Value;
                metodcode = f.Current.Code;
                ResetIndet(tbMetod);
                CheckData();
            }

        }

        private void btnClearMetod_Click(object sender, EventArgs e)
        {
            // Clearing is an explicit empty value, so the mixed mark is removed too.
            tbMetod.Text = string.Empty;
            metodcode = string.Empty;
            ResetIndet(tbMetod);
            CheckData();
        }

        private void btnClearZacrep_Click(object sender, EventArgs e)
        {
            // Clearing is an explicit empty value, so the mixed mark is removed too.
            tbKind.Text = string.Empty;
            zacrepcode = string.Empty;
            ResetIndet(tbKind);
            CheckData();
        }

        private void btnSelectZacrep_Click(object sender, EventArgs e)
        {
            // Opens the reference list with the current fastening code. On OK the name and code
            // are stored and the mixed mark is dropped.
            frmSprReference f = new frmSprReference();
            f.InitData(new dictZacrepCode(), zacrepcode, "Наименование", "name","01");
            if (f.ShowDialog() == DialogResult.OK)
            {
                tbKind.Text = f.Current.Value;
                zacrepcode = f.Current.Code;
                ResetIndet(tbKind);
                CheckData();
            }
        }

        private void ucRadius_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            // Any radius change reruns CheckData so both buttons reflect the form's state.
            CheckData();
        }


        private void tbH2_ModifiedChanged(object sender, EventArgs e)
        {
            // A typed value drops the mixed mark; resetting Modified lets the next edit raise the
            // event again.
            if (tbH2.Modified)
            {
                ResetIndet((Control)sender);
                CheckData();
                tbH2.Modified = false;
            }
        }

        private void tbH1_ModifiedChanged(object sender, EventArgs e)
        {
            // A typed value drops the mixed mark; resetting Modified lets the next edit raise the
            // event again.
            if (tbH1.Modified)
            {
                ResetIndet((Control)sender);
                CheckData();
                tbH1.Modified = false;
            }
        }

    }
}
