/*
 * Edits one measured point in a modal dialog. The caller sets reference points, base data and
 * starting values through the public methods and properties, and ShowDialog then runs the Load
 * handler, which copies them into the controls. When the user edits coordinates, angles or
 * distance, a ModifiedChanged handler parses the text into the shared fields x3, y3, dang, hang
 * and dist, calls one of the three Calc methods to rewrite the dependent boxes, and then calls
 * CheckData, which enables Save only when every field that applies is valid. The point type combo
 * decides which fields are editable and whether data comes from the catalogue dialog, from the
 * SetBase values or from the point dictionary. PointStatus packs the three condition codes and the
 * survey date into one integer, and the caller reads the results back through the properties after
 * the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;

namespace velriTo
{
    /// <summary>
    /// Dialog for one measured point. Reference point 1 (x1,y1) and point 2 (x2,y2) are optional.
    /// With point 2 the current point (x3,y3) is tied to it by a direction angle and a distance.
    /// With point 1 as well, a horizontal angle is added. Editing any of these recomputes the
    /// others.
    /// </summary>
    public class _frmEditMeasure : Form
    {
        #region private members

        /// <summary>
        /// Meaningful only while p1 is true. ClearPoint1 zeroes them together with the flag, while
        /// Prev1 changes the flag alone.
        /// </summary>
        double x1 = 0, y1 = 0; // координаты первой выбранной точки
        /// <summary>
        /// Read by every Calc method when p2 is true. The horizontal-angle calls read them together
        /// with x1 and y1.
        /// </summary>
        double x2 = 0, y2 = 0; // координаты второй выбранной точки
        /// <summary>
        /// X and Y expose these directly, and each successful parse in the X or Y handler
        /// overwrites them.
        /// </summary>
        double x3 = 0, y3 = 0; // координаты текущей точки
        /// <summary>
        /// All angles are held in radians. They are converted to degrees and minutes only for
        /// display.
        /// </summary>
        double hang = 0, dang = 0, dist = 0; // расчетные значения угловых элементов и дирекционного угла
        /// <summary>
        /// Read only in Load. True blanks the controls and zeroes the current point and the derived
        /// values, so anything set earlier through SetPoint3 or SetDistAngle is dropped.
        /// </summary>
        bool cleared = false; // признак сброса всех значений (true - очиска, false - не очищается)
        /// <summary>
        /// Set by SetPoint1 or Prev1. It gates the horizontal-angle boxes in Load, their validation
        /// in CheckData and the work done in CalcXYByHorAngleDist.
        /// </summary>
        bool p1 = false; // признак выбора первой точки
        bool p2 = false; // признак выбора второй точки
        /// <summary>
        /// Keyed by point name. While it is null, editing the name leaves the coordinates
        /// untouched.
        /// </summary>
        Dictionary<string, geomMeasureItem> dictPoints = null; // словарь выбранных точек с разделением по типам точек 
        /// <summary>
        /// Turns single-character condition codes into display text for the PointStatus setter.
        /// </summary>
        dictMeasureStatus dictmeasure;

        // according new DB
        double base_x1 = 0, base_y1 = 0;
        /// <summary>
        /// Until SetBase is called these strings are null and base_dt holds DateTime.MinValue, and
        /// the type handler copies those defaults into the controls.
        /// </summary>
        string base_name;
        string base_vid;
        string base_sk;
        DateTime base_dt;
        


        #endregion

        #region controls
        private Button btnNameDel;
        private Button btnName;
        private TextBox tbDistance;
        private TextBox tbHorizAngleMin;
        private Label lblHorizAngleMin;
        private TextBox tbHorizAngleGrad;
        private TextBox tbDirectAngleMin;
        private Label lblDirectAngleMin;
        private TextBox tbDirectAngleGrad;
        private TextBox tbY;
        private Label lblY;
        private TextBox tbX;
        private TextBox tbPointName;
        private ComboBox cbPointType;
        private Label lblDistance;
        private Label lblHorizAngleGrad;
        private Label lblDirectAngleGrad;
        private Label lblX;
        private Label lblPointName;
        private Label lblPointType;
        private Button btnSave;
        private Button btnCancel;
        /// <summary>
        /// Only btnNameDel and btnName get tooltips from it.
        /// </summary>
        private ToolTip ttOMS;
        #endregion

        /// <summary>
        /// The status dictionary is created here because the PointStatus setter uses it, and that
        /// setter can be called before the form is shown.
        /// </summary>
        public _frmEditMeasure()
        {
            InitializeComponent();
            dictmeasure = new dictMeasureStatus();
        }

        #region controls events

        /// <summary>
        /// Fields set through the public methods before ShowDialog are pushed into the controls
        /// here, unless Cleared asks for a blank form.
        /// </summary>
        private void EditMeasureDlg_Load(object sender, EventArgs e)
        {
            if (cleared)
            {
                tbPointName.Text = String.Empty;
                // An index of -1 leaves no type chosen, so PointType reads as 0.
                cbPointType.SelectedIndex = -1;
                tbX.Text = String.Empty;
                tbY.Text = String.Empty;
                tbDirectAngleGrad.Text = tbDirectAngleMin.Text =
                    tbHorizAngleGrad.Text = tbHorizAngleMin.Text = tbDistance.Text = String.Empty;
                // The fields are zeroed as well as the boxes, so X, Y and the angle properties
                // match the blank form if the dialog closes with no edits.
                x3 = y3 = dang = hang = dist = 0;
            }
            else
            {
                // Shows at most two decimals while the fields keep full precision. Example:
                // 1234.567 shows as 1234.57, but X still returns 1234.567.
                tbX.Text = x3.ToString("0.##");
                tbY.Text = y3.ToString("0.##");

                // Both angles are displayed even when the matching reference points are missing.
                // The blocks below only disable their boxes.
                SetDegMinStr(dang, tbDirectAngleGrad, tbDirectAngleMin);
                SetDegMinStr(hang, tbHorizAngleGrad, tbHorizAngleMin);

                tbDistance.Text = dist.ToString("0.##");
            }

            // Point 1 enables every angle field. Point 2 alone enables only direction and
            // distance. With neither point, no derived value can be computed, so all of them stay
            // read-only.
            if (p1)
            {
                tbHorizAngleGrad.Enabled = tbHorizAngleMin.Enabled = tbDirectAngleGrad.Enabled =
                    tbDirectAngleMin.Enabled = tbDistance.Enabled = true;
            }
            else
            {
                tbHorizAngleGrad.Enabled = tbHorizAngleMin.Enabled = false;
                if (p2)
                {
                    tbDirectAngleGrad.Enabled = tbDirectAngleMin.Enabled = tbDistance.Enabled = true;
                }
                else
                {
                    tbDirectAngleGrad.Enabled = tbDirectAngleMin.Enabled =
                        tbDistance.Enabled = false;
                }
            }

            // Same rule as in cbPointType_SelectedIndexChanged: only the first two combo items can
            // be picked from the catalogue.
            btnName.Enabled = (cbPointType.SelectedIndex + 1 == 1 || cbPointType.SelectedIndex + 1 == 2);

            // Runs after the enable rules, so validation follows the same p1/p2 split that decides
            // which boxes are enabled.
            CheckData();

            // Focus starts on the type, because the type decides which of the other fields are
            // editable.
            cbPointType.Select();
        }

        /// <summary>
        /// Uses &amp;= rather than &amp;&amp; so that every check still runs and colours its own
        /// label, even after one has failed. The parsed values are discarded; only validity counts.
        /// </summary>
        private void CheckData()
        {
            bool ok = true;

            ok &= clsUsefunc.CheckComboBox(cbPointType, lblPointType);
            ok &= clsUsefunc.CheckTextBox(tbPointName, lblPointName);
            // The date, network type and coordinate system controls report their own validity
            // through GetOK.
            ok &= ucDateOMS.GetOK();
            ok &= ucVid.GetOK();
            ok &= ucSK.GetOK();

            // X and Y are validated whatever reference points are set.
            double x, y;
            ok &= clsUsefunc.CheckNumber(tbX, lblX, out x);
            ok &= clsUsefunc.CheckNumber(tbY, lblY, out y);

            // Mirrors the enable rules in Load. With p1, all five derived fields are checked. With
            // p2 alone, only direction and distance are checked.
            if (p1)
            {
                int dgv, hgv;
                double dmv, hmv, d;
                ok &= clsUsefunc.CheckInt(tbDirectAngleGrad, lblDirectAngleGrad, out dgv);
                ok &= clsUsefunc.CheckInt(tbHorizAngleGrad, lblHorizAngleGrad, out hgv);
                ok &= clsUsefunc.CheckNumber(tbDirectAngleMin, lblDirectAngleMin, out dmv);
                ok &= clsUsefunc.CheckNumber(tbHorizAngleMin, lblHorizAngleMin, out hmv);
                ok &= clsUsefunc.CheckNumber(tbDistance, lblDistance, out d);
            }
            else
            {
                // Fields that do not apply to the current reference points have their labels
                // reset, so an earlier red mark does not persist.
                lblHorizAngleGrad.ForeColor = lblHorizAngleMin.ForeColor = SystemColors.ControlText;
                if (p2)
                {
                    int dgv;
                    double dmv, d;
                    ok &= clsUsefunc.CheckInt(tbDirectAngleGrad, lblDirectAngleGrad, out dgv);
                    ok &= clsUsefunc.CheckNumber(tbDirectAngleMin, lblDirectAngleMin, out dmv);
                    ok &= clsUsefunc.CheckNumber(tbDistance, lblDistance, out d);
                }
                else
                {
                    lblDirectAngleGrad.ForeColor = lblDirectAngleMin.ForeColor = lblDistance.ForeColor = SystemColors.ControlText;
                }
            }

            // Save is the AcceptButton, so a disabled Save also stops Enter from closing the
            // dialog with OK.
            this.btnSave.Enabled = ok;
        }





        /// <summary>
        /// SelectionChangeCommitted fires only for choices the user makes, whereas
        /// SelectedIndexChanged also fires when PointType or Load sets the index.
        /// </summary>
        private void cbPointType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            CheckData();
        }

        private void cbPointType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Everything is enabled first, so the branches below only have to disable what a type
            // locks.
            tbX.Enabled = tbY.Enabled = tbDirectAngleGrad.Enabled = tbDirectAngleMin.Enabled = tbHorizAngleGrad.Enabled =
                tbHorizAngleMin.Enabled = tbDistance.Enabled = ucOuter.Enabled = ucInner.Enabled = ucDateOMS.Enabled =
                ucMarka.Enabled = ucVid.Enabled = ucSK.Enabled = true;

            // Items 1 and 2 take their coordinates from the catalogue and their network data from
            // SetBase. For these types those fields are read-only.
            if (cbPointType.SelectedIndex + 1 == 1
                || cbPointType.SelectedIndex + 1 == 2)
            {

                // This handler also runs from the PointType setter, so SetBase must be called
                // before PointType for these values to appear. Otherwise the null and MinValue
                // defaults are copied in.
                ucSK.ucTextValue = base_sk;
                ucVid.ucTextValue = base_vid;
                ucDateOMS.ucDateValue = base_dt;

                // When the type is set before ShowDialog, Load runs after this and re-enables the
                // angle and distance boxes if p1 or p2 is set. X and Y stay disabled.
                tbX.Enabled = tbY.Enabled = tbDirectAngleGrad.Enabled = tbDirectAngleMin.Enabled = tbHorizAngleGrad.Enabled =
                    tbHorizAngleMin.Enabled = tbDistance.Enabled = ucSK.Enabled = ucVid.Enabled = false;


                btnName.Enabled = true;
            }
            else if (cbPointType.SelectedIndex + 1 == 4)
            {
                btnName.Enabled = false;

                // Changing Text from code does not raise Modified, so the name is not looked up in
                // dictPoints.
                tbPointName.Text = base_name;
                // Written without a format so no precision is lost. It is parsed straight back
                // into x3/y3 with the same culture, so it survives the round trip.
                tbX.Text = base_x1.ToString();
                tbY.Text = base_y1.ToString();

                double.TryParse(tbX.Text, out x3);
                double.TryParse(tbY.Text, out y3);

                // Recomputes the angle and distance boxes only when p2 is set. The X and Y
                // handlers do not run, because their Modified flags were not raised.
                CalcAngleDistByXY();
            }
            else
                btnName.Enabled = false;

            // Runs for every branch, so the labels reflect the values the chosen type just copied
            // in.
            CheckData();
        }

        private void btnNameDel_Click(object sender, EventArgs e)
        {
            // Only the boxes are cleared. x3, y3 and the derived values keep their numbers,
            // because setting Text from code raises none of the ModifiedChanged handlers.
            tbPointName.Text = tbY.Text = tbX.Text = String.Empty;
            CheckData();
        }

        private void btnName_Click(object sender, EventArgs e)
        {
            // A new catalogue dialog is created for each pick. The form changes only on an OK
            // result.
            SelOMSDlg dlg = new SelOMSDlg();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                itOMSItem oms = dlg.CurrentOMS;

                // x3/y3 keep the catalogue's full precision, while the text boxes show at most two
                // decimals.
                x3 = oms.X;
                y3 = oms.Y;

                tbX.Text = oms.X.ToString("0.##");
                tbY.Text = oms.Y.ToString("0.##");
                tbPointName.Text = oms.Num;

                // x3 and y3 already hold the catalogue values, so the angles and distance are
                // derived from full precision and not from the rounded text.
                CalcAngleDistByXY();

                CheckData();

                // Sets the three condition codes and the date in one step. The explicit
                // assignments below then overwrite them from the catalogue item's own fields.
                PointStatus = oms.TypeN;
                ucVid.ucTextValue = oms.Vid;
                ucSK.ucTextValue = oms.SK;
                ucDateOMS.ucDateValue = Convert.ToDateTime(oms.GetStatus4());

                string outercode;
                // Each GetStatus call returns display text and writes the matching code through
                // its out parameter. The text and the code are set separately on each control.
                ucOuter.ucTextValue = oms.GetStatus1(out outercode);
                string innercode;
                ucInner.ucTextValue = oms.GetStatus2(out innercode);
                string markacode;
                ucMarka.ucTextValue = oms.GetStatus3(out markacode);
                ucOuter.ucCODE = outercode;
                ucInner.ucCODE = innercode;
                ucMarka.ucCODE = markacode;
            }
        }

        private void tbPointName_ModifiedChanged(object sender, EventArgs e)
        {
            // The Modified guard stops this handler from running again when it resets Modified to
            // false at the end.
            if (tbPointName.Modified)
            {
                if (dictPoints != null)
                {
                    // A known name pulls its coordinates from the dictionary. An unknown name
                    // clears every coordinate and derived value. When no dictionary was supplied,
                    // nothing changes.
                    if (dictPoints.ContainsKey(tbPointName.Text))
                    {
                        geomMeasureItem item = dictPoints[tbPointName.Text];

                        // The X and Y handlers raised just below parse this rounded text. As a
                        // result, x3 and y3 end up with at most two decimals, not the item's full
                        // precision.
                        tbX.Text = item.measX.ToString("0.##");
                        tbY.Text = item.measY.ToString("0.##");

                        CalcAngleDistByXY();

                        // Raising Modified runs the X and Y handlers. These parse the new text
                        // into x3/y3 and recompute.
                        tbX.Modified = tbY.Modified = true;
                    }
                    else
                    {
                        tbX.Text = tbY.Text = tbDirectAngleGrad.Text = tbDirectAngleMin.Text =
                          tbHorizAngleGrad.Text = tbHorizAngleMin.Text = tbDistance.Text = String.Empty;
                        // The fields are zeroed too, so X, Y and the angle properties match the
                        // empty boxes.
                        x3 = y3 = dang = hang = dist = 0;
                    }
                }

                CheckData();

                tbPointName.Modified = false;
            }
        }

        private void tbX_ModifiedChanged(object sender, EventArgs e)
        {
            if (tbX.Modified)
            {
                // A failed parse leaves x3 at 0 and only marks the label. No recomputation happens
                // until the text parses.
                if (double.TryParse(tbX.Text, out x3))
                {
                    // Uses the current y3, which may still hold an earlier value until Y is edited
                    // as well.
                    CalcAngleDistByXY();
                    CheckData();
                }
                else
                {
                    lblX.ForeColor = Color.Red;
                }

                // Resetting the flag raises ModifiedChanged once more, and the guard at the top
                // turns that call into a no-op.
                tbX.Modified = false;
            }
        }

        private void tbY_ModifiedChanged(object sender, EventArgs e)
        {
            if (tbY.Modified)
            {
                if (double.TryParse(tbY.Text, out y3))
                {
                    CalcAngleDistByXY();
                    CheckData();
                }
                else
                {
                    lblY.ForeColor = Color.Red;
                }

                tbY.Modified = false;
            }
        }

        private void tbDirectAngle_ModifiedChanged(object sender, EventArgs e)
        {
            // Shared by the degree box and the minute box. Both texts must parse before the angle
            // is used, whichever box was edited.
            TextBox tb = (TextBox)sender;

            if (tb.Modified)
            {
                int deg;
                if (Int32.TryParse(tbDirectAngleGrad.Text, out deg))
                {
                    double min;

                    if (double.TryParse(tbDirectAngleMin.Text, out min))
                    {
                        // Only the direction path runs here. When p1 is set, CalcXYByDirAngleDist
                        // recomputes hang from the new point.
                        dang = GetRadDegMin(deg, min);

                        CalcXYByDirAngleDist();
                        CheckData();
                    }
                    else
                    {
                        lblDirectAngleMin.ForeColor = Color.Red;
                    }
                }
                else
                {
                    lblDirectAngleGrad.ForeColor = Color.Red;
                }

                // Only the box that raised the event is reset. The other box's Modified flag stays
                // as it is.
                tb.Modified = false;
            }
        }

        private void tbHorizAngle_ModifiedChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;

            if (tb.Modified)
            {
                int deg;
                if (Int32.TryParse(tbHorizAngleGrad.Text, out deg))
                {
                    double min;

                    if (double.TryParse(tbHorizAngleMin.Text, out min))
                    {
                        // Without p1, the angle is stored in hang but no coordinates change,
                        // because CalcXYByHorAngleDist returns at once.
                        hang = GetRadDegMin(deg, min);

                        CalcXYByHorAngleDist();
                        CheckData();
                    }
                    else
                    {
                        lblHorizAngleMin.ForeColor = Color.Red;
                    }
                }
                else
                {
                    lblHorizAngleGrad.ForeColor = Color.Red;
                }

                tb.Modified = false;
            }
        }

        private void tbDistance_ModifiedChanged(object sender, EventArgs e)
        {
            if (tbDistance.Modified)
            {
                // A failed parse sets dist to 0, and that 0 stays in place for the next
                // calculation that reads it.
                if (double.TryParse(tbDistance.Text, out dist))
                {
                    // Horizontal angle first, then direction. With point 1 set, the second call
                    // recomputes x3/y3 from the dang produced by the first.
                    CalcXYByHorAngleDist();
                    CalcXYByDirAngleDist();
                    CheckData();
                }
                else
                {
                    lblDistance.ForeColor = Color.Red;
                }

                tbDistance.Modified = false;
            }
        }

        #endregion

        #region Angle and distance methods

        /// <summary>
        /// Truncation goes toward zero, so a negative angle gives negative minutes. A fraction
        /// within 0.00001 of a whole degree rolls over, so 29.999995° shows as 30° 0′ and not 29°
        /// 60′. Example: 30.5° → "30" and "30".
        /// </summary>
        void SetDegMinStr(double rad, TextBox tbDeg, TextBox tbMin)
        {
            // Example for a negative angle: -29.999995° gives intdeg -29 and fraction -0.999995.
            // The rollover test never passes for it, so the boxes show -29 and -59.9997.
            double deg = rad * 180.0 / Math.PI;
            double intdeg = Math.Truncate(deg);
            double min = deg - intdeg;

            if (min + 0.00001 >= 1.0)
            {
                ++intdeg;
                min = 0.0;
            }

            tbDeg.Text = intdeg.ToString("0.##");
            // Minutes keep up to three decimals. Degrees are already whole after truncation, so
            // the format only drops the ".0".
            tbMin.Text = (min * 60.0).ToString("0.###");
        }

        /// <summary>
        /// An unparsable part counts as 0. Example: "30", "30" → 30.5° ≈ 0.53233 rad.
        /// </summary>
        double GetRadStr(string degstr, string minstr)
        {
            double deg;
            double.TryParse(degstr, out deg);

            double min;
            double.TryParse(minstr, out min);

            // Degrees may be fractional here, whereas GetRadDegMin takes whole degrees as an int.
            return (deg + min / 60.0) * Math.PI / 180.0;
        }

        /// <summary>
        /// Example: 45°, 30′ → 45.5° ≈ 0.79412 rad.
        /// </summary>
        double GetRadDegMin(int deg, double min)
        {
            return (deg + min / 60.0) * Math.PI / 180.0;
        }

        /// <summary>
        /// Without point 2 nothing is recomputed. With point 1 as well, dist is overwritten by the
        /// horizontal-angle call, so the distance shown is the last one computed.
        /// </summary>
        void CalcAngleDistByXY()
        {
            if (p2)
            {
                // Called with point 2 first and the current point second. dist and dang come back
                // through the out parameters.
                geomSegmentItem.GetDDAXY(x2, y2, x3, y3, out dist, out dang);
                SetDegMinStr(dang, tbDirectAngleGrad, tbDirectAngleMin);
                if (p1)
                {
                    // Point 1 joins point 2 and the current point here. This call writes dist
                    // again, so the distance box shows the value from this call.
                    geomSegmentItem.GetDHAXY(x1, y1, x2, y2, x3, y3, out hang, out dist);
                    SetDegMinStr(hang, tbHorizAngleGrad, tbHorizAngleMin);
                }
                // Written only when p2 is set. Without point 2, all three boxes keep whatever they
                // showed.
                tbDistance.Text = dist.ToString("0.##");
            }
        }

        void CalcXYByDirAngleDist()
        {
            if (p2)
            {
                // Rebuilds x3 and y3 from point 2, dist and dang. The coordinate text then shows
                // them rounded to two decimals.
                geomSegmentItem.GetXYDDA(x2, y2, out x3, out y3, dist, dang);
                tbX.Text = x3.ToString("0.##");
                tbY.Text = y3.ToString("0.##");
                // Reads x2,y2 as well as x1,y1, so point 1 is expected only together with point 2.
                if (p1)
                {
                    // Also writes dist, but the distance box is not refreshed in this method.
                    geomSegmentItem.GetDHAXY(x1, y1, x2, y2, x3, y3, out hang, out dist);
                    SetDegMinStr(hang, tbHorizAngleGrad, tbHorizAngleMin);
                }
            }
        }

        void CalcXYByHorAngleDist()
        {
            if (p1)
            {
                // Reads x2,y2 as well as x1,y1, so Prev1 is expected only together with point 2.
                geomSegmentItem.GetXYDHA(x1, y1, x2, y2, out x3, out y3, hang, dist);
                // The direction to the new point is derived from it, so dang follows hang, and
                // dist is written again by the same call.
                geomSegmentItem.GetDDAXY(x2, y2, x3, y3, out dist, out dang);
                SetDegMinStr(dang, tbDirectAngleGrad, tbDirectAngleMin);
                tbX.Text = x3.ToString("0.##");
                tbY.Text = y3.ToString("0.##");
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Stored only. Name and coordinates are applied when the type becomes the fourth item.
        /// Coordinate system, network type and date are applied for the first two items.
        /// </summary>
        public void SetBase(double x, double y, string name, string sk, string vid, DateTime dt)
        {
            base_x1 = x;
            base_y1 = y;
            base_name = name;
            base_sk = sk;
            base_vid = vid;
            base_dt = dt;
        }

        public void SetPoint1(double x, double y)
        {
            // Only the fields change. The controls reflect p1 at the next Load, so this has to be
            // called before ShowDialog.
            x1 = x;
            y1 = y;
            p1 = true;
        }

        public void ClearPoint1()
        {
            x1 = y1 = 0.0;
            p1 = false;
        }

        public void SetPoint2(double x, double y)
        {
            x2 = x;
            y2 = y;
            p2 = true;
        }

        public void ClearPoint2()
        {
            // Clearing point 2 alone leaves p1 as it was. CalcXYByHorAngleDist checks only p1 and
            // would then read the zeroed x2, y2.
            x2 = y2 = 0.0;
            p2 = false;
        }

        public void SetPoint3(double x, double y)
        {
            // The p flags are not touched. The point is shown by Load unless Cleared is true.
            x3 = x;
            y3 = y;
        }

        public void ClearPoint3()
        {
            x3 = y3 = 0.0;
        }

        /// <summary>
        /// Angles are in radians. The fields are shown on Load only; a later call does not refresh
        /// the controls.
        /// </summary>
        public void SetDistAngle(double da, double ha, double dd)
        {
            dang = da;
            hang = ha;
            dist = dd;
        }

        public void ClearDistAngle()
        {
            dist = hang = dang = 0.0;
        }

        #endregion

        #region public properties

        public geomMeasurePointType PointType
        {
            // Combo index 0 maps to enum value 1. With no selection (-1) the type is 0.
            get { return (geomMeasurePointType)(cbPointType.SelectedIndex + 1); }
            set
            {
                // Setting the index raises SelectedIndexChanged, which runs the type handler. A
                // value of 0 gives index -1 and clears the selection. A value above six is outside
                // the six items, and WinForms throws for it.
                cbPointType.SelectedIndex = (int)value - 1;
            }
        }

        public string PointName
        {
            get { return tbPointName.Text; }
            // Setting Text from code leaves Modified false, so the dictionary lookup in
            // tbPointName_ModifiedChanged does not run.
            set { tbPointName.Text = value; }
        }
        public string PointVid
        {
            get { return ucVid.ucTextValue; }
            // Goes straight to the control, so a later type change to one of the first two items
            // replaces it with base_vid.
            set { ucVid.ucTextValue = value; }
        }

        public string PointSK
        {
            get { return ucSK.ucTextValue; }
            set { ucSK.ucTextValue = value; }
        }

        public bool Cleared
        {
            // Must be set before ShowDialog, because only Load reads it.
            get { return cleared; }
            set { cleared = value; }
        }

        public bool Prev1
        {
            get { return p1; }
            // Changes the flag alone and leaves x1,y1 as they are, unlike SetPoint1 and
            // ClearPoint1.
            set { p1 = value; }
        }

        public bool Prev2
        {
            get { return p2; }
            set { p2 = value; }
        }

        public Dictionary<string, geomMeasureItem> DictPoints
        {
            get { return dictPoints; }
            // Held by reference and only read here, by the name handler.
            set { dictPoints = value; }
        }

        public int PointStatus
        {
            get
            {
                // Outer, inner and marker codes are followed by the date as ddMMyy, then read as
                // one number. Example: codes 1, 2, 1 and 05.03.2021 → "121050321" → 121050321.
                return Convert.ToInt32(ucOuter.ucCODE + ucInner.ucCODE + ucMarka.ucCODE + ucDateOMS.ucDateValue.ToString("ddMMyy"));
            }
            set
            {
                int status = value;
                // Below 111 there is no usable three-digit code, so every condition is set to code
                // "1" with today's date.
                if (status > 110)
                {
                    // Because status is at least 111, the text has at least three digits, so s[0]
                    // to s[2] exist.
                    string s = status.ToString();

                    ucOuter.ucTextValue = dictmeasure.GetValueByCode(s[0].ToString());
                    ucOuter.ucCODE = s[0].ToString();

                    ucInner.ucTextValue = dictmeasure.GetValueByCode(s[1].ToString());
                    ucInner.ucCODE = s[1].ToString();

                    ucMarka.ucTextValue = dictmeasure.GetValueByCode(s[2].ToString());
                    ucMarka.ucCODE = s[2].ToString();

                    // A longer value must carry six date digits after the three codes. Example:
                    // 121050321 → codes 1, 2, 1 and "05.03.2021"; the century is always taken as
                    // 20.
                    if (s.Length > 3)
                    {
                        // Convert.ToDateTime parses this dd.MM.yyyy text with the current
                        // culture's rules.
                        ucDateOMS.ucDateValue = Convert.ToDateTime(s[3].ToString() + s[4].ToString() + "." + s[5].ToString() + s[6].ToString() + ".20" + s[7].ToString() + s[8].ToString());
                    }
                    else
                    {
                        // A bare three-digit status carries no date, so today's date is used.
                        ucDateOMS.ucDateValue = DateTime.Now;
                    }
                }
                else
                {
                    // Example: 0 or 105 both end up as codes "1", "1", "1" with the current date.
                    ucOuter.ucTextValue = dictmeasure.GetValueByCode("1");
                    ucOuter.ucCODE = "1";

                    ucInner.ucTextValue = dictmeasure.GetValueByCode("1");
                    ucInner.ucCODE = "1";

                    ucMarka.ucTextValue = dictmeasure.GetValueByCode("1");
                    ucMarka.ucCODE = "1";

                    ucDateOMS.ucDateValue = System.DateTime.Now;
                }
            }
        }

        public double X
        {
            get { return x3; }
            // Changes only the field. Load puts it into the box unless Cleared is set. A call
            // after Load does not refresh the box.
            set { x3 = value; }
        }

        public double Y
        {
            get { return y3; }
            set { y3 = value; }
        }

        /// <summary>
        /// Radians; the same applies to HorAngle.
        /// </summary>
        public double DirAngle
        {
            get { return dang; }
            set { dang = value; }
        }

        public double HorAngle
        {
            get { return hang; }
            set { hang = value; }
        }

        public double Distance
        {
            get { return dist; }
            // Load shows it with two decimals. Every Calc method may write it again while the user
            // edits.
            set { dist = value; }
        }

        #endregion
        private Panel panel1;
        private Panel panel2;
        private Panel panel8;
        private Panel panel7;
        private Panel panel6;
        private Panel panel5;
        private Panel panel4;
        private Panel panel3;
        /// <summary>
        /// The dialog closes with OK because of btnSave.DialogResult and AcceptButton, both set in
        /// InitializeComponent, not because of this handler.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
        }
        #region update points

        private alvaVel.ucTextSprCODE ucMarka;
        private alvaVel.ucTextSprCODE ucInner;
        private alvaVel.ucTextSprCODE ucOuter;
        private Panel panel9;
        private alvaVel.ucText ucDateOMS;
        private alvaVel.ucText ucSK;
        private alvaVel.ucText ucVid;
        /// <summary>
        /// Owns the tooltip, which was created with this container in InitializeComponent.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// A new status dictionary is built for each pick. Nothing changes unless the user confirms
        /// with OK.
        /// </summary>
        private void ucOuter_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            alvaVel.frmSprCODE dlg = new alvaVel.frmSprCODE();
            // The control's current code is passed in, so the picker receives the existing
            // selection.
            dlg.InitData(new dictMeasureStatus(), code, "Состояние", "name");

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ucOuter.ucTextValue = dlg.Current.Value;
                ucOuter.ucCODE = dlg.Current.Code;
                // Revalidates only after a confirmed pick, because a cancelled dialog changes
                // nothing.
                CheckData();
            }
        }

        private void ucInner_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            alvaVel.frmSprCODE dlg = new alvaVel.frmSprCODE();
            // Same flow as the outer condition, but the result goes to the inner control.
            dlg.InitData(new dictMeasureStatus(), code, "Состояние", "name");

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ucInner.ucTextValue = dlg.Current.Value;
                ucInner.ucCODE = dlg.Current.Code;
                CheckData();
            }
        }

        private void ucMarka_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            alvaVel.frmSprCODE dlg = new alvaVel.frmSprCODE();
            // Same flow again, here for the marker condition.
            dlg.InitData(new dictMeasureStatus(), code, "Состояние", "name");

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ucMarka.ucTextValue = dlg.Current.Value;
                ucMarka.ucCODE = dlg.Current.Code;
                CheckData();
            }
        }

        /// <summary>
        /// Also attached to ucSK and ucVid, so any change in those fields revalidates the form.
        /// </summary>
        private void ucDateOMS_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            // Runs on any change to the date, the network type or the coordinate system, so Save
            // follows their validity at once.
            CheckData();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here. The controls are disposed by base.Dispose
            // through the form's Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_frmEditMeasure));
            this.btnNameDel = new System.Windows.Forms.Button();
            this.btnName = new System.Windows.Forms.Button();
            this.tbDistance = new System.Windows.Forms.TextBox();
            this.tbHorizAngleMin = new System.Windows.Forms.TextBox();
            this.lblHorizAngleMin = new System.Windows.Forms.Label();
            this.tbHorizAngleGrad = new System.Windows.Forms.TextBox();
            this.tbDirectAngleMin = new System.Windows.Forms.TextBox();
            this.lblDirectAngleMin = new System.Windows.Forms.Label();
            this.tbDirectAngleGrad = new System.Windows.Forms.TextBox();
            this.tbY = new System.Windows.Forms.TextBox();
            this.lblY = new System.Windows.Forms.Label();
            this.tbX = new System.Windows.Forms.TextBox();
            this.tbPointName = new System.Windows.Forms.TextBox();
            this.cbPointType = new System.Windows.Forms.ComboBox();
            this.lblDistance = new System.Windows.Forms.Label();
            this.lblHorizAngleGrad = new System.Windows.Forms.Label();
            this.lblDirectAngleGrad = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.lblPointName = new System.Windows.Forms.Label();
            this.lblPointType = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ttOMS = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucSK = new alvaVel.ucText();
            this.ucVid = new alvaVel.ucText();
            this.ucDateOMS = new alvaVel.ucText();
            this.ucMarka = new alvaVel.ucTextSprCODE();
            this.ucInner = new alvaVel.ucTextSprCODE();
            this.ucOuter = new alvaVel.ucTextSprCODE();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnNameDel
            // 
            this.btnNameDel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNameDel.Image = global::velriTo.Properties.Resources.Delete;
            this.btnNameDel.Location = new System.Drawing.Point(475, 0);
            this.btnNameDel.Name = "btnNameDel";
            this.btnNameDel.Size = new System.Drawing.Size(34, 24);
            this.btnNameDel.TabIndex = 3;
            this.ttOMS.SetToolTip(this.btnNameDel, "Очистка названия ОМС");
            this.btnNameDel.UseVisualStyleBackColor = true;
            this.btnNameDel.Click += new System.EventHandler(this.btnNameDel_Click);
            // 
            // btnName
            // 
            this.btnName.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnName.Image = global::velriTo.Properties.Resources.RefSel;
            this.btnName.Location = new System.Drawing.Point(509, 0);
            this.btnName.Name = "btnName";
            this.btnName.Size = new System.Drawing.Size(34, 24);
            this.btnName.TabIndex = 4;
            this.ttOMS.SetToolTip(this.btnName, "Выбор пункта ОМС из справочника");
            this.btnName.UseVisualStyleBackColor = true;
            this.btnName.Click += new System.EventHandler(this.btnName_Click);
            // 
            // tbDistance
            // 
            this.tbDistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDistance.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbDistance.Location = new System.Drawing.Point(167, 0);
            this.tbDistance.Name = "tbDistance";
            this.tbDistance.Size = new System.Drawing.Size(130, 20);
            this.tbDistance.TabIndex = 11;
            this.tbDistance.ModifiedChanged += new System.EventHandler(this.tbDistance_ModifiedChanged);
            // 
            // tbHorizAngleMin
            // 
            this.tbHorizAngleMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbHorizAngleMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbHorizAngleMin.Location = new System.Drawing.Point(386, 0);
            this.tbHorizAngleMin.Name = "tbHorizAngleMin";
            this.tbHorizAngleMin.Size = new System.Drawing.Size(157, 20);
            this.tbHorizAngleMin.TabIndex = 10;
            this.tbHorizAngleMin.ModifiedChanged += new System.EventHandler(this.tbHorizAngle_ModifiedChanged);
            // 
            // lblHorizAngleMin
            // 
            this.lblHorizAngleMin.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblHorizAngleMin.Location = new System.Drawing.Point(297, 0);
            this.lblHorizAngleMin.Name = "lblHorizAngleMin";
            this.lblHorizAngleMin.Size = new System.Drawing.Size(89, 22);
            this.lblHorizAngleMin.TabIndex = 46;
            this.lblHorizAngleMin.Text = "мин.";
            this.lblHorizAngleMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbHorizAngleGrad
            // 
            this.tbHorizAngleGrad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbHorizAngleGrad.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbHorizAngleGrad.Location = new System.Drawing.Point(167, 0);
            this.tbHorizAngleGrad.Name = "tbHorizAngleGrad";
            this.tbHorizAngleGrad.Size = new System.Drawing.Size(130, 20);
            this.tbHorizAngleGrad.TabIndex = 9;
            this.tbHorizAngleGrad.ModifiedChanged += new System.EventHandler(this.tbHorizAngle_ModifiedChanged);
            // 
            // tbDirectAngleMin
            // 
            this.tbDirectAngleMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDirectAngleMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDirectAngleMin.Location = new System.Drawing.Point(386, 0);
            this.tbDirectAngleMin.Name = "tbDirectAngleMin";
            this.tbDirectAngleMin.Size = new System.Drawing.Size(157, 20);
            this.tbDirectAngleMin.TabIndex = 8;
            this.tbDirectAngleMin.ModifiedChanged += new System.EventHandler(this.tbDirectAngle_ModifiedChanged);
            // 
            // lblDirectAngleMin
            // 
            this.lblDirectAngleMin.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDirectAngleMin.Location = new System.Drawing.Point(297, 0);
            this.lblDirectAngleMin.Name = "lblDirectAngleMin";
            this.lblDirectAngleMin.Size = new System.Drawing.Size(89, 22);
            this.lblDirectAngleMin.TabIndex = 45;
            this.lblDirectAngleMin.Text = "мин.";
            this.lblDirectAngleMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDirectAngleGrad
            // 
            this.tbDirectAngleGrad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDirectAngleGrad.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbDirectAngleGrad.Location = new System.Drawing.Point(167, 0);
            this.tbDirectAngleGrad.Name = "tbDirectAngleGrad";
            this.tbDirectAngleGrad.Size = new System.Drawing.Size(130, 20);
            this.tbDirectAngleGrad.TabIndex = 7;
            this.tbDirectAngleGrad.ModifiedChanged += new System.EventHandler(this.tbDirectAngle_ModifiedChanged);
            // 
            // tbY
            // 
            this.tbY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbY.Location = new System.Drawing.Point(386, 0);
            this.tbY.Name = "tbY";
            this.tbY.Size = new System.Drawing.Size(157, 20);
            this.tbY.TabIndex = 6;
            this.tbY.ModifiedChanged += new System.EventHandler(this.tbY_ModifiedChanged);
            // 
            // lblY
            // 
            this.lblY.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblY.Location = new System.Drawing.Point(297, 0);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(89, 22);
            this.lblY.TabIndex = 44;
            this.lblY.Text = "Координата Y";
            this.lblY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbX
            // 
            this.tbX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbX.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbX.Location = new System.Drawing.Point(167, 0);
            this.tbX.Name = "tbX";
            this.tbX.Size = new System.Drawing.Size(130, 20);
            this.tbX.TabIndex = 5;
            this.tbX.ModifiedChanged += new System.EventHandler(this.tbX_ModifiedChanged);
            // 
            // tbPointName
            // 
            this.tbPointName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPointName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPointName.Location = new System.Drawing.Point(0, 2);
            this.tbPointName.MaxLength = 300;
            this.tbPointName.Name = "tbPointName";
            this.tbPointName.Size = new System.Drawing.Size(308, 20);
            this.tbPointName.TabIndex = 2;
            this.tbPointName.ModifiedChanged += new System.EventHandler(this.tbPointName_ModifiedChanged);
            // 
            // cbPointType
            // 
            this.cbPointType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPointType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPointType.FormattingEnabled = true;
            this.cbPointType.Items.AddRange(new object[] {
            "Пункт опорно-межевой сети",
            "Пункт ГГС",
            "Точка участка",
            "Базовая станция GPS",
            "Пункт съемочного обоснования",
            "Межевой знак"});
            this.cbPointType.Location = new System.Drawing.Point(167, 0);
            this.cbPointType.Name = "cbPointType";
            this.cbPointType.Size = new System.Drawing.Size(376, 21);
            this.cbPointType.TabIndex = 1;
            this.cbPointType.SelectedIndexChanged += new System.EventHandler(this.cbPointType_SelectedIndexChanged);
            this.cbPointType.SelectionChangeCommitted += new System.EventHandler(this.cbPointType_SelectionChangeCommitted);
            // 
            // lblDistance
            // 
            this.lblDistance.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDistance.Location = new System.Drawing.Point(0, 0);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(167, 22);
            this.lblDistance.TabIndex = 38;
            this.lblDistance.Text = "Расстояние, м";
            this.lblDistance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHorizAngleGrad
            // 
            this.lblHorizAngleGrad.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblHorizAngleGrad.Location = new System.Drawing.Point(0, 0);
            this.lblHorizAngleGrad.Name = "lblHorizAngleGrad";
            this.lblHorizAngleGrad.Size = new System.Drawing.Size(167, 22);
            this.lblHorizAngleGrad.TabIndex = 37;
            this.lblHorizAngleGrad.Text = "Угол горизонтальный, град.";
            this.lblHorizAngleGrad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDirectAngleGrad
            // 
            this.lblDirectAngleGrad.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDirectAngleGrad.Location = new System.Drawing.Point(0, 0);
            this.lblDirectAngleGrad.Name = "lblDirectAngleGrad";
            this.lblDirectAngleGrad.Size = new System.Drawing.Size(167, 22);
            this.lblDirectAngleGrad.TabIndex = 35;
            this.lblDirectAngleGrad.Text = "Угол дирекционный, град.";
            this.lblDirectAngleGrad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblX
            // 
            this.lblX.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblX.Location = new System.Drawing.Point(0, 0);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(167, 22);
            this.lblX.TabIndex = 33;
            this.lblX.Text = "Координата Х";
            this.lblX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPointName
            // 
            this.lblPointName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPointName.Location = new System.Drawing.Point(0, 0);
            this.lblPointName.Name = "lblPointName";
            this.lblPointName.Size = new System.Drawing.Size(167, 24);
            this.lblPointName.TabIndex = 32;
            this.lblPointName.Text = "Название";
            this.lblPointName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPointType
            // 
            this.lblPointType.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPointType.Location = new System.Drawing.Point(0, 0);
            this.lblPointType.Name = "lblPointType";
            this.lblPointType.Size = new System.Drawing.Size(167, 23);
            this.lblPointType.TabIndex = 30;
            this.lblPointType.Text = "Тип точки";
            this.lblPointType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(336, 2);
            this.btnSave.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(438, 2);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Отменить";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ttOMS
            // 
            this.ttOMS.IsBalloon = true;
            this.ttOMS.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttOMS.ToolTipTitle = "Проложения";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 294);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(543, 26);
            this.panel1.TabIndex = 47;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucSK);
            this.panel2.Controls.Add(this.ucVid);
            this.panel2.Controls.Add(this.ucDateOMS);
            this.panel2.Controls.Add(this.ucMarka);
            this.panel2.Controls.Add(this.ucInner);
            this.panel2.Controls.Add(this.ucOuter);
            this.panel2.Controls.Add(this.panel8);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(543, 288);
            this.panel2.TabIndex = 48;
            // 
            // ucSK
            // 
            this.ucSK.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSK.Location = new System.Drawing.Point(0, 255);
            this.ucSK.Margin = new System.Windows.Forms.Padding(6);
            this.ucSK.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucSK.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucSK.Name = "ucSK";
            this.ucSK.ParentControl = null;
            this.ucSK.Size = new System.Drawing.Size(543, 24);
            this.ucSK.TabIndex = 11;
            this.ucSK.ucChanged = false;
            this.ucSK.ucCheckOK = true;
            this.ucSK.ucClearButton = false;
            this.ucSK.ucDataType = xmlControl.euDataType.dtText;
            this.ucSK.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucSK.ucDoubleValue = double.MinValue;
            this.ucSK.ucImageView = false;
            this.ucSK.ucIntValue = int.MinValue;
            this.ucSK.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucSK.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSK.ucMask = "";
            this.ucSK.ucNullable = true;
            this.ucSK.ucOK = false;
            this.ucSK.ucPassMask = false;
            this.ucSK.ucProcentValue = int.MinValue;
            this.ucSK.ucReadOnly = false;
            this.ucSK.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucSK.ucTextLabel = "Система координат пункта ";
            this.ucSK.ucTextValue = "";
            this.ucSK.ucWidthLabel = 165;
            this.ucSK.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucDateOMS_TextChangedEvent);
            // 
            // ucVid
            // 
            this.ucVid.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucVid.Location = new System.Drawing.Point(0, 231);
            this.ucVid.Margin = new System.Windows.Forms.Padding(6);
            this.ucVid.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucVid.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucVid.Name = "ucVid";
            this.ucVid.ParentControl = null;
            this.ucVid.Size = new System.Drawing.Size(543, 24);
            this.ucVid.TabIndex = 10;
            this.ucVid.ucChanged = false;
            this.ucVid.ucCheckOK = true;
            this.ucVid.ucClearButton = false;
            this.ucVid.ucDataType = xmlControl.euDataType.dtText;
            this.ucVid.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucVid.ucDoubleValue = double.MinValue;
            this.ucVid.ucImageView = false;
            this.ucVid.ucIntValue = int.MinValue;
            this.ucVid.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucVid.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVid.ucMask = "";
            this.ucVid.ucNullable = true;
            this.ucVid.ucOK = false;
            this.ucVid.ucPassMask = false;
            this.ucVid.ucProcentValue = int.MinValue;
            this.ucVid.ucReadOnly = false;
            this.ucVid.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucVid.ucTextLabel = "Вид геодезической сети";
            this.ucVid.ucTextValue = "";
            this.ucVid.ucWidthLabel = 165;
            this.ucVid.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucDateOMS_TextChangedEvent);
            // 
            // ucDateOMS
            // 
            this.ucDateOMS.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucDateOMS.Location = new System.Drawing.Point(0, 207);
            this.ucDateOMS.Margin = new System.Windows.Forms.Padding(6);
            this.ucDateOMS.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucDateOMS.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucDateOMS.Name = "ucDateOMS";
            this.ucDateOMS.ParentControl = null;
            this.ucDateOMS.Size = new System.Drawing.Size(543, 24);
            this.ucDateOMS.TabIndex = 9;
            this.ucDateOMS.ucChanged = false;
            this.ucDateOMS.ucCheckOK = true;
            this.ucDateOMS.ucClearButton = false;
            this.ucDateOMS.ucDataType = xmlControl.euDataType.dtDate;
            this.ucDateOMS.ucDateValue = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.ucDateOMS.ucDoubleValue = double.MinValue;
            this.ucDateOMS.ucImageView = false;
            this.ucDateOMS.ucIntValue = int.MinValue;
            this.ucDateOMS.ucLabelAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucDateOMS.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateOMS.ucMask = "";
            this.ucDateOMS.ucNullable = false;
            this.ucDateOMS.ucOK = false;
            this.ucDateOMS.ucPassMask = false;
            this.ucDateOMS.ucProcentValue = int.MinValue;
            this.ucDateOMS.ucReadOnly = false;
            this.ucDateOMS.ucTextFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucDateOMS.ucTextLabel = "Дата обследования";
            this.ucDateOMS.ucTextValue = "";
            this.ucDateOMS.ucWidthLabel = 165;
            this.ucDateOMS.TextChangedEvent += new xmlControl.gkoTextChangedEvent(this.ucDateOMS_TextChangedEvent);
            // 
            // ucMarka
            // 
            this.ucMarka.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucMarka.Location = new System.Drawing.Point(0, 183);
            this.ucMarka.Margin = new System.Windows.Forms.Padding(4);
            this.ucMarka.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucMarka.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucMarka.Name = "ucMarka";
            this.ucMarka.Size = new System.Drawing.Size(543, 24);
            this.ucMarka.TabIndex = 8;
            this.ucMarka.ucChanged = false;
            this.ucMarka.ucClearVisible = false;
            this.ucMarka.ucCODE = "";
            this.ucMarka.ucDOC = "";
            this.ucMarka.ucDOCId = -1;
            this.ucMarka.ucDocVisible = false;
            this.ucMarka.ucEnableEdit = false;
            this.ucMarka.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucMarka.ucNullable = false;
            this.ucMarka.ucOK = false;
            this.ucMarka.ucReadOnly = false;
            this.ucMarka.ucTextLabel = "Состояние марки";
            this.ucMarka.ucTextName = "";
            this.ucMarka.ucTextOnly = false;
            this.ucMarka.ucTextShort = "";
            this.ucMarka.ucTextValue = "";
            this.ucMarka.ucToolTipClear = "Очистить значение";
            this.ucMarka.ucToolTipDoc = "Документ";
            this.ucMarka.ucToolTipSelect = "Выбор";
            this.ucMarka.ucWidthLabel = 165;
            this.ucMarka.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucMarka_TextSprCODEChangedEvent);
            // 
            // ucInner
            // 
            this.ucInner.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucInner.Location = new System.Drawing.Point(0, 159);
            this.ucInner.Margin = new System.Windows.Forms.Padding(4);
            this.ucInner.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucInner.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucInner.Name = "ucInner";
            this.ucInner.Size = new System.Drawing.Size(543, 24);
            this.ucInner.TabIndex = 7;
            this.ucInner.ucChanged = false;
            this.ucInner.ucClearVisible = false;
            this.ucInner.ucCODE = "";
            this.ucInner.ucDOC = "";
            this.ucInner.ucDOCId = -1;
            this.ucInner.ucDocVisible = false;
            this.ucInner.ucEnableEdit = false;
            this.ucInner.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucInner.ucNullable = false;
            this.ucInner.ucOK = false;
            this.ucInner.ucReadOnly = false;
            this.ucInner.ucTextLabel = "Состояние центра знака";
            this.ucInner.ucTextName = "";
            this.ucInner.ucTextOnly = false;
            this.ucInner.ucTextShort = "";
            this.ucInner.ucTextValue = "";
            this.ucInner.ucToolTipClear = "Очистить значение";
            this.ucInner.ucToolTipDoc = "Документ";
            this.ucInner.ucToolTipSelect = "Выбор";
            this.ucInner.ucWidthLabel = 165;
            this.ucInner.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucInner_TextSprCODEChangedEvent);
            // 
            // ucOuter
            // 
            this.ucOuter.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucOuter.Location = new System.Drawing.Point(0, 135);
            this.ucOuter.Margin = new System.Windows.Forms.Padding(4);
            this.ucOuter.MaximumSize = new System.Drawing.Size(2000, 24);
            this.ucOuter.MinimumSize = new System.Drawing.Size(150, 24);
            this.ucOuter.Name = "ucOuter";
            this.ucOuter.Size = new System.Drawing.Size(543, 24);
            this.ucOuter.TabIndex = 6;
            this.ucOuter.ucChanged = false;
            this.ucOuter.ucClearVisible = false;
            this.ucOuter.ucCODE = "";
            this.ucOuter.ucDOC = "";
            this.ucOuter.ucDOCId = -1;
            this.ucOuter.ucDocVisible = false;
            this.ucOuter.ucEnableEdit = false;
            this.ucOuter.ucLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucOuter.ucNullable = false;
            this.ucOuter.ucOK = false;
            this.ucOuter.ucReadOnly = false;
            this.ucOuter.ucTextLabel = "Состояние наружного знака";
            this.ucOuter.ucTextName = "";
            this.ucOuter.ucTextOnly = false;
            this.ucOuter.ucTextShort = "";
            this.ucOuter.ucTextValue = "";
            this.ucOuter.ucToolTipClear = "Очистить значение";
            this.ucOuter.ucToolTipDoc = "Документ";
            this.ucOuter.ucToolTipSelect = "Выбор";
            this.ucOuter.ucWidthLabel = 165;
            this.ucOuter.TextSprCODEChangedEvent += new alvaVel.ucTextSprCODE.gkoTextSprCODEChangedEvent(this.ucOuter_TextSprCODEChangedEvent);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.tbDistance);
            this.panel8.Controls.Add(this.lblDistance);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 113);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(543, 22);
            this.panel8.TabIndex = 5;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.tbHorizAngleMin);
            this.panel7.Controls.Add(this.lblHorizAngleMin);
            this.panel7.Controls.Add(this.tbHorizAngleGrad);
            this.panel7.Controls.Add(this.lblHorizAngleGrad);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 91);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(543, 22);
            this.panel7.TabIndex = 4;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.tbDirectAngleMin);
            this.panel6.Controls.Add(this.lblDirectAngleMin);
            this.panel6.Controls.Add(this.tbDirectAngleGrad);
            this.panel6.Controls.Add(this.lblDirectAngleGrad);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 69);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(543, 22);
            this.panel6.TabIndex = 3;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.tbY);
            this.panel5.Controls.Add(this.lblY);
            this.panel5.Controls.Add(this.tbX);
            this.panel5.Controls.Add(this.lblX);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 47);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(543, 22);
            this.panel5.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel9);
            this.panel4.Controls.Add(this.lblPointName);
            this.panel4.Controls.Add(this.btnNameDel);
            this.panel4.Controls.Add(this.btnName);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 23);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(543, 24);
            this.panel4.TabIndex = 1;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.tbPointName);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(167, 0);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panel9.Size = new System.Drawing.Size(308, 24);
            this.panel9.TabIndex = 33;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cbPointType);
            this.panel3.Controls.Add(this.lblPointType);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(543, 23);
            this.panel3.TabIndex = 0;
            // 
            // _frmEditMeasure
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(543, 320);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_frmEditMeasure";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.EditMeasureDlg_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
