/*
 * Fills a passed object style with the colors and flags used when printing. The line colors and
 * simple-line flags for the four ZU/CZU and PRO/ISX groups are fixed in code. Text, grid-line,
 * point and step settings are read from setup parameters, each with a default color or index
 * passed next to its key. Every assignment runs on each call, so a repeated call overwrites all
 * the fields set here. Fields of the style not named here keep their earlier values. The boolean
 * grid and point flags come from a stored index compared with zero.
 */
using kiCommonType;
using System.Drawing;

namespace norviVo
{
    public partial class PrintObjOKS7
    {
        /// <summary>
        /// For the fixed lines, the ZU/CZU text colors and the grid lines, PRO groups default to
        /// red and ISX groups to black. The precision-text and point colors default to black for
        /// every group, and the step settings default to blue.
        /// </summary>
        public void SetObjectStyleFromBase(garveRo.ObjectStyle objStyle)
        {
            // These four line colors and simple flags do not read setup parameters, so changing
            // them needs a code change rather than a setting.
            objStyle.LINECOLOR_ZU_PRO = Color.Red;
            objStyle.LINESIMPLE_ZU_PRO = true;

            objStyle.LINECOLOR_ZU_ISX = Color.Black;
            objStyle.LINESIMPLE_ZU_ISX = true;

            objStyle.LINECOLOR_CZU_PRO = Color.Red;
            objStyle.LINESIMPLE_CZU_PRO = true;

            objStyle.LINECOLOR_CZU_ISX = Color.Black;
            objStyle.LINESIMPLE_CZU_ISX = true;

            // Text color keys use the okst prefix, and each is read with its group's default
            // color.
            objStyle.TEXTCOLOR_ZU_PRO = GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red);
            objStyle.TEXTCOLOR_ZU_ISX = GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black);
            // Copies the ISX text color that the line above has just resolved, so the deleted
            // variant always follows the same setting. Moving this line above that read would copy
            // whatever the field held before.
            objStyle.TEXTCOLOR_ZU_ISX_DEL = objStyle.TEXTCOLOR_ZU_ISX;
            objStyle.TEXTCOLOR_CZU_PRO = GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red);
            objStyle.TEXTCOLOR_CZU_ISX = GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black);

            //цвет текста и значний точности в ип по части общих показателей для кз и зу (по отдельности)
            objStyle.TEXTCOLOR_PT_CZU_ISX_N = GetColorFromParam(SetupParams.GetValue("okstIsxCZuP", true), Color.Black);
            // Within each pair, the N and T keys differ only by a trailing T, so the two colors
            // are separate settings that can differ.
            objStyle.TEXTCOLOR_PT_CZU_ISX_T = GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT", true), Color.Black);

            objStyle.TEXTCOLOR_PT_CZU_PRO_N = GetColorFromParam(SetupParams.GetValue("okstProCZuP", true), Color.Black);
            objStyle.TEXTCOLOR_PT_CZU_PRO_T = GetColorFromParam(SetupParams.GetValue("okstProCZuPT", true), Color.Black);

            objStyle.TEXTCOLOR_PT_ZU_ISX_N = GetColorFromParam(SetupParams.GetValue("okstIsxZuP", true), Color.Black);
            objStyle.TEXTCOLOR_PT_ZU_ISX_T = GetColorFromParam(SetupParams.GetValue("okstIsxZuPT", true), Color.Black);

            objStyle.TEXTCOLOR_PT_ZU_PRO_N = GetColorFromParam(SetupParams.GetValue("okstProZuP", true), Color.Black);
            objStyle.TEXTCOLOR_PT_ZU_PRO_T = GetColorFromParam(SetupParams.GetValue("okstProZuPT", true), Color.Black);

            //grid

            objStyle.LINECOLOR_GR_ZU_PRO_T = GetColorFromParam(SetupParams.GetValue("okspProZuT", true), Color.Red);
            // A flag is true only when the index result equals 0. Any other index, for example 1,
            // makes the flag false, so that grid line is not drawn as simple. Each of these calls
            // passes 0 as its second argument.
            objStyle.LINESIMPLE_GR_ZU_PRO_T = GetIndexFromParam(SetupParams.GetValue("okscbProZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_ZU_PRO_N = GetColorFromParam(SetupParams.GetValue("okspProZu", true), Color.Red);
            objStyle.LINESIMPLE_GR_ZU_PRO_N = GetIndexFromParam(SetupParams.GetValue("okscbProZu", true), 0) == 0;

            objStyle.LINECOLOR_GR_CZU_PRO_T = GetColorFromParam(SetupParams.GetValue("okspProCZuT", true), Color.Red);
            objStyle.LINESIMPLE_GR_CZU_PRO_T = GetIndexFromParam(SetupParams.GetValue("okscbProCZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_CZU_PRO_N = GetColorFromParam(SetupParams.GetValue("okspProCZu", true), Color.Red);
            objStyle.LINESIMPLE_GR_CZU_PRO_N = GetIndexFromParam(SetupParams.GetValue("okscbProCZu", true), 0) == 0;

            // The ISX grid groups repeat the PRO pattern with the same key suffixes but default to
            // black instead of red.
            objStyle.LINECOLOR_GR_ZU_ISX_T = GetColorFromParam(SetupParams.GetValue("okspIsxZuT", true), Color.Black);
            objStyle.LINESIMPLE_GR_ZU_ISX_T = GetIndexFromParam(SetupParams.GetValue("okscbIsxZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_ZU_ISX_N = GetColorFromParam(SetupParams.GetValue("okspIsxZu", true), Color.Black);
            objStyle.LINESIMPLE_GR_ZU_ISX_N = GetIndexFromParam(SetupParams.GetValue("okscbIsxZu", true), 0) == 0;

            objStyle.LINECOLOR_GR_CZU_ISX_T = GetColorFromParam(SetupParams.GetValue("okspIsxCZuT", true), Color.Black);
            objStyle.LINESIMPLE_GR_CZU_ISX_T = GetIndexFromParam(SetupParams.GetValue("okscbIsxCZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_CZU_ISX_N = GetColorFromParam(SetupParams.GetValue("okspIsxCZu", true), Color.Black);
            objStyle.LINESIMPLE_GR_CZU_ISX_N = GetIndexFromParam(SetupParams.GetValue("okscbIsxCZu", true), 0) == 0;


            //points

            objStyle.POINTCOLOR_CZU_ISX_N = GetColorFromParam(SetupParams.GetValue("okspIsxCZuP", true), Color.Black);
            // Point keys reuse the P and PT suffixes of the precision-text keys but take the oksp
            // and okscb prefixes, so a point color and its text color are stored under different
            // keys. Fill flags follow the same index-equals-zero rule as the grid flags.
            objStyle.POINTFILL_CZU_ISX_N = GetIndexFromParam(SetupParams.GetValue("okscbIsxCZuP", true), 0) == 0;
            objStyle.POINTCOLOR_CZU_ISX_T = GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT", true), Color.Black);
            objStyle.POINTFILL_CZU_ISX_T = GetIndexFromParam(SetupParams.GetValue("okscbIsxCZuPT", true), 0) == 0;

            objStyle.POINTCOLOR_ZU_ISX_N = GetColorFromParam(SetupParams.GetValue("okspIsxZuP", true), Color.Black);
            objStyle.POINTFILL_ZU_ISX_N = GetIndexFromParam(SetupParams.GetValue("okscbIsxZuP", true), 0) == 0;
            objStyle.POINTCOLOR_ZU_ISX_T = GetColorFromParam(SetupParams.GetValue("okspIsxZuPT", true), Color.Black);
            objStyle.POINTFILL_ZU_ISX_T = GetIndexFromParam(SetupParams.GetValue("okscbIsxZuPT", true), 0) == 0;

            objStyle.POINTCOLOR_CZU_PRO_N = GetColorFromParam(SetupParams.GetValue("okspProCZuP", true), Color.Black);
            objStyle.POINTFILL_CZU_PRO_N = GetIndexFromParam(SetupParams.GetValue("okscbProCZuP", true), 0) == 0;
            objStyle.POINTCOLOR_CZU_PRO_T = GetColorFromParam(SetupParams.GetValue("okspProCZuPT", true), Color.Black);
            objStyle.POINTFILL_CZU_PRO_T = GetIndexFromParam(SetupParams.GetValue("okscbProCZuPT", true), 0) == 0;

            objStyle.POINTCOLOR_ZU_PRO_N = GetColorFromParam(SetupParams.GetValue("okspProZuP", true), Color.Black);
            objStyle.POINTFILL_ZU_PRO_N = GetIndexFromParam(SetupParams.GetValue("okscbProZuP", true), 0) == 0;
            objStyle.POINTCOLOR_ZU_PRO_T = GetColorFromParam(SetupParams.GetValue("okspProZuPT", true), Color.Black);
            objStyle.POINTFILL_ZU_PRO_T = GetIndexFromParam(SetupParams.GetValue("okscbProZuPT", true), 0) == 0;

            // Each step point kind has its own key with a blue default. The SO field reads the
            // okspPT_PSO key.
            objStyle.POINTCOLOR_STEP_OMS = GetColorFromParam(SetupParams.GetValue("okspPT_OMS", true), Color.Blue);
            objStyle.POINTCOLOR_STEP_MZ = GetColorFromParam(SetupParams.GetValue("okspPT_MZ", true), Color.Blue);
            objStyle.POINTCOLOR_STEP_GPS = GetColorFromParam(SetupParams.GetValue("okspPT_GPS", true), Color.Blue);
            objStyle.POINTCOLOR_STEP_SO = GetColorFromParam(SetupParams.GetValue("okspPT_PSO", true), Color.Blue);
            objStyle.POINTCOLOR_STEP_TS = GetColorFromParam(SetupParams.GetValue("okspPT_TS", true), Color.Blue);

            // Both step line colors read the same okspPromer key, so they always end up equal. The
            // step text color reads the matching okst key.
            objStyle.LINECOLOR_STEP_ONE = GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.Blue);
            objStyle.LINECOLOR_STEP_TWO = GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.Blue);
            objStyle.TEXTCOLOR_STEP = GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.Blue);
        }
    }
}
