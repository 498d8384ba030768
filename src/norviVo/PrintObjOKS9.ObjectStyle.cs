/*
 * Fills a garveRo.ObjectStyle with the line, text and point settings used for drawing. The eight
 * plain line settings are fixed values in the code, and every other setting comes from a key read
 * through kiCommonType.SetupParams.GetValue. Color keys go through GetColorFromParam with a second
 * argument of Red, Black or Blue, depending on the group. The "okscb" keys go through
 * GetIndexFromParam with a second argument of 0, and the result is turned into a flag by comparing
 * it with 0. The method changes the passed object in place and returns nothing, so the caller
 * keeps the filled style.
 */
namespace norviVo {
    public partial class PrintObjOKS9 {
        /// <summary>
        /// The parameters are read again on every call, so a later call picks up changed setup
        /// values. A null objStyle makes the first assignment throw NullReferenceException before
        /// any setting is written.
        /// </summary>
        public void SetObjectStyleFromBase(garveRo.ObjectStyle objStyle) {
            // These plain line settings use no setup key. PRO lines are Red and ISX lines are
            // Black, for both ZU and CZU, and every simple flag is set to true.
            objStyle.LINECOLOR_ZU_PRO = System.Drawing.Color.Red;
            objStyle.LINESIMPLE_ZU_PRO = true;
            objStyle.LINECOLOR_ZU_ISX = System.Drawing.Color.Black;
            objStyle.LINESIMPLE_ZU_ISX = true;
            objStyle.LINECOLOR_CZU_PRO = System.Drawing.Color.Red;
            objStyle.LINESIMPLE_CZU_PRO = true;
            objStyle.LINECOLOR_CZU_ISX = System.Drawing.Color.Black;
            objStyle.LINESIMPLE_CZU_ISX = true;

            // Text colors for the ZU and CZU groups use the "okstKN" keys. Keys ending in P feed
            // the PRO fields with Red as the second argument; keys without it feed the ISX fields
            // with Black.
            objStyle.TEXTCOLOR_ZU_PRO = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZUP", true), System.Drawing.Color.Red);
            objStyle.TEXTCOLOR_ZU_ISX = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNZU", true), System.Drawing.Color.Black);
            // This takes the color just resolved for TEXTCOLOR_ZU_ISX instead of reading a key of
            // its own. It has to stay after that assignment, or it would copy whatever value
            // objStyle held before.
            objStyle.TEXTCOLOR_ZU_ISX_DEL = objStyle.TEXTCOLOR_ZU_ISX;
            objStyle.TEXTCOLOR_CZU_PRO = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZUP", true), System.Drawing.Color.Red);
            objStyle.TEXTCOLOR_CZU_ISX = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstKNCZU", true), System.Drawing.Color.Black);

            // Point text colors, all with Black as the second argument. Each N field reads a key
            // ending in "P", and its T twin reads the same key with "PT" at the end.
            objStyle.TEXTCOLOR_PT_CZU_ISX_N = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstIsxCZuP", true), System.Drawing.Color.Black);
            objStyle.TEXTCOLOR_PT_CZU_ISX_T = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstIsxCZuPT", true), System.Drawing.Color.Black);
            objStyle.TEXTCOLOR_PT_CZU_PRO_N = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstProCZuP", true), System.Drawing.Color.Black);
            objStyle.TEXTCOLOR_PT_CZU_PRO_T = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstProCZuPT", true), System.Drawing.Color.Black);
            objStyle.TEXTCOLOR_PT_ZU_ISX_N = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstIsxZuP", true), System.Drawing.Color.Black);
            objStyle.TEXTCOLOR_PT_ZU_ISX_T = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstIsxZuPT", true), System.Drawing.Color.Black);
            objStyle.TEXTCOLOR_PT_ZU_PRO_N = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstProZuP", true), System.Drawing.Color.Black);
            objStyle.TEXTCOLOR_PT_ZU_PRO_T = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstProZuPT", true), System.Drawing.Color.Black);

            // Each group line color is set next to its simple flag. The color reads an "oksp" key,
            // and the flag reads the matching "okscb" key. For example, if GetIndexFromParam
            // returns 0 the flag is true, and if it returns 1 or 2 the flag is false. PRO groups
            // pass Red as the color argument, and ISX groups further down pass Black.
            objStyle.LINECOLOR_GR_ZU_PRO_T = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProZuT", true), System.Drawing.Color.Red);
            objStyle.LINESIMPLE_GR_ZU_PRO_T = GetIndexFromParam(kiCommonType.SetupParams.GetValue("okscbProZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_ZU_PRO_N = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProZu", true), System.Drawing.Color.Red);
            objStyle.LINESIMPLE_GR_ZU_PRO_N = GetIndexFromParam(kiCommonType.SetupParams.GetValue("okscbProZu", true), 0) == 0;
            objStyle.LINECOLOR_GR_CZU_PRO_T = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProCZuT", true), System.Drawing.Color.Red);
            objStyle.LINESIMPLE_GR_CZU_PRO_T = GetIndexFromParam(kiCommonType.SetupParams.GetValue("okscbProCZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_CZU_PRO_N = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProCZu", true), System.Drawing.Color.Red);
            objStyle.LINESIMPLE_GR_CZU_PRO_N = GetIndexFromParam(kiCommonType.SetupParams.GetValue("okscbProCZu", true), 0) == 0;
            objStyle.LINECOLOR_GR_ZU_ISX_T = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxZuT", true), System.Drawing.Color.Black);
            objStyle.LINESIMPLE_GR_ZU_ISX_T = GetIndexFromParam(kiCommonType.SetupParams.GetValue("okscbIsxZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_ZU_ISX_N = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxZu", true), System.Drawing.Color.Black);
            objStyle.LINESIMPLE_GR_ZU_ISX_N = GetIndexFromParam(kiCommonType.SetupParams.GetValue("okscbIsxZu", true), 0) == 0;
            objStyle.LINECOLOR_GR_CZU_ISX_T = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxCZuT", true), System.Drawing.Color.Black);
            objStyle.LINESIMPLE_GR_CZU_ISX_T = GetIndexFromParam(kiCommonType.SetupParams.GetValue("okscbIsxCZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_CZU_ISX_N = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxCZu", true), System.Drawing.Color.Black);
            objStyle.LINESIMPLE_GR_CZU_ISX_N = GetIndexFromParam(kiCommonType.SetupParams.GetValue("okscbIsxCZu", true), 0) == 0;

            // Point colors and fill flags follow the same pairing, with the "P" and "PT" key
            // suffixes used for the point text colors. Fill is true only when the index comes back
            // as 0, and every color here gets Black as the second argument.
            objStyle.POINTCOLOR_CZU_ISX_N = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxCZuP", true), System.Drawing.Color.Black);
            objStyle.POINTFILL_CZU_ISX_N = GetIndexFromParam(kiCommonType.SetupParams.GetValue("okscbIsxCZuP", true), 0) == 0;
            objStyle.POINTCOLOR_CZU_ISX_T = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxCZuPT", true), System.Drawing.Color.Black);
            objStyle.POINTFILL_CZU_ISX_T = GetIndexFromParam(kiCommonType.SetupParams.GetValue("okscbIsxCZuPT", true), 0) == 0;
            objStyle.POINTCOLOR_ZU_ISX_N = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxZuP", true), System.Drawing.Color.Black);
            objStyle.POINTFILL_ZU_ISX_N = GetIndexFromParam(kiCommonType.SetupParams.GetValue("okscbIsxZuP", true), 0) == 0;
            objStyle.POINTCOLOR_ZU_ISX_T = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspIsxZuPT", true), System.Drawing.Color.Black);
            objStyle.POINTFILL_ZU_ISX_T = GetIndexFromParam(kiCommonType.SetupParams.GetValue("okscbIsxZuPT", true), 0) == 0;
            objStyle.POINTCOLOR_CZU_PRO_N = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProCZuP", true), System.Drawing.Color.Black);
            objStyle.POINTFILL_CZU_PRO_N = GetIndexFromParam(kiCommonType.SetupParams.GetValue("okscbProCZuP", true), 0) == 0;
            objStyle.POINTCOLOR_CZU_PRO_T = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProCZuPT", true), System.Drawing.Color.Black);
            objStyle.POINTFILL_CZU_PRO_T = GetIndexFromParam(kiCommonType.SetupParams.GetValue("okscbProCZuPT", true), 0) == 0;
            objStyle.POINTCOLOR_ZU_PRO_N = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProZuP", true), System.Drawing.Color.Black);
            objStyle.POINTFILL_ZU_PRO_N = GetIndexFromParam(kiCommonType.SetupParams.GetValue("okscbProZuP", true), 0) == 0;
            objStyle.POINTCOLOR_ZU_PRO_T = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspProZuPT", true), System.Drawing.Color.Black);
            objStyle.POINTFILL_ZU_PRO_T = GetIndexFromParam(kiCommonType.SetupParams.GetValue("okscbProZuPT", true), 0) == 0;

            // Step point colors all use Blue as the second argument. POINTCOLOR_STEP_SO reads the
            // key "okspPT_PSO", so its key name does not follow its field name.
            objStyle.POINTCOLOR_STEP_OMS = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspPT_OMS", true), System.Drawing.Color.Blue);
            objStyle.POINTCOLOR_STEP_MZ = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspPT_MZ", true), System.Drawing.Color.Blue);
            objStyle.POINTCOLOR_STEP_GPS = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspPT_GPS", true), System.Drawing.Color.Blue);
            objStyle.POINTCOLOR_STEP_SO = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspPT_PSO", true), System.Drawing.Color.Blue);
            objStyle.POINTCOLOR_STEP_TS = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspPT_TS", true), System.Drawing.Color.Blue);

            // Both step line colors read the key "okspPromer" with the same second argument, so
            // setup offers no separate key for the second one.
            objStyle.LINECOLOR_STEP_ONE = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspPromer", true), System.Drawing.Color.Blue);
            objStyle.LINECOLOR_STEP_TWO = GetColorFromParam(kiCommonType.SetupParams.GetValue("okspPromer", true), System.Drawing.Color.Blue);

            // The step text color reads "okstPromer", the "okst" text key that sits beside the
            // "oksp" line key used above.
            objStyle.TEXTCOLOR_STEP = GetColorFromParam(kiCommonType.SetupParams.GetValue("okstPromer", true), System.Drawing.Color.Blue);
        }
    }
}
