/*
 * Top navigation bar for an object's pages: it keeps the object handed in through RefreshPage,
 * enables or disables its section buttons from that object's type and its file's check state, and
 * on a click asks the parent ctrlTabPage to swap in the section named by the button's Tag and
 * refresh it with the object. The mode radio buttons check the parent file in or out. The Операции
 * and context menus export the children's points to MIF and import MIF regions as new child
 * objects or as parts. curObject starts null, so RefreshPage has to run before any handler or
 * RefreshControlMode.
 */
using System;
using System.Windows.Forms;
using kiCommonType;
using garveRo;
using allCommonTypeObmen;
using aldeLia;

namespace velriTo
{
    public partial class ctrlParcelTopButtons : UserControl, IALLPropPage<ALLObjectInfoItem>
    {
        /// <summary>
        /// The control is cast as the child of a ctrlTabPage in every handler, so it has to be
        /// placed inside one.
        /// </summary>
        public ctrlParcelTopButtons()
        {
            InitializeComponent();

            Dock = DockStyle.Top;

            curObject = null;

            // Each Tag is the page key handed to ctrlTabPage.ChangeZUDControl; btnMenu_Click reads
            // it from whichever button was clicked, so a new section button needs a Tag and the
            // btnMenu_Click handler.
            rbCommon.Tag = "Object";
            rbParts.Tag = "ObjectParts";
            rbPoints.Tag = "ObjectPoints";
            rbSegments.Tag = "ObjectSegments";
            rbStructure.Tag = "ObjectEZP";
            btnProject1.Tag = "Default";
            btnProject2.Tag = "ProjectObjects";
            rbMeazure.Tag = "ObjectMeazure";
            tsSubject.Tag = "ObjectSubject";
            tsExplanation.Tag = "ObjectExplanation";

            // The section buttons act as one radio group kept by hand; the bar opens with Общие
            // сведения selected.
            rbCommon.Checked = true;
            rbPoints.Checked = false;
            rbSegments.Checked = false;
            rbParts.Checked = false;
            rbMeazure.Checked = false;
            rbStructure.Checked = false;
            tsSubject.Checked = false;
            tsExplanation.Checked = false;
        }

        #region IALLPropPage<ALLObjectInfoItem> Members

        ALLObjectInfoItem curObject;

        ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject
        {
            get { return (curObject); }
        }

        /// <summary>
        /// Stores the object every handler works on. A bool tag of true resets the selection to
        /// Общие сведения, false only unchecks that button, and any other tag leaves the selection
        /// as it is; the enable states are then recomputed.
        /// </summary>
        void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, object tag)
        {
            curObject = oii;

            if (tag is bool)
            {
                rbCommon.Checked = (bool)tag;
                if (rbCommon.Checked)
                {
                    rbPoints.Checked = false;
                    rbSegments.Checked = false;
                    rbParts.Checked = false;
                    rbMeazure.Checked = false;
                    rbStructure.Checked = false;
                    tsSubject.Checked = false;
                    tsExplanation.Checked = false;
                }
            }

            RefreshControlMode();
        }
        #endregion

        #region EventForControl
        /// <summary>
        /// Takes the project from the object itself, or else from its parent object; with neither,
        /// the click does nothing.
        /// </summary>
        private void btnProject1_Click(object sender, EventArgs e)
        {
            ALLProjectInfoItem prj = null;
            if (curObject.Project != null)
                prj = curObject.Project;
            else if (curObject.Object != null)
                prj = curObject.Object.Project;
            if (prj != null)
            {
                ctrlTabPage parentCtrl = (ctrlTabPage)Parent;
                // Only the "Default" key is passed, without "ObjectTopButtons", and the page is
                // refreshed with the project's file rather than the object.
                parentCtrl.ChangeZUDControl(new string[] { (string)btnProject1.Tag });
                parentCtrl.RefreshControl<ALLFileInfoItem>(prj.File, null,null);
                // Marks Общие сведения again, so the section selection is back at the common page.
                rbCommon.Checked = true;
            }
        }

