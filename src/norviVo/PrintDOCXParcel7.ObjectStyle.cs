/*
 * Fills a caller-supplied ObjectStyle with line, text and point colours and with line-type and
 * point-fill flags, and hands out sequential labels for ids. SetObjectStyleFromBase mixes fixed
 * values with values read from SetupParams through GetColorFromParam and GetIndexFromParam.
 * GetNewNum keeps its id-to-number pairs in the instance list newnumpointPM, so labels depend on
 * the order of earlier calls on the same object.
 */
namespace norviVo
{
    using System.Data;
    using System.Drawing;
    using Novacode;
    using garveRo;
    using kiCommonType;

    public partial class PrintDOCXParcel7:PrintDOCXParcel6
    {

        /// <summary>
        /// Writes every style field it touches on objStyle and returns nothing. Each assignment
        /// stands alone, so the order of the blocks does not matter except for the copy to
        /// TEXTCOLOR_ZU_ISX_DEL.
        /// </summary>
        public void SetObjectStyleFromBase(ObjectStyle objStyle)
        {
            // The four ZU/CZU × PRO/ISX line colours and simple-line flags are fixed here and are
            // not read from SetupParams: PRO is red, ISX is black, and all four flags are true.
            objStyle.LINECOLOR_ZU_PRO = System.Drawing.Color.Red;
            objStyle.LINESIMPLE_ZU_PRO = true;
            objStyle.LINECOLOR_ZU_ISX = System.Drawing.Color.Black;
            objStyle.LINESIMPLE_ZU_ISX = true;
            objStyle.LINECOLOR_CZU_PRO = System.Drawing.Color.Red;
            objStyle.LINESIMPLE_CZU_PRO = true;
            objStyle.LINECOLOR_CZU_ISX = System.Drawing.Color.Black;
            objStyle.LINESIMPLE_CZU_ISX = true;

            // Text colours come from "t…" setup keys. Each call is paired with Red for PRO entries
            // and Black for ISX entries.
            objStyle.TEXTCOLOR_ZU_PRO = this.GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red);
            objStyle.TEXTCOLOR_ZU_ISX = this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black);
            // Copies the value just computed for TEXTCOLOR_ZU_ISX, so it must stay after that
            // line. Moving it above would copy whatever value the field held before.
            objStyle.TEXTCOLOR_ZU_ISX_DEL = objStyle.TEXTCOLOR_ZU_ISX;
            objStyle.TEXTCOLOR_CZU_PRO = this.GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red);
            objStyle.TEXTCOLOR_CZU_ISX = this.GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black);

            // The _N/_T text colours use the same "t…P" / "t…PT" keys that the point block below
            // reads with a "p" prefix.
            objStyle.TEXTCOLOR_PT_CZU_ISX_N = this.GetColorFromParam(SetupParams.GetValue("tIsxCZuP", true), Color.Black);
            objStyle.TEXTCOLOR_PT_CZU_ISX_T = this.GetColorFromParam(SetupParams.GetValue("tIsxCZuPT", true), Color.Black);
            objStyle.TEXTCOLOR_PT_CZU_PRO_N = this.GetColorFromParam(SetupParams.GetValue("tProCZuP", true), Color.Red);
            objStyle.TEXTCOLOR_PT_CZU_PRO_T = this.GetColorFromParam(SetupParams.GetValue("tProCZuPT", true), Color.Red);
            objStyle.TEXTCOLOR_PT_ZU_ISX_N = this.GetColorFromParam(SetupParams.GetValue("tIsxZuP", true), Color.Black);
            objStyle.TEXTCOLOR_PT_ZU_ISX_T = this.GetColorFromParam(SetupParams.GetValue("tIsxZuPT", true), Color.Black);
            objStyle.TEXTCOLOR_PT_ZU_PRO_N = this.GetColorFromParam(SetupParams.GetValue("tProZuP", true), Color.Red);
            objStyle.TEXTCOLOR_PT_ZU_PRO_T = this.GetColorFromParam(SetupParams.GetValue("tProZuPT", true), Color.Red);

            // Line colours for the GR fields are read from "p…" keys, and the matching simple
            // flags from "cb…" keys.
            objStyle.LINECOLOR_GR_ZU_PRO_T = this.GetColorFromParam(SetupParams.GetValue("pProZuT", true), Color.Red);
            // A flag is true only when the returned index equals 0. The default index passed is 0
            // for every _T key and 1 for every _N key.
            objStyle.LINESIMPLE_GR_ZU_PRO_T = this.GetIndexFromParam(SetupParams.GetValue("cbProZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_ZU_PRO_N = this.GetColorFromParam(SetupParams.GetValue("pProZu", true), Color.Red);
            objStyle.LINESIMPLE_GR_ZU_PRO_N = this.GetIndexFromParam(SetupParams.GetValue("cbProZu", true), 1) == 0;
            objStyle.LINECOLOR_GR_CZU_PRO_T = this.GetColorFromParam(SetupParams.GetValue("pProCZuT", true), Color.Red);
            objStyle.LINESIMPLE_GR_CZU_PRO_T = this.GetIndexFromParam(SetupParams.GetValue("cbProCZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_CZU_PRO_N = this.GetColorFromParam(SetupParams.GetValue("pProCZu", true), Color.Red);
            objStyle.LINESIMPLE_GR_CZU_PRO_N = this.GetIndexFromParam(SetupParams.GetValue("cbProCZu", true), 1) == 0;
            objStyle.LINECOLOR_GR_ZU_ISX_T = this.GetColorFromParam(SetupParams.GetValue("pIsxZuT", true), Color.Black);
            objStyle.LINESIMPLE_GR_ZU_ISX_T = this.GetIndexFromParam(SetupParams.GetValue("cbIsxZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_ZU_ISX_N = this.GetColorFromParam(SetupParams.GetValue("pIsxZu", true), Color.Black);
            objStyle.LINESIMPLE_GR_ZU_ISX_N = this.GetIndexFromParam(SetupParams.GetValue("cbIsxZu", true), 1) == 0;
            objStyle.LINECOLOR_GR_CZU_ISX_T = this.GetColorFromParam(SetupParams.GetValue("pIsxCZuT", true), Color.Black);
            objStyle.LINESIMPLE_GR_CZU_ISX_T = this.GetIndexFromParam(SetupParams.GetValue("cbIsxCZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_CZU_ISX_N = this.GetColorFromParam(SetupParams.GetValue("pIsxCZu", true), Color.Black);
            objStyle.LINESIMPLE_GR_CZU_ISX_N = this.GetIndexFromParam(SetupParams.GetValue("cbIsxCZu", true), 1) == 0;

            // The point blocks follow the same pattern as the GR lines. POINTFILL is true only for
            // index 0, and its default index is again 0 for _T and 1 for _N.
            objStyle.POINTCOLOR_CZU_ISX_N = this.GetColorFromParam(SetupParams.GetValue("pIsxCZuP", true), Color.Black);
            objStyle.POINTFILL_CZU_ISX_N = this.GetIndexFromParam(SetupParams.GetValue("cbIsxCZuP", true), 1) == 0;
            objStyle.POINTCOLOR_CZU_ISX_T = this.GetColorFromParam(SetupParams.GetValue("pIsxCZuPT", true), Color.Black);
            objStyle.POINTFILL_CZU_ISX_T = this.GetIndexFromParam(SetupParams.GetValue("cbIsxCZuPT", true), 0) == 0;
            objStyle.POINTCOLOR_ZU_ISX_N = this.GetColorFromParam(SetupParams.GetValue("pIsxZuP", true), Color.Black);
            objStyle.POINTFILL_ZU_ISX_N = this.GetIndexFromParam(SetupParams.GetValue("cbIsxZuP", true), 1) == 0;
            objStyle.POINTCOLOR_ZU_ISX_T = this.GetColorFromParam(SetupParams.GetValue("pIsxZuPT", true), Color.Black);
            objStyle.POINTFILL_ZU_ISX_T = this.GetIndexFromParam(SetupParams.GetValue("cbIsxZuPT", true), 0) == 0;
            objStyle.POINTCOLOR_CZU_PRO_N = this.GetColorFromParam(SetupParams.GetValue("pProCZuP", true), Color.Red);
            objStyle.POINTFILL_CZU_PRO_N = this.GetIndexFromParam(SetupParams.GetValue("cbProCZuP", true), 1) == 0;
            objStyle.POINTCOLOR_CZU_PRO_T = this.GetColorFromParam(SetupParams.GetValue("pProCZuPT", true), Color.Red);
            objStyle.POINTFILL_CZU_PRO_T = this.GetIndexFromParam(SetupParams.GetValue("cbProCZuPT", true), 0) == 0;
            objStyle.POINTCOLOR_ZU_PRO_N = this.GetColorFromParam(SetupParams.GetValue("pProZuP", true), Color.Red);
            objStyle.POINTFILL_ZU_PRO_N = this.GetIndexFromParam(SetupParams.GetValue("cbProZuP", true), 1) == 0;
            objStyle.POINTCOLOR_ZU_PRO_T = this.GetColorFromParam(SetupParams.GetValue("pProZuPT", true), Color.Red);
            objStyle.POINTFILL_ZU_PRO_T = this.GetIndexFromParam(SetupParams.GetValue("cbProZuPT", true), 0) == 0;
            // The five STEP point colours each have their own key, and all are paired with Blue.
            objStyle.POINTCOLOR_STEP_OMS = this.GetColorFromParam(SetupParams.GetValue("pPT_OMS", true), Color.Blue);
            objStyle.POINTCOLOR_STEP_MZ = this.GetColorFromParam(SetupParams.GetValue("pPT_MZ", true), Color.Blue);
            objStyle.POINTCOLOR_STEP_GPS = this.GetColorFromParam(SetupParams.GetValue("pPT_GPS", true), Color.Blue);
            objStyle.POINTCOLOR_STEP_SO = this.GetColorFromParam(SetupParams.GetValue("pPT_PSO", true), Color.Blue);
            objStyle.POINTCOLOR_STEP_TS = this.GetColorFromParam(SetupParams.GetValue("pPT_TS", true), Color.Blue);

            // LINECOLOR_STEP_ONE and LINECOLOR_STEP_TWO are both read from "pPromer", so they
            // always get the same colour.
            objStyle.LINECOLOR_STEP_ONE = this.GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.Blue);
            objStyle.LINECOLOR_STEP_TWO = this.GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.Blue);
            objStyle.TEXTCOLOR_STEP = this.GetColorFromParam(SetupParams.GetValue("tPromer", true), Color.Blue);
        }

        /// <summary>
        /// Returns "н" followed by the number stored for id, and assigns the next free number the
        /// first time an id is seen. For example, starting from an empty list, id 42 gives "н1",
        /// then id 7 gives "н2", and a later id 42 gives "н1" again.
        /// </summary>
        public string GetNewNum(long id)
        {
            string newNum = string.Empty;

            bool isNew = false;
            // The loop has no break, so the whole list is scanned, and if an id were stored twice
            // the last matching entry would win.
            foreach (PointD newpoint in this.newnumpointPM)
            {
                if (newpoint.X == id)
                {
                    // X holds the id and Y holds its assigned number.
                    newNum = "н" + newpoint.Y.ToString();
                    isNew = true;
                }
            }
            // The new number is Count + 1, so numbers run 1, 2, 3 and so on in order of first
            // request, as long as entries are only ever appended.
            if (!isNew)
            {
                newNum = "н" + (this.newnumpointPM.Count + 1).ToString();
                // Count is read again before the Add, so the stored number matches the one put
                // into newNum.
                this.newnumpointPM.Add(new PointD(id, this.newnumpointPM.Count + 1));
            }


            return newNum;
        }
    }
}
