/*
 * Fills a garveRo.ObjectStyle with line, text and point colours and with line-simplicity and
 * point-fill flags, and hands out sequential "н"-prefixed labels for ids. SetObjectStyleFromBase
 * reads named setup parameters through SetupParams and turns each value into a colour or a flag.
 * GetNewNum shares the newnumpointPM list across calls. Each entry in that list pairs an id (X)
 * with its assigned number (Y), so repeated calls for the same id return the same label.
 */
using System.Drawing;
using kiCommonType;
using garveRo;

namespace norviVo
{
public partial class PrintDOCXParcel8
{
/// <summary>
/// Overwrites every listed style member in place on the passed object. Nothing is returned, and the
/// object is not checked for null before the first assignment.
/// </summary>
public void SetObjectStyleFromBase(garveRo.ObjectStyle objStyle)
{
// The plain ZU and CZU line colours and simplicity flags are fixed here: Red for the PRO variants
// and Black for the ISX variants. No setup parameter is read for them.
objStyle.LINECOLOR_ZU_PRO = Color.Red;
objStyle.LINESIMPLE_ZU_PRO = true;
objStyle.LINECOLOR_ZU_ISX = Color.Black;
objStyle.LINESIMPLE_ZU_ISX = true;
objStyle.LINECOLOR_CZU_PRO = Color.Red;
objStyle.LINESIMPLE_CZU_PRO = true;
objStyle.LINECOLOR_CZU_ISX = Color.Black;
objStyle.LINESIMPLE_CZU_ISX = true;
// Each text colour is read from its own parameter. The second argument is Red for the PRO variants
// and Black for the ISX variants.
objStyle.TEXTCOLOR_ZU_PRO = GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red);
objStyle.TEXTCOLOR_ZU_ISX = GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black);
// Copies the ISX text colour set on the previous line, so it must stay after that line to pick up
// the configured value.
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
// For each GR line, the flag is true only when the index comes back as 0. T variants pass 0 as the
// second argument and N variants pass 1. So if that argument is what gets used when a parameter is
// unset, T lines default to simple and N lines do not.
objStyle.LINECOLOR_GR_ZU_PRO_T = GetColorFromParam(SetupParams.GetValue("pProZuT", true), Color.Red);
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
// Point fill flags follow the same index == 0 rule and the same 0/1 split between T and N variants
// as the GR line flags above.
objStyle.POINTCOLOR_CZU_ISX_N = GetColorFromParam(SetupParams.GetValue("pIsxCZuP", true), Color.Black);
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
// Step point colours use Blue as the second argument. The SO colour reads the parameter named
// "pPT_PSO".
objStyle.POINTCOLOR_STEP_OMS = GetColorFromParam(SetupParams.GetValue("pPT_OMS", true), Color.Blue);
objStyle.POINTCOLOR_STEP_MZ = GetColorFromParam(SetupParams.GetValue("pPT_MZ", true), Color.Blue);
objStyle.POINTCOLOR_STEP_GPS = GetColorFromParam(SetupParams.GetValue("pPT_GPS", true), Color.Blue);
objStyle.POINTCOLOR_STEP_SO = GetColorFromParam(SetupParams.GetValue("pPT_PSO", true), Color.Blue);
objStyle.POINTCOLOR_STEP_TS = GetColorFromParam(SetupParams.GetValue("pPT_TS", true), Color.Blue);
// Both step line colours read the same "pPromer" parameter, so they always end up equal.
objStyle.LINECOLOR_STEP_ONE = GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.Blue);
objStyle.LINECOLOR_STEP_TWO = GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.Blue);
objStyle.TEXTCOLOR_STEP = GetColorFromParam(SetupParams.GetValue("tPromer", true), Color.Blue);
}

/// <summary>
/// Returns the label already stored for the id, or assigns the next number and records it.
/// </summary>
public string GetNewNum(long id)
{
string stext = string.Empty;
var find = false;
// The loop runs over the whole list with no early exit. If the same id had been added twice, the
// label from the last match would be returned.
foreach (PointD p in newnumpointPM)
{
if (p.X == id)
{
stext = "н" + p.Y;
find = true;
}
}
if (!find)
{
// The new number is Count + 1, computed before the Add, so the returned text and the stored Y
// match. For example, with two entries and an unseen id 57, this returns "н3" and adds (57, 3).
stext = "н" + (newnumpointPM.Count + 1);
newnumpointPM.Add(new PointD(id, newnumpointPM.Count + 1));
}
return stext;
}
}
}