        private void btnProject2_Click(object sender, EventArgs e)
        {
            ALLProjectInfoItem prj = null;
            if (curObject.Project != null)
                prj = curObject.Project;
            else if (curObject.Object != null)
                prj = curObject.Object.Project;
            if (prj != null)
            {
                ctrlTabPage parentCtrl = (ctrlTabPage)Parent;
                // Unlike btnProject1, the project itself is refreshed, with the current object
                // passed as the third argument.
                parentCtrl.ChangeZUDControl(new string[] { (string)btnProject2.Tag });
                parentCtrl.RefreshControl<ALLProjectInfoItem>(prj, null, curObject);
                rbCommon.Checked = true;
            }
        }

        /// <summary>
        /// Checks the file in only when it is being edited; in any other state the click changes
        /// nothing and no refresh runs.
        /// </summary>
        private void rbModeView_Click(object sender, EventArgs e)
        {
            ALLFileInfoItem fi = curObject.FileParent;
            if (fi.dpCheckState == ALLFileCheckState.Editing)
            {
                fi.CheckIn();
                ctrlTabPage parentCtrl = (ctrlTabPage)Parent;
                parentCtrl.RefreshControl<ALLObjectInfoItem>(curObject, null,null);
            }
        }

        /// <summary>
        /// Checks the file out only from the None or Unknown state, then refreshes the page with
        /// the same object.
        /// </summary>
        private void rbModeEdit_Click(object sender, EventArgs e)
        {
            ALLFileInfoItem fi = curObject.FileParent;
            if (fi.dpCheckState == ALLFileCheckState.None || fi.dpCheckState == ALLFileCheckState.Unknown)
            {
                fi.CheckOut();
                ctrlTabPage parentCtrl = (ctrlTabPage)Parent;
                parentCtrl.RefreshControl<ALLObjectInfoItem>(curObject, null, null);
            }
        }
        #endregion

        /// <summary>
        /// Shows or hides the whole right-hand strip with both project buttons.
        /// </summary>
        public void EnableProjectButton(bool bEnable)
        {
            gbProjectButtons.Visible = bEnable;
        }

        public void RefreshControlMode()
        {
            // The mode radio buttons are set first because rbModeEdit.Checked then gates the
            // import and export items below; only the Editing state shows edit mode.
            if (curObject.FileParent.dpCheckState == ALLFileCheckState.Editing)
                rbModeEdit.Checked = true;
            else
                rbModeView.Checked = true;

            // bZU marks a single holding (ЕЗП); bCH marks an object that has a parent object. Unsaved (New)
            // objects have most sections disabled.
            var bZU = curObject.zuName == ALLZUName.Parcel;
            var bCH = curObject.Object != null;

            rbStructure.Enabled = bZU && !curObject.New;
            
            // Import, export and part import are always visible but work only on a saved object in
            // edit mode; ЕЗП import and export also need a single holding.
            tsmiImport.Visible = true;
            tsmiImport.Enabled = bZU && !curObject.New && rbModeEdit.Checked;

            tsmiExport.Visible = true;
            tsmiExport.Enabled = bZU && !curObject.New && rbModeEdit.Checked;

            btnImportPart.Visible = true;
            btnImportPart.Enabled = !curObject.New && rbModeEdit.Checked;

            // Chained assignment: all four share !curObject.New, then Ходы is further limited to
            // objects whose File is null.
            rbMeazure.Enabled = tsSubject.Enabled = btnProject2.Enabled = btnProject1.Enabled = !curObject.New;
            rbMeazure.Enabled = rbMeazure.Enabled && curObject.File == null;

            // Parts are offered only for a saved object that has no parent object.
            rbParts.Enabled = !curObject.New && !bCH;
            // Points and segments are offered only for parcels that are no single holding.
            rbPoints.Enabled = rbSegments.Enabled = !bZU && !curObject.New;

            // Пояснения needs both a null File and a parent file of type Scheme, regardless of the
            // New flag.
            tsExplanation.Enabled = curObject.File == null && curObject.FileParent.flType == ALLFileType.Scheme;
        }

