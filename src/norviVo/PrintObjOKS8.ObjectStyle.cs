/*
 * Fills an ObjectStyle with the colors and line and point flags used for drawing, writing every
 * value into the instance passed in instead of returning a new one. A few line settings are fixed
 * constants. The rest are read from SetupParams by key and converted through GetColorFromParam or
 * GetIndexFromParam, each call also given a color or index as its second argument. No state is
 * kept here, so calling it again overwrites the same fields with the current setup values.
 */
using System.Windows.Forms;
using System.Drawing;
using garveRo;
using kiCommonType;

namespace norviVo
{
	public partial class PrintObjOKS8
	{


		/// <summary>
		/// objStyle must be non-null, since the first assignment dereferences it; the method
		/// returns nothing and changes that instance in place.
		/// </summary>
		public void SetObjectStyleFromBase(ObjectStyle objStyle)
		{


			// These eight line settings never consult setup: pro variants are always red, isx
			// variants always black, and all are marked simple.
			objStyle.LINECOLOR_ZU_PRO = Color.Red;
			objStyle.LINESIMPLE_ZU_PRO = true;
			objStyle.LINECOLOR_ZU_ISX = Color.Black;
			objStyle.LINESIMPLE_ZU_ISX = true;
			objStyle.LINECOLOR_CZU_PRO = Color.Red;
			objStyle.LINESIMPLE_CZU_PRO = true;
			objStyle.LINECOLOR_CZU_ISX = Color.Black;
			objStyle.LINESIMPLE_CZU_ISX = true;

			// Text colors come from keys beginning with okst; the second argument to
			// GetColorFromParam is red for the pro text and black for the isx text.
			objStyle.TEXTCOLOR_ZU_PRO = GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red);
			objStyle.TEXTCOLOR_ZU_ISX = GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black);
			// The deleted isx text color is copied from the value just computed, so it cannot be
			// set on its own, and this line must stay after the assignment above it.
			objStyle.TEXTCOLOR_ZU_ISX_DEL = objStyle.TEXTCOLOR_ZU_ISX;
			objStyle.TEXTCOLOR_CZU_PRO = GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red);
			objStyle.TEXTCOLOR_CZU_ISX = GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black);
			objStyle.TEXTCOLOR_PT_CZU_ISX_N = GetColorFromParam(SetupParams.GetValue("okstIsxCZuP", true), Color.Black);
			objStyle.TEXTCOLOR_PT_CZU_ISX_T = GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT", true), Color.Black);
			objStyle.TEXTCOLOR_PT_CZU_PRO_N = GetColorFromParam(SetupParams.GetValue("okstProCZuP", true), Color.Black);
			objStyle.TEXTCOLOR_PT_CZU_PRO_T = GetColorFromParam(SetupParams.GetValue("okstProCZuPT", true), Color.Black);
			objStyle.TEXTCOLOR_PT_ZU_ISX_N = GetColorFromParam(SetupParams.GetValue("okstIsxZuP", true), Color.Black);
			objStyle.TEXTCOLOR_PT_ZU_ISX_T = GetColorFromParam(SetupParams.GetValue("okstIsxZuPT", true), Color.Black);
			objStyle.TEXTCOLOR_PT_ZU_PRO_N = GetColorFromParam(SetupParams.GetValue("okstProZuP", true), Color.Black);
			objStyle.TEXTCOLOR_PT_ZU_PRO_T = GetColorFromParam(SetupParams.GetValue("okstProZuPT", true), Color.Black);

			// Each pair reads a color from an oksp key and a combo index from the okscb key with
			// the same suffix. The simple flag is true only when the index equals zero, so index 0
			// gives true and index 1 or 2 gives false. Zero is also the index passed as the second
			// argument.
			objStyle.LINECOLOR_GR_ZU_PRO_T = GetColorFromParam(SetupParams.GetValue("okspProZuT", true), Color.Red);
			objStyle.LINESIMPLE_GR_ZU_PRO_T = GetIndexFromParam(SetupParams.GetValue("okscbProZuT", true), 0) == 0;
			objStyle.LINECOLOR_GR_ZU_PRO_N = GetColorFromParam(SetupParams.GetValue("okspProZu", true), Color.Red);
			objStyle.LINESIMPLE_GR_ZU_PRO_N = GetIndexFromParam(SetupParams.GetValue("okscbProZu", true), 0) == 0;
			objStyle.LINECOLOR_GR_CZU_PRO_T = GetColorFromParam(SetupParams.GetValue("okspProCZuT", true), Color.Red);
			objStyle.LINESIMPLE_GR_CZU_PRO_T = GetIndexFromParam(SetupParams.GetValue("okscbProCZuT", true), 0) == 0;
			objStyle.LINECOLOR_GR_CZU_PRO_N = GetColorFromParam(SetupParams.GetValue("okspProCZu", true), Color.Red);
			objStyle.LINESIMPLE_GR_CZU_PRO_N = GetIndexFromParam(SetupParams.GetValue("okscbProCZu", true), 0) == 0;
			objStyle.LINECOLOR_GR_ZU_ISX_T = GetColorFromParam(SetupParams.GetValue("okspIsxZuT", true), Color.Black);
			objStyle.LINESIMPLE_GR_ZU_ISX_T = GetIndexFromParam(SetupParams.GetValue("okscbIsxZuT", true), 0) == 0;
			objStyle.LINECOLOR_GR_ZU_ISX_N = GetColorFromParam(SetupParams.GetValue("okspIsxZu", true), Color.Black);
			objStyle.LINESIMPLE_GR_ZU_ISX_N = GetIndexFromParam(SetupParams.GetValue("okscbIsxZu", true), 0) == 0;
			objStyle.LINECOLOR_GR_CZU_ISX_T = GetColorFromParam(SetupParams.GetValue("okspIsxCZuT", true), Color.Black);
			objStyle.LINESIMPLE_GR_CZU_ISX_T = GetIndexFromParam(SetupParams.GetValue("okscbIsxCZuT", true), 0) == 0;
			objStyle.LINECOLOR_GR_CZU_ISX_N = GetColorFromParam(SetupParams.GetValue("okspIsxCZu", true), Color.Black);
			objStyle.LINESIMPLE_GR_CZU_ISX_N = GetIndexFromParam(SetupParams.GetValue("okscbIsxCZu", true), 0) == 0;
			// Point fill flags follow the same rule as the line flags: index 0 means filled and
			// any other index means not filled. Each point color key shares its suffix with an
			// okst text key above, such as okspIsxCZuP and okstIsxCZuP.
			objStyle.POINTCOLOR_CZU_ISX_N = GetColorFromParam(SetupParams.GetValue("okspIsxCZuP", true), Color.Black);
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
			// Each step point color has its own key, and all use blue as the second argument; the
			// field ending in SO reads the key ending in PSO.
			objStyle.POINTCOLOR_STEP_OMS = GetColorFromParam(SetupParams.GetValue("okspPT_OMS", true), Color.Blue);
			objStyle.POINTCOLOR_STEP_MZ = GetColorFromParam(SetupParams.GetValue("okspPT_MZ", true), Color.Blue);
			objStyle.POINTCOLOR_STEP_GPS = GetColorFromParam(SetupParams.GetValue("okspPT_GPS", true), Color.Blue);
			objStyle.POINTCOLOR_STEP_SO = GetColorFromParam(SetupParams.GetValue("okspPT_PSO", true), Color.Blue);
			objStyle.POINTCOLOR_STEP_TS = GetColorFromParam(SetupParams.GetValue("okspPT_TS", true), Color.Blue);
			// Both step line colors read the same okspPromer key, so the two fields always end up
			// equal.
			objStyle.LINECOLOR_STEP_ONE = GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.Blue);
			objStyle.LINECOLOR_STEP_TWO = GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.Blue);
			// The step text color reads okstPromer rather than okspPromer, so step text and step
			// lines can have different colors.
			objStyle.TEXTCOLOR_STEP = GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.Blue);

		}





	} // class PrintObjOKS8


} // namespace norviVo
