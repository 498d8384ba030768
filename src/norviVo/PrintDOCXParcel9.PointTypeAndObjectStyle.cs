/*
 * Turns print setup parameters into drawing styles and hands out new point labels.
 * GetTypePointMeasure reads a style index and a color from SetupParams for each kind of measured
 * point, then maps that index to a numeric point type code and a UslObozType.
 * SetObjectStyleFromBase fills an ObjectStyle with fixed line colors plus colors and flags taken
 * from setup parameters, each with a fallback default. GetNewNum keeps state in newnumpointPM, a
 * list of PointD pairs whose X holds an id and Y the number assigned to it, so the same id gets
 * the same label for as long as the list is kept.
 */
using System.Drawing;
using kiCommonType;
using System.Xml.Linq;

namespace norviVo
{
    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// Returns its results only through out parameters. The name is the given Text unchanged,
        /// and the other three outputs are reset first so that every path leaves them set.
        /// </summary>
        public void GetTypePointMeasure(geomMeasurePointType type, UslOboz8 UO, string Text,
            out int ptype, out Color pcolor, out string name, out UslObozType typeuo)
        {
            // An index of -1 means the point type is not one of the known kinds. The second switch
            // maps it to the plain point style.
            int i = -1;
            ptype = 0;
            pcolor = Color.Black;
            name = Text;
            typeuo = UslObozType.uoPointNone;

            // Each known kind reads its own combobox index key and its own color key. The default
            // index differs per kind, so an unset parameter still gives each kind its own style.
            // For example, omPointOms with no cbPT_OMS value gives index 2, which maps to ptype 4
            // and uoPointOMS. Colors fall back to blue.
            switch (type)
            {
                case geomMeasurePointType.omPointOms:
                    i = GetIndexFromParam(SetupParams.GetValue("cbPT_OMS", true), 2);
                    pcolor = GetColorFromParam(SetupParams.GetValue("pPT_OMS", true), Color.Blue);
                    break;
                case geomMeasurePointType.omMiddlePoint:
                    i = GetIndexFromParam(SetupParams.GetValue("cbPT_MZ", true), 3);
                    pcolor = GetColorFromParam(SetupParams.GetValue("pPT_MZ", true), Color.Blue);
                    break;
                case geomMeasurePointType.omGpsPoint:
                    i = GetIndexFromParam(SetupParams.GetValue("cbPT_GPS", true), 0);
                    pcolor = GetColorFromParam(SetupParams.GetValue("pPT_GPS", true), Color.Blue);
                    break;
                case geomMeasurePointType.omCornerPoint:
                    i = GetIndexFromParam(SetupParams.GetValue("cbPT_PSO", true), 4);
                    pcolor = GetColorFromParam(SetupParams.GetValue("pPT_PSO", true), Color.Blue);
                    break;
                case geomMeasurePointType.omTiesPoint:
                    i = GetIndexFromParam(SetupParams.GetValue("cbPT_TS", true), 1);
                    pcolor = GetColorFromParam(SetupParams.GetValue("pPT_TS", true), Color.Blue);
                    break;
                // An unknown point type keeps index -1, so it gets ptype 2 and uoPointNone, still
                // drawn in blue.
                default:
                    i = -1;
                    pcolor = Color.Blue;
                    break;
            }
            // Maps the style index, not the point kind, to the output. A GPS point whose setup
            // index is 3 is therefore drawn with ptype 11 and uoPointMZ. An index outside -1..4
            // from the setup matches no case, and ptype stays 0 with typeuo at uoPointNone.
            switch (i)
            {
                case 0:
                    ptype = 12;
                    typeuo = UslObozType.uoPointGPS;
                    break;
                case 1:
                    ptype = 14;
                    typeuo = UslObozType.uoPointTS;
                    break;
                case 2:
                    ptype = 4;
                    typeuo = UslObozType.uoPointOMS;
                    break;
                case 3:
                    ptype = 11;
                    typeuo = UslObozType.uoPointMZ;
                    break;
                case 4:
                    ptype = 13;
                    typeuo = UslObozType.uoPointPunktSO;
                    break;
                case -1:
                    ptype = 2;
                    typeuo = UslObozType.uoPointNone;
                    break;
            }
        }
        /// <summary>
        /// Writes into the caller's ObjectStyle and reads every parameter again on each call, so
        /// later setup changes take effect on the next call.
        /// </summary>
        public void SetObjectStyleFromBase(garveRo.ObjectStyle objStyle)
        {
            // These outline colors and simple-line flags are fixed and are not read from the
            // setup.
            objStyle.LINECOLOR_ZU_PRO = Color.Red;
            objStyle.LINESIMPLE_ZU_PRO = true;
            objStyle.LINECOLOR_ZU_ISX = Color.Black;
            objStyle.LINESIMPLE_ZU_ISX = true;

            objStyle.LINECOLOR_CZU_PRO = Color.Red;
            objStyle.LINESIMPLE_CZU_PRO = true;
            objStyle.LINECOLOR_CZU_ISX = Color.Black;
            objStyle.LINESIMPLE_CZU_ISX = true;

            objStyle.TEXTCOLOR_ZU_PRO = GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red);
            objStyle.TEXTCOLOR_ZU_ISX = GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black);
            // The color for deleted items is copied from the current existing-item text color, so
            // it follows tKNZU rather than having its own key.
            objStyle.TEXTCOLOR_ZU_ISX_DEL = objStyle.TEXTCOLOR_ZU_ISX;

            objStyle.TEXTCOLOR_CZU_PRO = GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red);
            objStyle.TEXTCOLOR_CZU_ISX = GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black);

            objStyle.TEXTCOLOR_PT_CZU_ISX_N = GetColorFromParam(SetupParams.GetValue("tIsxCZuP", true), Color.Black);
            objStyle.TEXTCOLOR_PT_CZU_ISX_T = GetColorFromParam(SetupParams.GetValue("tIsxCZuPT", true), Color.Black);
            objStyle.TEXTCOLOR_PT_CZU_PRO_N = GetColorFromParam(SetupParams.GetValue("tProCZuP", true), Color.Red);
            objStyle.TEXTCOLOR_PT_CZU_PRO_T = GetColorFromParam(SetupParams.GetValue("tProCZuPT", true), Color.Red);
            objStyle.TEXTCOLOR_PT_ZU_ISX_N = GetColorFromParam(SetupParams.GetValue("tIsxZuP", true), Color.Black);
            objStyle.TEXTCOLOR_PT_ZU_ISX_T = GetColorFromParam(SetupParams.GetValue("tIsxZuPT", true), Color.Black);
            objStyle.TEXTCOLOR_PT_ZU_PRO_N = GetColorFromParam(SetupParams.GetValue("tProZuP", true), Color.Red);
            objStyle.TEXTCOLOR_PT_ZU_PRO_T = GetColorFromParam(SetupParams.GetValue("tProZuPT", true), Color.Red);

            objStyle.LINECOLOR_GR_ZU_PRO_T = GetColorFromParam(SetupParams.GetValue("pProZuT", true), Color.Red);
            // A line is simple only when the setup index is 0. The T variants default to 0, so
            // they are simple when unset. The N variants default to 1, so they are not simple when
            // unset. For example, a missing cbProZu gives 1 == 0, which is false.
            objStyle.LINESIMPLE_GR_ZU_PRO_T = GetIndexFromParam(SetupParams.GetValue("cbProZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_ZU_PRO_N = GetColorFromParam(SetupParams.GetValue("pProZu", true), Color.Red);
            objStyle.LINESIMPLE_GR_ZU_PRO_N = GetIndexFromParam(SetupParams.GetValue("cbProZu", true), 1) == 0;
            objStyle.LINECOLOR_GR_CZU_PRO_T = GetColorFromParam(SetupParams.GetValue("pProCZuT", true), Color.Red);
            objStyle.LINESIMPLE_GR_CZU_PRO_T = GetIndexFromParam(SetupParams.GetValue("cbProCZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_CZU_PRO_N = GetColorFromParam(SetupParams.GetValue("pProCZu", true), Color.Red);
            objStyle.LINESIMPLE_GR_CZU_PRO_N = GetIndexFromParam(SetupParams.GetValue("cbProCZu", true), 1) == 0;

            objStyle.LINECOLOR_GR_ZU_ISX_T = GetColorFromParam(SetupParams.GetValue("pIsxZuT", true), Color.Black);
            objStyle.LINESIMPLE_GR_ZU_ISX_T = GetIndexFromParam(SetupParams.GetValue("cbIsxZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_ZU_ISX_N = GetColorFromParam(SetupParams.GetValue("pIsxZu", true), Color.Black);
            objStyle.LINESIMPLE_GR_ZU_ISX_N = GetIndexFromParam(SetupParams.GetValue("cbIsxZu", true), 1) == 0;
            objStyle.LINECOLOR_GR_CZU_ISX_T = GetColorFromParam(SetupParams.GetValue("pIsxCZuT", true), Color.Black);
            objStyle.LINESIMPLE_GR_CZU_ISX_T = GetIndexFromParam(SetupParams.GetValue("cbIsxCZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_CZU_ISX_N = GetColorFromParam(SetupParams.GetValue("pIsxCZu", true), Color.Black);
            objStyle.LINESIMPLE_GR_CZU_ISX_N = GetIndexFromParam(SetupParams.GetValue("cbIsxCZu", true), 1) == 0;

            objStyle.POINTCOLOR_CZU_ISX_N = GetColorFromParam(SetupParams.GetValue("pIsxCZuP", true), Color.Black);
            // The point fill flags follow the same rule: filled only for index 0. The N variants
            // default to 1 (not filled) and the T variants default to 0 (filled).
            objStyle.POINTFILL_CZU_ISX_N = GetIndexFromParam(SetupParams.GetValue("cbIsxCZuP", true), 1) == 0;
            objStyle.POINTCOLOR_CZU_ISX_T = GetColorFromParam(SetupParams.GetValue("pIsxCZuPT", true), Color.Black);
            objStyle.POINTFILL_CZU_ISX_T = GetIndexFromParam(SetupParams.GetValue("cbIsxCZuPT", true), 0) == 0;
            objStyle.POINTCOLOR_ZU_ISX_N = GetColorFromParam(SetupParams.GetValue("pIsxZuP", true), Color.Black);
            objStyle.POINTFILL_ZU_ISX_N = GetIndexFromParam(SetupParams.GetValue("cbIsxZuP", true), 1) == 0;
            objStyle.POINTCOLOR_ZU_ISX_T = GetColorFromParam(SetupParams.GetValue("pIsxZuPT", true), Color.Black);
            objStyle.POINTFILL_ZU_ISX_T = GetIndexFromParam(SetupParams.GetValue("cbIsxZuPT", true), 0) == 0;

            objStyle.POINTCOLOR_CZU_PRO_N = GetColorFromParam(SetupParams.GetValue("pProCZuP", true), Color.Red);
            objStyle.POINTFILL_CZU_PRO_N = GetIndexFromParam(SetupParams.GetValue("cbProCZuP", true), 1) == 0;
            objStyle.POINTCOLOR_CZU_PRO_T = GetColorFromParam(SetupParams.GetValue("pProCZuPT", true), Color.Red);
            objStyle.POINTFILL_CZU_PRO_T = GetIndexFromParam(SetupParams.GetValue("cbProCZuPT", true), 0) == 0;
            objStyle.POINTCOLOR_ZU_PRO_N = GetColorFromParam(SetupParams.GetValue("pProZuP", true), Color.Red);
            objStyle.POINTFILL_ZU_PRO_N = GetIndexFromParam(SetupParams.GetValue("cbProZuP", true), 1) == 0;
            objStyle.POINTCOLOR_ZU_PRO_T = GetColorFromParam(SetupParams.GetValue("pProZuPT", true), Color.Red);
            objStyle.POINTFILL_ZU_PRO_T = GetIndexFromParam(SetupParams.GetValue("cbProZuPT", true), 0) == 0;

            // These read the same color keys as GetTypePointMeasure, so point colors in the style
            // match the colors returned there for each kind.
            objStyle.POINTCOLOR_STEP_OMS = GetColorFromParam(SetupParams.GetValue("pPT_OMS", true), Color.Blue);
            objStyle.POINTCOLOR_STEP_MZ = GetColorFromParam(SetupParams.GetValue("pPT_MZ", true), Color.Blue);
            objStyle.POINTCOLOR_STEP_GPS = GetColorFromParam(SetupParams.GetValue("pPT_GPS", true), Color.Blue);
            objStyle.POINTCOLOR_STEP_SO = GetColorFromParam(SetupParams.GetValue("pPT_PSO", true), Color.Blue);
            objStyle.POINTCOLOR_STEP_TS = GetColorFromParam(SetupParams.GetValue("pPT_TS", true), Color.Blue);
            // Both line colors come from the single pPromer key, so they always match.
            objStyle.LINECOLOR_STEP_ONE = GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.Blue);
            objStyle.LINECOLOR_STEP_TWO = GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.Blue);
            objStyle.TEXTCOLOR_STEP = GetColorFromParam(SetupParams.GetValue("tPromer", true), Color.Blue);
        }
        /// <summary>
        /// Returns a label made of "н" followed by a number. An id seen before reuses its stored
        /// number, and a new id is given the next number and recorded.
        /// </summary>
        public string GetNewNum(long id)
        {
            string res = string.Empty;
            bool e = false;
            // The loop does not stop at the first match. If the list held the same id twice, the
            // last entry would set the result.
            foreach (garveRo.PointD pt in newnumpointPM)
            {
                if (pt.X == id)
                {
                    res = "н" + pt.Y.ToString();
                    e = true;
                }
            }
            if (!e)
            {
                // The number is the list count plus one, read before Add, so the label and the
                // stored Y agree. With an empty list this gives "н1" and stores (id, 1). The next
                // new id gives "н2".
                res = "н" + (newnumpointPM.Count + 1).ToString();
                newnumpointPM.Add(new garveRo.PointD(id, newnumpointPM.Count + 1));
            }
            return res;
        }
    }
}