        #region ImportExport
        private void ExportMIF()//Export
        {
            actListRegion ListReg = new actListRegion();
            // CounterObj is the index of the region just added for the current child;
            // CounterPoints counts the contours opened in that region, so CounterPoints - 1 is the
            // contour that takes the next point.
            int CounterObj = 0, CounterPoints = 0;

            // Every child becomes one MIF region, with its vellenixl number as the name.
            ALLObjectInfoItem[] objTemp = curObject.GetChildList(true);

            foreach (ALLObjectInfoItem obj in objTemp)
            {
                // A child with no points still adds a region, with no contours.
                CounterPoints = 0;
                ListReg.objRegion.Add(new actObjRegion(obj.zuVellenixlNumber, -1));

                // The first point always opens a contour; each later point with the Template flag
                // closes its contour after being added, so the next point opens a new one. For
                // points A, B(Template), C, D this gives contours A,B and C,D.
                bool bFirst = true;
                geomPointItem[] kpoints = geomPointItem.GetObjectPoints(obj.Id, true);
                for (int j = 0; j < kpoints.Length; j++)
                {
                    if (bFirst)
                    {
                        CounterPoints++;
                        ListReg.objRegion[CounterObj].objContur.Add(new actObjContur());
                        bFirst = false;
                    }
                    else
                        bFirst = ((kpoints[j].pntStatus & geomPointStatus.Template) == geomPointStatus.Template); //проверка на тему установки меток нового контура

                    geomPointItem KP = kpoints[j];
                    ListReg.objRegion[CounterObj].objContur[CounterPoints - 1].X.Add(KP.pntX);
                    ListReg.objRegion[CounterObj].objContur[CounterPoints - 1].Y.Add(KP.pntY);
                    // Angle and distance are written as 0 for every exported point.
                    ListReg.objRegion[CounterObj].objContur[CounterPoints - 1].Angle.Add(0);
                    ListReg.objRegion[CounterObj].objContur[CounterPoints - 1].Distance.Add(0);
                   
                }
                CounterObj++;
            }

            // RegConvert is called only when at least one child was found.
            if (ListReg.CountRegion > 0) //экспорт может быть даже не ЗУ - макет зу... 
                RegConvert.ExportEZPPointToMIF(ListReg);
        }

        /// <summary>
        /// Values above 1 are rounded to whole units when prR is set, else to two decimals; other
        /// values go to two decimals, except double.MinValue, which marks "no value" and is
        /// returned unchanged. With prR set, 12.5 gives 13 because midpoints round away from zero,
        /// while 0.456 gives 0.46 either way.
        /// </summary>
        public static double RoundIf(bool prR, double value)
        {
            if (value > 1)
            {
                if (prR)
                {
                    return Math.Round(value, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    return Math.Round(value, 2, MidpointRounding.AwayFromZero);
                }
            }
            else
                if (value != double.MinValue)
                    return Math.Round(value, 2, MidpointRounding.AwayFromZero);
                else
                return (value);

        }

        /// <summary>
        /// When the dialog is cancelled nothing is imported, but tsbImport_Click still switches and
        /// refreshes the page.
        /// </summary>
        private void ImportMIF()//Import
        {
            string Kind = string.Empty, Method = string.Empty, Way = string.Empty, Formula = string.Empty, UtPointNum = "N", DescFile = string.Empty;
            double Error = double.MinValue;
            bool CalcSquare = false, ChangeXY = false, ReNameXY = false, Adjust = false, RoundSquare = false, RoundDelta = false;

            EditEZPPointsDlg dlga = new EditEZPPointsDlg();

            if (dlga.ShowDialog() == DialogResult.OK)
            {
                Kind = dlga.Kind;
                Method = dlga.Method;
                Way = dlga.Way;
                Formula = dlga.Formula;
                Error = dlga.Error;
                UtPointNum = dlga.UtPointNum;
                CalcSquare = dlga.CalcSquare;
                DescFile = dlga.DescFile;
                ChangeXY = dlga.ChangeXY;
                ReNameXY = dlga.ReNameXY;
                Adjust = dlga.Adjust;
                RoundSquare = dlga.RoundSquare;
                RoundDelta = dlga.RoundDelta;
            }
            else
                return;
            dlga = null;

            // Reads the regions from the file the dialog chose, with the axis swap and point
            // renaming options passed through.
            actListRegion resultRegion = RegConvert.ImportPointFromMIF(DescFile, ChangeXY, ReNameXY);

            if (resultRegion.CountRegion > 0)
                for (int i = 0; i < resultRegion.CountRegion; i++)
                {
                    var ln = resultRegion.objRegion[i].Name;
                    // A region without a name is named after the current object, so the third
                    // region (i = 2) becomes zuVellenixlNumber followed by ":ЗУ3".
                    if (ln == string.Empty)
                        ln = curObject.zuVellenixlNumber + ":ЗУ" + (i + 1).ToString();

                    var desc = resultRegion.objRegion[i].DopName;
                    // Each region becomes a parcel of the single holding with its contour and points.
                    var ezp = new ALLObjectInfoItem(curObject.Parent, curObject.Id, ALLObjectType.UNKNOWN);
                    // The new object is saved with default values, the region's DopName as its
                    // description and the current object's Id, before its contour is built on
                    // ezp.Id.
                    ezp.Save(ezp.zuOperation, ln, "", "", double.MinValue, double.MinValue, double.MinValue, false, "", desc, "", "", "", -1, "", -1, "", "", -1,
                        double.MinValue, double.MinValue, "", curObject.Id, ALLObjectType.otNone, "", "", "");
                    // prLine picks an open line instead of a closed contour.
                    var cn = new geomContourItem(true, ezp.Id, "-", 0, 0, geomContourTypeObject.Object, geomContourType.New,
                        resultRegion.objRegion[i].prLine ? geomContourVid.Line : geomContourVid.Contour, "", "", "");
                    _ctrlObjectPoints.RegionToListImportStatic(ezp, resultRegion.objRegion[i], null, false, cn, Kind, Formula, Method);
                    double sq = resultRegion.objRegion[i].Square;
                    // The adjusted area comes from the region's Square, rounded to whole units if
                    // RoundSquare was chosen.
                    if (Adjust) ezp.AlterAdjustSquare(RoundIf(RoundSquare, sq), true);
                    // The delta uses the new object's own mtError; a region without an area gives
                    // double.MinValue, which RoundIf passes through.
                    if (CalcSquare) ezp.AlterDelta(RoundIf(RoundDelta, GetDeltaSquare(ezp, sq)));
                }
        }

        /// <summary>
        /// Maps "1" to true and "0" to false; any other string, null included, yields the default.
        /// </summary>
        private bool GetParam(string _value, bool _default)
        {
            if (_value == "1") return true;
            if (_value == "0") return false;
            return (_default);
        }

        /// <summary>
        /// The 5 is replaced by obj.mtError at once, so the result is 3.5 * sqrt(square) * mtError:
        /// an area of 400 with mtError 0.1 gives 3.5 * 20 * 0.1 = 7. An area of double.MinValue
        /// returns double.MinValue.
        /// </summary>
        public static double GetDeltaSquare(ALLObjectInfoItem obj, double square)
        {
            double curmtError = 5;//минимальный 
            double delta = double.MinValue;

            curmtError = obj.mtError;   
            if (square != double.MinValue)
                delta = 3.5 * Math.Sqrt(square) * curmtError;

            return delta;
        }

        /// <summary>
        /// After the import, cancelled or not, the page switches to the parts section with this bar
        /// kept and is refreshed.
        /// </summary>
        private void btnImportPart_Click(object sender, EventArgs e)
        {
            ImportPartMIF();
            ctrlTabPage parentCtrl = (ctrlTabPage)Parent;
            parentCtrl.ChangeZUDControl(new string[] { "ObjectParts", "ObjectTopButtons" });
            parentCtrl.RefreshControl<ALLObjectInfoItem>(curObject, null,null);
        }

        private void ImportPartMIF()//Import
        {
            string Kind = string.Empty, Method = string.Empty, Way = string.Empty, Formula = string.Empty, UtPointNum = "N", DescFile = string.Empty;
            double Error = double.MinValue;
            bool CalcSquare = false, ChangeXY = false, ReNameXY = false, Adjust = false, RoundSquare = false, RoundDelta = false;
            string FormulaCZU = string.Empty, DescCZU = string.Empty, SubjectCZU = string.Empty, DocCZU = string.Empty;
            int SubjectIDCZU = int.MinValue;

            EditPartPointsDlg dlg = new EditPartPointsDlg();
            // The part dialog is given the current object before it is shown.
            dlg.Object = curObject;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Kind = dlg.Kind;
                Method = dlg.Method;
                Way = dlg.Way;
                Formula = dlg.Formula;
                Error = dlg.Error;
                UtPointNum = dlg.UtPointNum;
                CalcSquare = dlg.CalcSquare;
                DescFile = dlg.DescFile;
                ChangeXY = dlg.ChangeXY;
                ReNameXY = dlg.ReNameXY;
                Adjust = dlg.Adjust;
                RoundSquare = dlg.RoundSquare;
                RoundDelta = dlg.RoundDelta;
                FormulaCZU = dlg.FormulaCZU;
                DescCZU = dlg.DescCZU;
                SubjectCZU = dlg.SubjectCZU;
                SubjectIDCZU = dlg.SubjectIDCZU;
                DocCZU = dlg.DocCZU;
            }
            else return;
            dlg = null;

            actListRegion resultRegion = RegConvert.ImportPointFromMIF(DescFile, ChangeXY, ReNameXY);

            if (resultRegion.CountRegion > 0)
                for (int i = 0; i < resultRegion.CountRegion; i++)
                {
                    string regionName = resultRegion.objRegion[i].Name;
                    // Unnamed regions are numbered from 1 by their position in the file.
                    if (regionName == string.Empty)
                        regionName = (i + 1).ToString();
                    // Each region becomes a part of the parcel with its contour and points.
                    var part = new ALLObjPartInfoItem(curObject, regionName, double.MinValue, DescCZU, Int32.MinValue, double.MinValue, FormulaCZU,
                        "", "", false, Int32.MinValue, "", "", "", true, false);
                    // The contour is of the ObjPart type and keyed on the new part's Id.
                    var cn = new geomContourItem(true, part.Id, "-", 0, 0, geomContourTypeObject.ObjPart, geomContourType.New,
                        resultRegion.objRegion[i].prLine ? geomContourVid.Line : geomContourVid.Contour, "", "", "");
                    // The points are imported with the current object as owner, while the contour
                    // passed in belongs to the part.
                    _ctrlObjectPoints.RegionToListImportStatic(curObject, resultRegion.objRegion[i], null, false, cn, Kind, Formula, Method);
                    double sq = resultRegion.objRegion[i].Square;
                    if (Adjust) part.AlterSquare(RoundIf(RoundSquare, sq));
                    // The part's delta is computed with the current object's mtError, not the
                    // part's.
                    if (CalcSquare) part.AlterDelta(RoundIf(RoundDelta, GetDeltaSquare(curObject, sq)));
                }
        }


        /// <summary>
        /// Runs the ЕЗП import, then shows the ЕЗП section with this bar and refreshes it with the
        /// current object.
        /// </summary>
        private void tsbImport_Click(object sender, EventArgs e)
        {
            ImportMIF();
            ctrlTabPage parentCtrl = (ctrlTabPage)Parent;
            parentCtrl.ChangeZUDControl(new string[] { "ObjectEZP", "ObjectTopButtons" });
            parentCtrl.RefreshControl<ALLObjectInfoItem>(curObject, null,null);
        }
        #endregion

        /// <summary>
        /// Shared by the context menu item and the Операции menu item; it only writes the export.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {            
            ExportMIF();
        }

        /// <summary>
        /// Shared by all eight section buttons; sender has to be a ToolStripButton whose Tag holds
        /// a page key.
        /// </summary>
        private void btnMenu_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb = (ToolStripButton)sender;
            ctrlTabPage parentCtrl = (ctrlTabPage)Parent;
            // "ObjectTopButtons" is passed with the section key so this bar stays on the page
            // after the swap.
            parentCtrl.ChangeZUDControl(new string[] { (string)tsb.Tag, "ObjectTopButtons" });
            parentCtrl.RefreshControl<ALLObjectInfoItem>(curObject, null,null);

            // All section buttons are cleared and only the clicked one is checked, keeping the
            // single-selection rule set up in the constructor.
            rbCommon.Checked = false;
            rbParts.Checked = false;
            rbPoints.Checked = false;
            rbSegments.Checked = false;
            rbStructure.Checked = false;
            rbMeazure.Checked = false;
            tsSubject.Checked = false;
            tsExplanation.Checked = false;
            tsb.Checked = true;
        }
    }
}
