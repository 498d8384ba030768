/*
 * Records which legend entries a cadastral drawing uses and in what colour, then writes the used
 * entries out as a legend table. Callers first call one of the three SetUseAndColor overloads once
 * per symbol drawn. Each call can turn on a b-flag and store a c-colour, and for survey points it
 * may also replace the t-text. Afterwards GetTableUslOboz either returns a complete HTML table
 * string built row by row through AddRow and AddRowOMS, or appends the same entries into rows 1 to
 * 16 of a DocX table the caller supplies. The two renderers read the same flags, colours and
 * texts, but they differ in row order, sample symbols and which entries they include. GetColor is
 * a separate static mapping from a colour to a named Word colour.
 */
using System;
using System.Linq;

using System.Windows.Forms;
using kiCommonType;
using norviVo;
using System.Drawing;
using Novacode;
using garveRo;
namespace norviVo
{
    /// <summary>
    /// Collects which legend entries a drawing uses and in what colour. It then renders them as an
    /// HTML table or fills a DocX table. Each entry has a b-flag (used), a c-colour and a t-text.
    /// The pt-, ct- and Sxema texts are alternative wordings for the same entries.
    /// </summary>
    public class UslObozKPT
    {
        /// <summary>
        /// Shared deletion marker, false by default. Only the overload taking a bool writes it, so
        /// callers that use the other overloads get the plain labels. GetTableUslOboz reads it when
        /// it chooses the HTML label for plots and plot parts.
        /// </summary>
        public bool IsxIsDel;
        /// <summary>
        /// Usage flags, one per legend entry. They start false, and a renderer writes a row for an
        /// entry only when its flag is true. No shown code resets them, so starting an empty legend
        /// needs a new instance.
        /// </summary>
        public bool bGrIsxT;
        public bool bGrProT;
        public bool bGrIsx;
        public bool bGrPro;
        public bool bGrUpIsx;
        public bool bGrUpPro;
        public bool bGrDownIsx;
        public bool bGrDownPro;
        public bool bContIsx;
        public bool bContPro;
        public bool bContOKSIsx;
        public bool bContOKSPro;
        public bool bGrIsxS;
        public bool bGrProS;
        public bool bPointIsx;
        public bool bPointIsxT;
        public bool bPointPro;
        public bool bPointProT;
        public bool bPointIsxDel;
        public bool bZuIsx;
        public bool bZuPro;
        public bool bCZuIsx;
        public bool bCZuPro;
        public bool bOKSIsx;
        public bool bOKSPro;
        public bool bCOKSIsx;
        public bool bCOKSPro;
        public bool bPromer;
        public bool boksPromer;
        public bool bOMS;
        public bool bBase;
        public bool bPointNS;
        public bool bPointNST;
        public bool bPointOMS;
        public bool bPointMZ;
        public bool bPointGPS;
        public bool bPointPunktSO;
        public bool bPointTS;
        public bool bPointEnd;
        /// <summary>
        /// Flags for the Sxema rows. Only the two-argument overload sets them. They have no colour
        /// fields of their own: each one's colour is kept in the matching plain entry's field, for
        /// example cGrIsxT for bGrIsxTSxema.
        /// </summary>
        public bool bGrIsxTSxema;
        public bool bGrProTSxema;
        public bool bGrIsxSxema;
        public bool bGrProSxema;
        public bool bPointIsxTSxema;

        /// <summary>
        /// Row texts printed in the second column of both renderers. They are public and mutable,
        /// so a caller may replace any of them before rendering. The only shown code that changes
        /// t-texts is the three-argument overload, which overwrites the five survey-point texts
        /// further down.
        /// </summary>
        public string tGrIsxT = "существующая часть границы, имеющиеся в ЕГРН сведения о которой достаточны для определения ее местоположения";
        public string tGrProT = "вновь образованная часть границы, сведения о которой достаточны для определения ее местоположения";
        public string tGrIsx = "существующая часть границы, имеющиеся в ЕГРН сведения о которой недостаточны для определения ее местоположения";
        public string tGrPro = "вновь образованная часть границы, сведения о которой недостаточны для определения ее местоположения";
        public string tGrIsxS = "существующая часть границы";
        public string tGrProS = "вновь образованная часть границы";
        public string tPointIsx = "обозначение характерной точки границы, сведения о которой не позволяют однозначно определить ее положение на местности";
        public string tPointPro = "обозначение характерной точки границы, сведения о которой не позволяют однозначно определить ее положение на местности";
        public string tPointIsxT = "обозначение точки, местоположение которой не изменилось или было уточнено в результате комплексных кадастровых работ";
        public string tPointProT = "обозначение новой точки границы земельного участка";
        public string tPointIsxDel = "обозначение характерной точки границы, прекращающей существование";
        public string tZuIsx = "обозначение земельного участка";
        public string tZuPro = "обозначение образуемого земельного участка";
        public string tCZuIsx = "обозначение исходной части земельного участка";
        public string tCZuPro = "обозначение образуемой части земельного участка";
        public string tGrDownIsx = "существующий подземный конструктивный элемент здания, сооружения, объекта незавершенного строительства";
        public string tGrDownPro = "вновь образованный подземный конструктивный элемент здания, сооружения, объекта незавершенного строительства";
        public string tGrUpIsx = "существующий надземный конструктивный элемент здания, сооружения, объекта незавершенного строительства";
        public string tGrUpPro = "вновь образованный надземный конструктивный элемент здания, сооружения, объекта незавершенного строительства";
        public string tOKSIsx = "обозначение объекта капитального строительства";
        public string tOKSPro = "обозначение образуемого объекта капитального строительства";
        public string tCOKSIsx = "обозначение исходной части объекта капитального строительства";
        public string tCOKSPro = "обозначение образуемой части объекта капитального строительства";
        public string tPromer = "направления геодезических построений при определении координат характерных точек границ земельного участка";
        public string toksPromer = "направления геодезических построений при определении координат характерных точек границ ОКС";
        public string tOMS = "пункт опорно-межевой сети";
        public string tBase = "направления геодезических построений при создании съемочного обоснования";
        public string tPointNS = "земельный участок, имеющиеся в ЕГРН сведения о границе которого недостаточны для определения ее положения на местности";
        public string tPointNST = "земельный участок, имеющиеся в ЕГРН сведения о границе которого достаточны для определения ее положения на местности";
        public string tContIsx = "обозначение контура земельного участка";
        public string tContPro = "обозначение контура образуемого земельного участка";
        public string tContOKSIsx = "обозначение контура объекта капитального строительства";
        public string tContOKSPro = "обозначение контура образуемого объекта капитального строительства";

        public string ptGrIsxT = "часть границы существующего (изменяемого) земельного участка";
        public string ptGrProT = "часть границы образуемого земельного участка";
        public string ptGrIsx = "часть границы существующего (изменяемого) земельного участка";
        public string ptGrPro = "часть границы образуемого земельного участка";
        public string ptGrIsxS = "часть границы существующего (изменяемого) земельного участка";
        public string ptGrProS = "часть границы образуемого земельного участка";
        public string ptPointIsx = "обозначение характерной точки границы образуемого земельного участка";
        public string ptPointIsxT = "обозначение характерной точки границы образуемого земельного участка";
        public string ptPointPro = "обозначение характерной точки границы образуемого земельного участка";
        public string ptPointProT = "обозначение характерной точки границы образуемого земельного участка";
        public string ptPointIsxDel = "обозначение характерной точки границы образуемого земельного участка";
        public string ptZuIsx = "обозначение земельного участка";
        public string ptZuPro = "обозначение образуемого земельного участка";
        public string ptCZuIsx = "обозначение части земельного участка";
        public string ptCZuPro = "обозначение образуемой части земельного участка";
        public string ptPromer = "направления геодезических построений при определении координат характерных точек границ земельного участка";
        public string ptoksPromer = "направления геодезических построений при определении координат характерных точек границ ОКС";
        public string ptOMS = "пункт опорно-межевой сети";
        public string ptBase = "направления геодезических построений при создании съемочного обоснования";
        public string ptPointNS = "земельный участок, имеющиеся в ЕГРН сведения о границе которого недостаточны для определения ее положения на местности";
        public string ptPointNST = "земельный участок, имеющиеся в ЕГРН сведения о границе которого достаточны для определения ее положения на местности";
        public string ptContIsx = "обозначение контура земельного участка";
        public string ptContPro = "обозначение контура образуемого земельного участка";

        public string ptPointOMS = "пункт опорно-межевой сети";
        public string ptPointMZ = "межевой знак";
        public string ptPointGPS = "база GPS";
        public string ptPointPunktSO = "пункт съемочного обоснования";
        public string ptPointTS = "точка стояния";
        public string ptPointEnd = "точка конца";
        /// <summary>
        /// Default texts for the survey-network point rows. A three-argument call replaces the
        /// matching one, and that replacement persists for every later render from the same
        /// instance.
        /// </summary>
        public string tPointOMS = "пункт опорно-межевой сети";
        public string tPointMZ = "межевой знак";
        public string tPointGPS = "база GPS";
        public string tPointPunktSO = "пункт съемочного обоснования";
        public string tPointTS = "точка стояния";
        public string tPointEnd = "точка конца";
        /// <summary>
        /// Source texts for the three-argument overload. They match the t-defaults except
        /// ctPointTS, so passing mpTS changes the wording of the TS row away from its initial
        /// value.
        /// </summary>
        public string ctPointOMS = "пункт опорно-межевой сети";
        public string ctPointMZ = "межевой знак";
        public string ctPointGPS = "база GPS";
        public string ctPointPunktSO = "пункт съемочного обоснования";
        public string ctPointTS = "пункт государственной геодезической сети";
        public string ctPointEnd = "точка конца";
        /// <summary>
        /// Texts for the Sxema rows. The DocX renderer prints tGrIsxTSxema, tGrProTSxema and
        /// tPointIsxTSxema, while the HTML renderer prints only tPointIsxTSxema.
        /// </summary>
        public string tGrIsxTSxema = "существующая часть границы";
        public string tGrProTSxema = "образованная часть границы";
        public string tGrIsxSxema = "существующая часть границы";
        public string tGrProSxema = "образованная часть границы";
        public string ptGrIsxTSxema = "часть границы существующего (изменяемого) земельного участка";
        public string ptGrProTSxema = "часть границы образуемого земельного участка";
        public string ptGrIsxSxema = "часть границы существующего (изменяемого) земельного участка";
        public string ptGrProSxema = "часть границы образуемого земельного участка";
        public string ptPointIsxTSxema = "обозначение характерной точки границы";
        public string tPointIsxTSxema = "обозначение характерной точки границы";
        /// <summary>
        /// Row colours, one per entry, all black by default. Usually each is written together with
        /// its flag, and a repeated call for the same type replaces it, so the last colour recorded
        /// wins. These values feed the HTML hex string, the DocX run colour and the point-pairing
        /// comparisons.
        /// </summary>
        public Color cGrIsxT = Color.Black;
        public Color cGrProT = Color.Black;
        public Color cGrIsx = Color.Black;
        public Color cGrPro = Color.Black;
        public Color cGrUpIsx = Color.Black;
        public Color cGrUpPro = Color.Black;
        public Color cGrDownIsx = Color.Black;
        public Color cGrDownPro = Color.Black;
        public Color cContIsx = Color.Black;
        public Color cContPro = Color.Black;
        public Color cContOKSIsx = Color.Black;
        public Color cContOKSPro = Color.Black;
        public Color cGrIsxS = Color.Black;
        public Color cGrProS = Color.Black;
        public Color cPointIsx = Color.Black;
        public Color cPointIsxT = Color.Black;
        public Color cPointPro = Color.Black;
        public Color cPointProT = Color.Black;
        public Color cPointIsxDel = Color.Black;
        public Color cZuIsx = Color.Black;
        public Color cZuPro = Color.Black;
        public Color cCZuIsx = Color.Black;
        public Color cCZuPro = Color.Black;
        public Color cOKSIsx = Color.Black;
        public Color cOKSPro = Color.Black;
        public Color cCOKSIsx = Color.Black;
        public Color cCOKSPro = Color.Black;
        public Color cPromer = Color.Black;
        public Color cOMS = Color.Black;
        public Color cBase = Color.Black;
        public Color cPointNS = Color.Black;
        public Color cPointNST = Color.Black;
        public Color cPointOMS = Color.Black;
        public Color cPointMZ = Color.Black;
        public Color cPointGPS = Color.Black;
        public Color cPointPunktSO = Color.Black;
        public Color cPointTS = Color.Black;
        public Color cPointEnd = Color.Black;

        /// <summary>
        /// No setup is done here. Every flag starts false, every colour black and every text at its
        /// initialiser, so a new instance renders an empty legend: a table element with no rows, or
        /// no DocX rows filled.
        /// </summary>
        public UslObozKPT()
        {
        }

        /// <summary>
        /// Overload for survey-network points, where the legend text depends on the measure-point
        /// kind. Each call only ever sets flags to true. Nothing here clears an entry, so one
        /// instance gathers the union of all symbols passed in.
        /// </summary>
        public void SetUseAndColor(UslObozType Type, Color Color, geomMeasurePointType typeOMS)
        {

            // If typeOMS matches none of the five kinds below, ctPoint stays empty. Any of the
            // point cases that assign text then set an empty legend text.
            string ctPoint = "";
            // ctPoint is picked before the switch so that whichever of the five point cases runs
            // can copy it. For every other Type it is computed and then never read.
            if (typeOMS == geomMeasurePointType.mpGPS) ctPoint = ctPointGPS;
            else if (typeOMS == geomMeasurePointType.mpMZ) ctPoint = ctPointMZ;
            else if (typeOMS == geomMeasurePointType.mpOMS) ctPoint = ctPointOMS;
            else if (typeOMS == geomMeasurePointType.mpPunktSO) ctPoint = ctPointPunktSO;
            else if (typeOMS == geomMeasurePointType.mpTS) ctPoint = ctPointTS;
            // The case chosen by Type decides which flag and colour are written. typeOMS only
            // decides the text, and only for the survey-point cases.
            switch (Type)
            {
                // For these point kinds the text comes from typeOMS, not from the case. For
                // example, uoPointMZ with mpGPS sets bPointMZ but gives it the GPS wording.
                case UslObozType.uoPointOMS:
                    // Example: uoPointOMS with Color.Red and mpOMS sets bPointOMS, makes cPointOMS
                    // red and copies ctPointOMS into tPointOMS. A later call for the same type
                    // with another kind replaces the text again, so the last call decides the
                    // wording of the single OMS row.
                    bPointOMS = true;
                    cPointOMS = Color;
                    tPointOMS = ctPoint;
                    break;
                case UslObozType.uoPointMZ:
                    bPointMZ = true;
                    cPointMZ = Color;
                    tPointMZ = ctPoint;
                    break;
                case UslObozType.uoPointGPS:
                    bPointGPS = true;
                    cPointGPS = Color;
                    tPointGPS = ctPoint;
                    break;
                case UslObozType.uoPointPunktSO:
                    bPointPunktSO = true;
                    cPointPunktSO = Color;
                    tPointPunktSO = ctPoint;
                    break;
                // Example: uoPointTS with mpTS sets tPointTS to ctPointTS, whose wording differs
                // from the initial tPointTS. With mpOMS the same row instead takes the OMS
                // wording.
                case UslObozType.uoPointTS:
                    bPointTS = true;
                    cPointTS = Color;
                    tPointTS = ctPoint;
                    break;
                // uoPointEnd sets the TS flag and colour and has no text assignment. The earlier
                // tPointTS value stays as it was.
                case UslObozType.uoPointEnd:
                    bPointTS = true;
                    cPointTS = Color;
                    break;
                // Boundary-line cases have no pairing rule. Recording uoGrIsxT and uoGrProT in the
                // same colour gives two rows with the same solid symbol, because each has its own
                // flag.
                case UslObozType.uoGrIsxT:
                    bGrIsxT = true;
                    cGrIsxT = Color;
                    break;
                case UslObozType.uoGrProT:
                    bGrProT = true;
                    cGrProT = Color;
                    break;
                case UslObozType.uoGrIsx:
                    bGrIsx = true;
                    cGrIsx = Color;
                    break;
                case UslObozType.uoGrPro:
                    bGrPro = true;
                    cGrPro = Color;
                    break;
                // Both contour rows use the same ":ЗУ1(1)" sample label in both renderers. Without
                // a pairing rule, both appear whenever both are recorded, told apart only by
                // colour and text.
                case UslObozType.uoContIsx:
                    bContIsx = true;
                    cContIsx = Color;
                    break;
                case UslObozType.uoContPro:
                    bContPro = true;
                    cContPro = Color;
                    break;
                case UslObozType.uoGrIsxS:
                    bGrIsxS = true;
                    cGrIsxS = Color;
                    break;
                case UslObozType.uoGrProS:
                    bGrProS = true;
                    cGrProS = Color;
                    break;
                // Existing and new points use the same symbol in both renderers. So a point type
                // is not added when its counterpart is already recorded in the same colour, and
                // the legend shows one row for the two. Which of the two survives depends on call
                // order: the first one recorded wins.
                case UslObozType.uoPointIsx:
                    // Worked order: uoPointPro in red sets bPointPro and cPointPro. A later
                    // uoPointIsx in red finds bPointPro true and the colour equal, so nothing
                    // changes and only the Pro row appears. A uoPointIsx in blue passes the test
                    // and adds a second row. Color's == also compares named-colour identity, so
                    // Color.Red and Color.FromArgb(255, 0, 0) count as different here and give two
                    // rows.
                    if (!(bPointPro & (cPointPro == Color)))
                    {
                        bPointIsx = true;
                        cPointIsx = Color;
                    }
                    break;
                // Same single-row rule as above, applied to the filled-point pair IsxT / ProT.
                case UslObozType.uoPointIsxT:
                    if (!(bPointProT & (cPointProT == Color)))
                    {
                        bPointIsxT = true;
                        cPointIsxT = Color;
                    }
                    break;
                // Mirror of the uoPointIsx check. Pro is skipped if Isx is already present in this
                // colour.
                case UslObozType.uoPointPro:
                    // If Isx was recorded first in another colour, Pro is added and both rows
                    // appear in their own colours. The test only looks at the current cPointIsx,
                    // so recolouring Isx later never removes a Pro that is already set.
                    if (!(bPointIsx & (cPointIsx == Color)))
                    {
                        bPointPro = true;
                        cPointPro = Color;
                    }
                    break;
                // Mirror of the uoPointIsxT check. ProT is skipped if IsxT is already present in
                // this colour.
                case UslObozType.uoPointProT:
                    if (!(bPointIsxT & (cPointIsxT == Color)))
                    {
                        bPointProT = true;
                        cPointProT = Color;
                    }
                    break;
                // The ceasing point has no counterpart check, so its row can appear next to the
                // Isx and Pro rows in any colour.
                case UslObozType.uoPointIsxDel:
                    bPointIsxDel = true;
                    cPointIsxDel = Color;
                    break;
                // This overload never touches IsxIsDel, so the deletion marker keeps whatever the
                // bool overload last stored.
                case UslObozType.uoZuIsx:
                    bZuIsx = true;
                    cZuIsx = Color;
                    break;
                case UslObozType.uoZuPro:
                    bZuPro = true;
                    cZuPro = Color;
                    break;
                case UslObozType.uoCZuIsx:
                    bCZuIsx = true;
                    cCZuIsx = Color;
                    break;
                case UslObozType.uoCZuPro:
                    bCZuPro = true;
                    cCZuPro = Color;
                    break;
                // Building and building-part flags are recorded here, but only the DocX renderer
                // has rows for bOKSIsx, bOKSPro, bCOKSIsx and bCOKSPro.
                case UslObozType.uoOKSIsx:
                    bOKSIsx = true;
                    cOKSIsx = Color;
                    break;
                case UslObozType.uoOKSPro:
                    bOKSPro = true;
                    cOKSPro = Color;
                    break;
                case UslObozType.uoCOKSIsx:
                    bCOKSIsx = true;
                    cCOKSIsx = Color;
                    break;
                case UslObozType.uoCOKSPro:
                    bCOKSPro = true;
                    cCOKSPro = Color;
                    break;
                // uoPromer and uookspromer share the cPromer colour. Whichever of the two is set
                // last decides the colour of both arrow rows.
                case UslObozType.uoPromer:
                    bPromer = true;
                    cPromer = Color;
                    break;
                // Sets boksPromer but writes cPromer, because no separate colour exists for the
                // building arrow row.
                case UslObozType.uookspromer:
                    boksPromer = true;
                    cPromer = Color;
                    break;
                case UslObozType.uoOMS:
                    bOMS = true;
                    cOMS = Color;
                    break;
                case UslObozType.uoBase:
                    bBase = true;
                    cBase = Color;
                    break;
                // bPointNS and bPointNST are independent. Both can be set, and each gets its own
                // square symbol: hollow for NS, filled for NST.
                case UslObozType.uoPointNS:
                    bPointNS = true;
                    cPointNS = Color;
                    break;
                case UslObozType.uoPointNST:
                    bPointNST = true;
                    cPointNST = Color;
                    break;
            }
        }
        /// <summary>
        /// Overload without a measure-point kind, so point texts keep their current values. It is
        /// the only overload that handles the Sxema entries and the above-ground and underground
        /// building and contour-OKS entries. The other two overloads silently ignore those types.
        /// </summary>
        public void SetUseAndColor(UslObozType Type, Color Color)
        {
            // Example: recording uoGrIsxT in black and then uoGrIsxTSxema in green leaves both
            // flags true. Both DocX rows then render green, because the Sxema case overwrote
            // cGrIsxT.
            switch (Type)
            {
                // The Sxema entries have their own flags but reuse the colour of the matching
                // plain entry. Setting one recolours the other.
                case UslObozType.uoGrIsxTSxema:
                    bGrIsxTSxema = true;
                    cGrIsxT = Color;
                    break;
                case UslObozType.uoGrProTSxema:
                    bGrProTSxema = true;
                    cGrProT = Color;
                    break;
                case UslObozType.uoGrIsxSxema:
                    bGrIsxSxema = true;
                    cGrIsx = Color;
                    break;
                case UslObozType.uoGrProSxema:
                    bGrProSxema = true;
                    cGrPro = Color;
                    break;
                // Writes cPointIsxT directly, bypassing the IsxT / ProT single-row check used
                // below.
                case UslObozType.uoPointIsxTSxema:
                    bPointIsxTSxema = true;
                    cPointIsxT = Color;
                    break;
                case UslObozType.uoPointOMS:
                    bPointOMS = true;
                    cPointOMS = Color;
                    break;
                case UslObozType.uoPointMZ:
                    bPointMZ = true;
                    cPointMZ = Color;
                    break;
                case UslObozType.uoPointGPS:
                    bPointGPS = true;
                    cPointGPS = Color;
                    break;
                case UslObozType.uoPointPunktSO:
                    bPointPunktSO = true;
                    cPointPunktSO = Color;
                    break;
                case UslObozType.uoPointTS:
                    bPointTS = true;
                    cPointTS = Color;
                    break;
                // As in the other overloads, uoPointEnd shares bPointTS and cPointTS with
                // uoPointTS. The two collapse into one TS row whose colour comes from whichever
                // call came later.
                case UslObozType.uoPointEnd:
                    bPointTS = true;
                    cPointTS = Color;
                    break;
                case UslObozType.uoGrIsxT:
                    bGrIsxT = true;
                    cGrIsxT = Color;
                    break;
                case UslObozType.uoGrProT:
                    bGrProT = true;
                    cGrProT = Color;
                    break;
                case UslObozType.uoGrIsx:
                    bGrIsx = true;
                    cGrIsx = Color;
                    break;
                case UslObozType.uoGrPro:
                    bGrPro = true;
                    cGrPro = Color;
                    break;
                case UslObozType.uoGrUpIsx:
                    bGrUpIsx = true;
                    cGrUpIsx = Color;
                    break;
                case UslObozType.uoGrUpPro:
                    bGrUpPro = true;
                    cGrUpPro = Color;
                    break;
                case UslObozType.uoGrDownIsx:
                    bGrDownIsx = true;
                    cGrDownIsx = Color;
                    break;
                case UslObozType.uoGrDownPro:
                    bGrDownPro = true;
                    cGrDownPro = Color;
                    break;
                case UslObozType.uoContIsx:
                    bContIsx = true;
                    cContIsx = Color;
                    break;
                case UslObozType.uoContPro:
                    bContPro = true;
                    cContPro = Color;
                    break;
                // Building contours are recorded only here and rendered only in the DocX table.
                // There the new contour's row is written before the existing one's.
                case UslObozType.uoContOKSIsx:
                    bContOKSIsx = true;
                    cContOKSIsx = Color;
                    break;
                case UslObozType.uoContOKSPro:
                    bContOKSPro = true;
                    cContOKSPro = Color;
                    break;
                case UslObozType.uoGrIsxS:
                    bGrIsxS = true;
                    cGrIsxS = Color;
                    break;
                case UslObozType.uoGrProS:
                    bGrProS = true;
                    cGrProS = Color;
                    break;
                // Same single-row rule as in the first overload. Whichever point type is recorded
                // first in a colour wins.
                case UslObozType.uoPointIsx:
                    if (!(bPointPro & (cPointPro == Color)))
                    {
                        bPointIsx = true;
                        cPointIsx = Color;
                    }
                    break;
                case UslObozType.uoPointIsxT:
                    if (!(bPointProT & (cPointProT == Color)))
                    {
                        bPointIsxT = true;
                        cPointIsxT = Color;
                    }
                    break;
                case UslObozType.uoPointPro:
                    if (!(bPointIsx & (cPointIsx == Color)))
                    {
                        bPointPro = true;
                        cPointPro = Color;
                    }
                    break;
                case UslObozType.uoPointProT:
                    if (!(bPointIsxT & (cPointIsxT == Color)))
                    {
                        bPointProT = true;
                        cPointProT = Color;
                    }
                    break;
                case UslObozType.uoPointIsxDel:
                    bPointIsxDel = true;
                    cPointIsxDel = Color;
                    break;
                case UslObozType.uoZuIsx:
                    bZuIsx = true;
                    cZuIsx = Color;
                    break;
                case UslObozType.uoZuPro:
                    bZuPro = true;
                    cZuPro = Color;
                    break;
                case UslObozType.uoCZuIsx:
                    bCZuIsx = true;
                    cCZuIsx = Color;
                    break;
                case UslObozType.uoCZuPro:
                    bCZuPro = true;
                    cCZuPro = Color;
                    break;
                case UslObozType.uoOKSIsx:
                    bOKSIsx = true;
                    cOKSIsx = Color;
                    break;
                case UslObozType.uoOKSPro:
                    bOKSPro = true;
                    cOKSPro = Color;
                    break;
                case UslObozType.uoCOKSIsx:
                    bCOKSIsx = true;
                    cCOKSIsx = Color;
                    break;
                case UslObozType.uoCOKSPro:
                    bCOKSPro = true;
                    cCOKSPro = Color;
                    break;
                case UslObozType.uoPromer:
                    bPromer = true;
                    cPromer = Color;
                    break;
                case UslObozType.uookspromer:
                    boksPromer = true;
                    cPromer = Color;
                    break;
                case UslObozType.uoOMS:
                    bOMS = true;
                    cOMS = Color;
                    break;
                case UslObozType.uoBase:
                    bBase = true;
                    cBase = Color;
                    break;
                case UslObozType.uoPointNS:
                    bPointNS = true;
                    cPointNS = Color;
                    break;
                case UslObozType.uoPointNST:
                    bPointNST = true;
                    cPointNST = Color;
                    break;
            }
        }
        /// <summary>
        /// Overload that also records whether the existing object is marked as ceasing to exist.
        /// IsDel is only stored for the four existing land-plot and building cases.
        /// </summary>
        public void SetUseAndColor(UslObozType Type, Color Color, bool IsDel)
        {
            // Apart from IsDel, the cases match the first overload's but assign no point texts.
            // The Sxema, above-ground, underground and contour-OKS types have no case here either.
            switch (Type)
            {
                case UslObozType.uoPointOMS:
                    bPointOMS = true;
                    cPointOMS = Color;
                    break;
                case UslObozType.uoPointMZ:
                    bPointMZ = true;
                    cPointMZ = Color;
                    break;
                case UslObozType.uoPointGPS:
                    bPointGPS = true;
                    cPointGPS = Color;
                    break;
                case UslObozType.uoPointPunktSO:
                    bPointPunktSO = true;
                    cPointPunktSO = Color;
                    break;
                case UslObozType.uoPointTS:
                    bPointTS = true;
                    cPointTS = Color;
                    break;
                case UslObozType.uoPointEnd:
                    bPointTS = true;
                    cPointTS = Color;
                    break;
                case UslObozType.uoGrIsxT:
                    bGrIsxT = true;
                    cGrIsxT = Color;
                    break;
                case UslObozType.uoGrProT:
                    bGrProT = true;
                    cGrProT = Color;
                    break;
                case UslObozType.uoGrIsx:
                    bGrIsx = true;
                    cGrIsx = Color;
                    break;
                case UslObozType.uoGrPro:
                    bGrPro = true;
                    cGrPro = Color;
                    break;
                case UslObozType.uoContIsx:
                    bContIsx = true;
                    cContIsx = Color;
                    break;
                case UslObozType.uoContPro:
                    bContPro = true;
                    cContPro = Color;
                    break;
                case UslObozType.uoGrIsxS:
                    bGrIsxS = true;
                    cGrIsxS = Color;
                    break;
                case UslObozType.uoGrProS:
                    bGrProS = true;
                    cGrProS = Color;
                    break;
                case UslObozType.uoPointIsx:
                    // Same first-recorded-wins pairing as in the other overloads. IsDel plays no
                    // part in point entries.
                    if (!(bPointPro & (cPointPro == Color)))
                    {
                        bPointIsx = true;
                        cPointIsx = Color;
                    }
                    break;
                case UslObozType.uoPointIsxT:
                    if (!(bPointProT & (cPointProT == Color)))
                    {
                        bPointIsxT = true;
                        cPointIsxT = Color;
                    }
                    break;
                case UslObozType.uoPointPro:
                    if (!(bPointIsx & (cPointIsx == Color)))
                    {
                        bPointPro = true;
                        cPointPro = Color;
                    }
                    break;
                case UslObozType.uoPointProT:
                    if (!(bPointIsxT & (cPointIsxT == Color)))
                    {
                        bPointProT = true;
                        cPointProT = Color;
                    }
                    break;
                case UslObozType.uoPointIsxDel:
                    bPointIsxDel = true;
                    cPointIsxDel = Color;
                    break;
                // IsxIsDel is one shared field for land plots, plot parts, buildings and building
                // parts. The last call with any of these types sets it for all of them.
                case UslObozType.uoZuIsx:
                    // Example: uoZuIsx with IsDel true followed by uoCZuIsx with IsDel false
                    // leaves IsxIsDel false. The HTML plot label is then written plain, even
                    // though the plot call passed true.
                    bZuIsx = true;
                    cZuIsx = Color;
                    IsxIsDel = IsDel;
                    break;
                // New-object cases ignore IsDel and leave IsxIsDel as it was.
                case UslObozType.uoZuPro:
                    bZuPro = true;
                    cZuPro = Color;
                    break;
                case UslObozType.uoCZuIsx:
                    bCZuIsx = true;
                    cCZuIsx = Color;
                    IsxIsDel = IsDel;
                    break;
                case UslObozType.uoCZuPro:
                    bCZuPro = true;
                    cCZuPro = Color;
                    break;
                case UslObozType.uoOKSIsx:
                    bOKSIsx = true;
                    cOKSIsx = Color;
                    IsxIsDel = IsDel;
                    break;
                case UslObozType.uoOKSPro:
                    bOKSPro = true;
                    cOKSPro = Color;
                    break;
                case UslObozType.uoCOKSIsx:
                    bCOKSIsx = true;
                    cCOKSIsx = Color;
                    IsxIsDel = IsDel;
                    break;
                case UslObozType.uoCOKSPro:
                    bCOKSPro = true;
                    cCOKSPro = Color;
                    break;
                case UslObozType.uoPromer:
                    bPromer = true;
                    cPromer = Color;
                    break;
                case UslObozType.uookspromer:
                    boksPromer = true;
                    cPromer = Color;
                    break;
                case UslObozType.uoOMS:
                    bOMS = true;
                    cOMS = Color;
                    break;
                case UslObozType.uoBase:
                    bBase = true;
                    cBase = Color;
                    break;
                case UslObozType.uoPointNS:
                    bPointNS = true;
                    cPointNS = Color;
                    break;
                case UslObozType.uoPointNST:
                    bPointNST = true;
                    cPointNST = Color;
                    break;
            }
        }

        /// <summary>
        /// Builds one HTML row: a symbol cell in the given colour, then a text cell. Both name and
        /// text are inserted as they are, so any markup they contain is rendered.
        /// </summary>
        private string AddRow(string name, Color color, string text)
        {
            string Result = "<tr>";
            // Packs the colour as R in the high byte, as CSS #RRGGBB expects. Alpha is ignored.
            string c = Microsoft.VisualBasic.Conversion.Hex(color.R * 256 * 256 + color.G * 256 + color.B);
            // Conversion.Hex drops leading zeros, so padding restores six digits. For example,
            // pure blue (0,0,255) gives 255, then "FF", then "0000FF".
            c = c.PadLeft(6, '0');
            // The colour goes into an inline style with a single-quoted value, so only the symbol
            // cell is coloured. The text cell keeps the table's font settings and default text
            // colour.
            Result += "<td style='color:#" + c + "'>" + name + "</td>";
            Result += "<td>" + text + "</td>";
            Result += "</tr>";
            return Result;
        }
        /// <summary>
        /// Same row layout as AddRow, but the symbol cell uses the KI_Sign font. The single
        /// characters passed in ("%", "0", "$", ",") only appear as survey-network signs if that
        /// font is installed on the viewing machine.
        /// </summary>
        private string AddRowOMS(string name, Color color, string text)
        {
            string Result = "<tr>";
            // Same packing and padding as AddRow. For example, Color.Red gives 16711680, which Hex
            // turns into "FF0000", already six digits.
            string c = Microsoft.VisualBasic.Conversion.Hex(color.R * 256 * 256 + color.G * 256 + color.B);
            c = c.PadLeft(6, '0');
            // Only the symbol cell switches to KI_Sign. The text cell stays in the table's font.
            Result += "<td style='color:#" + c + "; font-family:KI_Sign; '>" + name + "</td>";
            Result += "<td>" + text + "</td>";
            Result += "</tr>";
            return Result;
        }
        /// <summary>
        /// Returns an HTML table with one row per used entry. The order here is fixed and differs
        /// from the DocX version. If nothing is used, the result is an empty table element.
        /// </summary>
        public string GetTableUslOboz()
        {

            // The opening tag sets a 17 cm width, collapsed borderless cells and an 8 pt Times New
            // Roman Cyr font for every row. The closing tag is added after all rows, so the string
            // is a complete table even when no flag is set.
            string Result = "<table style='width:17cm;border-collapse:collapse;border:none; margin-left:0pt;margin-right:0pt; font-family:Times New Roman Cyr; font-size:8pt;'>";
            // Rows are appended in this fixed sequence whatever the order of the SetUseAndColor
            // calls. Only the flags decide which rows appear.
            if (bGrIsxT)
            {
                // The solid underscore symbol is shared by the T and S boundary rows, so colour
                // and text are what distinguish them.
                Result += AddRow("____", cGrIsxT, tGrIsxT);
            }
            if (bGrProT)
            {
                Result += AddRow("____", cGrProT, tGrProT);
            }
            if (bGrIsx)
            {
                // Here the dashed symbol is six hyphens, while the DocX table uses four.
                Result += AddRow("------", cGrIsx, tGrIsx);
            }
            if (bGrPro)
            {
                Result += AddRow("------", cGrPro, tGrPro);
            }
            if (bGrIsxS)
            {
                Result += AddRow("____", cGrIsxS, tGrIsxS);
            }
            // Underground rows come before above-ground rows here. The DocX table writes
            // above-ground first, and uses "-·-" there instead of "-·-·-" for the above-ground
            // symbol.
            if (bGrDownIsx)
            {
                Result += AddRow("-··-", cGrDownIsx, tGrDownIsx);
            }
            if (bGrDownPro)
            {
                Result += AddRow("-··-", cGrDownPro, tGrDownPro);
            }
            if (bGrUpIsx)
            {
                Result += AddRow("-·-·-", cGrUpIsx, tGrUpIsx);
            }
            if (bGrUpPro)
            {
                Result += AddRow("-·-·-", cGrUpPro, tGrUpPro);
            }
            // bGrProS is written after the building-element rows, so in HTML the two S rows are
            // separated. DocX puts GrProS directly after GrIsxS.
            if (bGrProS)
            {
                Result += AddRow("____", cGrProS, tGrProS);
            }
            if (bPointNS)
            {
                // The symbol goes through StringDecoding.ToUnicode before insertion, while the
                // DocX version appends the raw character.
                Result += AddRow(StringDecoding.ToUnicode("□"), cPointNS, tPointNS);
            }
            if (bPointNST)
            {
                Result += AddRow(StringDecoding.ToUnicode("■"), cPointNST, tPointNST);
            }
            // Hollow-circle rows come from bPointIsx and bPointPro. Because of the pairing rule in
            // SetUseAndColor, both appear only when they were recorded in different colours.
            if (bPointIsx)
            {
                Result += AddRow(StringDecoding.ToUnicode("○1"), cPointIsx, tPointIsx);
            }
            if (bPointIsxT)
            {
                Result += AddRow(StringDecoding.ToUnicode("●1"), cPointIsxT, tPointIsxT);
            }
            // The Sxema point row uses cPointIsxT, the same colour field as the plain IsxT row.
            if (bPointIsxTSxema)
            {
                Result += AddRow(StringDecoding.ToUnicode("●1"), cPointIsxT, tPointIsxTSxema);
            }
            if (bPointPro)
            {
                // The Isx and Pro rows print the same wording as well as the same symbol, so
                // colour is the only visible difference between them.
                Result += AddRow(StringDecoding.ToUnicode("○1"), cPointPro, tPointPro);
            }
            if (bPointProT)
            {
                Result += AddRow(garveRo.StringDecoding.ToUnicode("●1"), cPointProT, tPointProT);
            }
            if (bPointIsxDel)
            {
                // TrimEnd with a char array removes any trailing '<', 'b', 'r' or '>' characters,
                // not just a literal "<br>" suffix. The point number is then added underlined and
                // italic.
                Result += AddRow(garveRo.StringDecoding.ToUnicode("●").TrimEnd("<br>".ToCharArray()) + "<u><i>1</i></u>", cPointIsxDel, tPointIsxDel);
            }
            if (bZuIsx)
            {
                // Existing plots marked as ceasing to exist get an underlined italic label. The
                // shared IsxIsDel flag also drives the plot-part row below.
                if (IsxIsDel) Result += AddRow("<u><i>:1</i></u>", cZuIsx, tZuIsx);
                else Result += AddRow(":1", cZuIsx, tZuIsx);
            }
            if (bZuPro)
            {
                // The symbol cell is a fixed sample label, not a number taken from the drawing.
                // The same holds for every label row below, in both renderers.
                Result += AddRow(":1:ЗУ1", cZuPro, tZuPro);
            }
            if (bContPro)
            {
                // The contour rows put the new contour before the existing one. This is the
                // reverse of the plot rows just above.
                Result += AddRow(":ЗУ1(1)", cContPro, tContPro);
            }
            if (bContIsx)
            {
                Result += AddRow(":ЗУ1(1)", cContIsx, tContIsx);
            }
            if (bCZuIsx)
            {
                // Same IsxIsDel switch as the plot row. Because the field is shared, plots and
                // plot parts always get the same styling in one legend.
                if (IsxIsDel) Result += AddRow("<u><i>:1/1</i></u>", cCZuIsx, tCZuIsx);
                else Result += AddRow(":1/1", cCZuIsx, tCZuIsx);
            }
            if (bCZuPro)
            {
                Result += AddRow(":1:ЗУ1/чзу1", cCZuPro, tCZuPro);
            }
            // Both arrow rows use cPromer, so they always render in the same colour.
            if (bPromer)
            {
                Result += AddRow("▬▬▬►", cPromer, tPromer);
            }
            if (boksPromer)
            {
                Result += AddRow("▬▬▬►", cPromer, toksPromer);
            }
            if (bBase)
            {
                Result += AddRow("▄▄▄▄", cBase, tBase);
            }
            // Survey-network signs use KI_Sign glyph characters via AddRowOMS. The punkt-SO row
            // uses AddRow instead, so its symbol is in the table font.
            if (bPointGPS)
            {
                Result += AddRowOMS("%", cPointGPS, tPointGPS);
            }
            if (bPointMZ)
            {
                Result += AddRowOMS("0", cPointMZ, tPointMZ);
            }
            if (bPointOMS)
            {
                Result += AddRowOMS("$", cPointOMS, tPointOMS);
            }
            if (bPointPunktSO)
            {
                Result += AddRow(StringDecoding.ToUnicode("ʘ"), cPointPunktSO, tPointPunktSO);
            }
            if (bPointTS)
            {
                // This row also stands for uoPointEnd, since that type sets bPointTS. Its text is
                // tPointTS, which a three-argument call may have replaced.
                Result += AddRowOMS(",", cPointTS, tPointTS);
            }
            // Closing the table after all the conditional rows keeps the markup balanced however
            // many rows were added.
            Result += "</table>";
            return Result;
        }
        /// <summary>
        /// Fills an existing DocX table from row 1 downward, leaving row 0 for the caller's
        /// heading. Cell 0 takes the symbol and cell 1 the text. At most rows 1 to 16 are written:
        /// once i reaches 17, every remaining used entry is silently left out. Earlier entries in
        /// this order therefore take priority. Text is appended to each cell's first paragraph, so
        /// calling this twice on the same table doubles the content. The table must already have
        /// enough rows and two cells per row for the entries that fit.
        /// </summary>
        public void GetTableUslOboz(Table tuo)
        {
            // i is the next row to fill. Row 0 is skipped, and each written entry advances i by
            // one, so when the method ends rows 1 to i-1 are filled.
            int i = 1;
            // No row limit is checked here, since i is always 1 at this point.
            if (bGrIsxT)
            {
                // Append adds a run to the cell's first paragraph, and the chained Font, FontSize
                // and Color calls format that appended run. Alignment sets the paragraph to left.
                // Symbols are 8 pt and take the entry's colour.
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cGrIsxT).Alignment = Alignment.left;
                // The description is 7 pt with no Color call, so it keeps the document's default
                // text colour whatever colour the entry has.
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrIsxT).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            // The i < 17 guard caps output at 16 legend rows. Uses & rather than &&, but both
            // operands are plain bools, so the result is the same.
            if (bGrProT & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cGrProT).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrProT).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bGrIsx & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("----").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cGrIsx).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bGrPro & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("----").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cGrPro).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            // Above-ground rows come before underground ones here, the reverse of the HTML table.
            if (bGrUpIsx & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("-·-").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cGrUpIsx).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrUpIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bGrUpPro & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("-·-").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cGrUpPro).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrUpPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bGrDownIsx & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("-··-").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cGrDownIsx).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrDownIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bGrDownPro & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("-··-").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cGrDownPro).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrDownPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bGrIsxS & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cGrIsxS).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrIsxS).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bGrProS & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cGrProS).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrProS).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bPointNS & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("□").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cPointNS).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointNS).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bPointNST & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("■").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cPointNST).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointNST).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            // Example: eleven true flags above this point leave i at 12, so only rows 12 to 16
            // remain. At most five more entries fit, and any later ones are dropped.
            if (bPointIsx & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("○1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cPointIsx).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bPointIsxT & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("●1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cPointIsxT).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointIsxT).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bPointPro & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("○1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cPointPro).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bPointProT & (i < 17))
            {
                // In the DocX legend the new-point symbol shows "●н1У", while the HTML version
                // shows "●1".
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("●н1У").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cPointProT).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointProT).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bPointIsxDel & (i < 17))
            {
                // The symbol and the number are appended as two runs in the same paragraph, so
                // each can carry its own formatting.
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("●").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cPointIsxDel).Alignment = Alignment.left;
                // Both runs get the same 8 pt font and colour, so unlike the HTML row the number
                // is neither underlined nor italic.
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cPointIsxDel).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointIsxDel).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bZuIsx & (i < 17))
            {
                // Both branches write the same content. In this output the IsxIsDel flag does not
                // change the plot label, unlike in the HTML version.
                if (IsxIsDel)
                {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cZuIsx).Alignment = Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tZuIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                    i++;
                }
                else
                {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cZuIsx).Alignment = Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tZuIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                    i++;
                }
            }
            if (bZuPro & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1:ЗУ1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cZuPro).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tZuPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            // The contour rows are split here. ContPro follows the plot rows, but ContIsx comes
            // after the building rows, while in HTML the two are adjacent.
            if (bContPro & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":ЗУ1(1)").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cContPro).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tContPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            // Existing building rows use the same ":1" sample label as existing plots, so only the
            // text and colour differ between the two rows.
            if (bOKSIsx & (i < 17))
            {
                if (IsxIsDel)
                {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cOKSIsx).Alignment = Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tOKSIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                    i++;
                }
                else
                {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cOKSIsx).Alignment = Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tOKSIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                    i++;
                }
            }
            if (bOKSPro & (i < 17))
            {
                // Entries for building existing and new, and contour OKS, appear only in this DocX
                // output. The HTML table has no rows for them.
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":OKC1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cOKSPro).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tOKSPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bContIsx & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":ЗУ1(1)").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cContIsx).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tContIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bContOKSPro & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":ОКС1(1)").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cContOKSPro).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tContOKSPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bContOKSIsx & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1(1)").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cContOKSIsx).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tContOKSIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bCZuIsx & (i < 17))
            {
                if (IsxIsDel)
                {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1/1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cCZuIsx).Alignment = Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCZuIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                    i++;
                }
                else
                {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1/1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cCZuIsx).Alignment = Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCZuIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                    i++;
                }
            }
            if (bCZuPro & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1:ЗУ1/чзу1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cCZuPro).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCZuPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            // Existing building parts share the ":1/1" label with existing plot parts, so these
            // two DocX rows differ only in text and colour.
            if (bCOKSIsx & (i < 17))
            {
                if (IsxIsDel)
                {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1/1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cCOKSIsx).Alignment = Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCOKSIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                    i++;
                }
                else
                {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1/1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cCOKSIsx).Alignment = Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCOKSIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                    i++;
                }
            }
            if (bCOKSPro & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1:OKC1/чз1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cCOKSPro).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCOKSPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            // The building arrow row comes before the plot arrow row here, which is the reverse of
            // the HTML order. Both use cPromer.
            if (boksPromer & (i < 17))
            {
                // The arrow and base-line symbols use a 6 pt font, smaller than the 8 pt used for
                // other symbols.
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("▬▬▬►").Font(new FontFamily("Times New Roman")).FontSize(6).Color(cPromer).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(toksPromer).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bPromer & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("▬▬▬►").Font(new FontFamily("Times New Roman")).FontSize(6).Color(cPromer).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPromer).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bBase & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("▄▄▄▄").Font(new FontFamily("Times New Roman")).FontSize(6).Color(cBase).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tBase).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            // These glyph characters need the KI_Sign font to be available where the document is
            // opened.
            if (bPointGPS & (i < 17))
            {
                // Only the symbol run switches font. The description stays in Times New Roman like
                // every other row's.
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("%").Font(new FontFamily("KI_Sign")).FontSize(8).Color(cPointGPS).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointGPS).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bPointMZ & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("0").Font(new FontFamily("KI_Sign")).FontSize(8).Color(cPointMZ).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointMZ).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bPointOMS & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("$").Font(new FontFamily("KI_Sign")).FontSize(8).Color(cPointOMS).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointOMS).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bPointPunktSO & (i < 17))
            {
                // Punkt SO is drawn with a Unicode character in Times New Roman rather than a
                // KI_Sign glyph. This matches the HTML table, which uses AddRow for this row.
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("ʘ").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cPointPunktSO).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointPunktSO).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bPointTS & (i < 17))
            {
                // The TS row, which also stands for uoPointEnd, is the last survey row. So it is
                // the first of them lost when earlier entries fill the table.
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(",").Font(new FontFamily("KI_Sign")).FontSize(8).Color(cPointTS).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointTS).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            // The Sxema rows come last, so they are the first to be dropped when the 16-row limit
            // is reached. Their symbols use 7 pt and the colour of the matching plain entry.
            if (bGrIsxTSxema & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).FontSize(7).Color(cGrIsxT).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrIsxTSxema).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bGrProTSxema & (i < 17))
            {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).FontSize(7).Color(cGrProT).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrProTSxema).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
            if (bPointIsxTSxema & (i < 17))
            {
                // The Sxema point row reuses the "●1" label and cPointIsxT. When both IsxT and
                // IsxTSxema are set, two rows with the same symbol and colour appear, differing
                // only in text.
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("●1").Font(new FontFamily("Times New Roman")).FontSize(7).Color(cPointIsxT).Alignment = Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointIsxTSxema).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Alignment.left;
                i++;
            }
        }

        /// <summary>
        /// Maps a colour to the nearest named Word colour by exact match only. Any colour not in
        /// the list falls back to black.
        /// </summary>
        static public Word.WdColor GetColor(Color color)
        {
            // Word packs colours with R in the low byte, the reverse of the HTML hex above. For
            // example, pure red (255,0,0) gives 255 here but FF0000 in AddRow. Alpha is ignored.
            int ucolor = color.R + color.G * 256 + color.B * 256 * 256;
            // Each constant must equal the BGR-packed value of the named Word colour. A colour
            // that is off by one unit in any channel will not match and falls through to black.
            if (ucolor == 0)
                return Word.WdColor.wdColorBlack;
            else if (ucolor == 128)
                return Word.WdColor.wdColorDarkRed;
            else if (ucolor == 255)
                return Word.WdColor.wdColorRed;
            else if (ucolor == 13056)
                return Word.WdColor.wdColorDarkGreen;
            else if (ucolor == 13107)
                return Word.WdColor.wdColorOliveGreen;
            else if (ucolor == 13209)
                return Word.WdColor.wdColorBrown;
            else if (ucolor == 26367)
                return Word.WdColor.wdColorOrange;
            else if (ucolor == 32768)
                return Word.WdColor.wdColorGreen;
            else if (ucolor == 32896)
                return Word.WdColor.wdColorDarkYellow;
            else if (ucolor == 39423)
                return Word.WdColor.wdColorLightOrange;
            else if (ucolor == 52377)
                return Word.WdColor.wdColorLime;
            else if (ucolor == 52479)
                return Word.WdColor.wdColorGold;
            else if (ucolor == 65280)
                return Word.WdColor.wdColorBrightGreen;
            else if (ucolor == 65535)
                return Word.WdColor.wdColorYellow;
            else if (ucolor == 789516)
                return Word.WdColor.wdColorGray95;
            else if (ucolor == 1644825)
                return Word.WdColor.wdColorGray90;
            else if (ucolor == 2105376)
                return Word.WdColor.wdColorGray875;
            else if (ucolor == 2500134)
                return Word.WdColor.wdColorGray85;
            else if (ucolor == 3355443)
                return Word.WdColor.wdColorGray80;
            else if (ucolor == 4210752)
                return Word.WdColor.wdColorGray75;
            else if (ucolor == 5000268)
                return Word.WdColor.wdColorGray70;
            else if (ucolor == 5855577)
                return Word.WdColor.wdColorGray65;
            else if (ucolor == 6316128)
                return Word.WdColor.wdColorGray625;
            else if (ucolor == 6697728)
                return Word.WdColor.wdColorDarkTeal;
            else if (ucolor == 6697881)
                return Word.WdColor.wdColorPlum;
            else if (ucolor == 6710886)
                return Word.WdColor.wdColorGray60;
            else if (ucolor == 6723891)
                return Word.WdColor.wdColorSeaGreen;
            else if (ucolor == 7566195)
                return Word.WdColor.wdColorGray55;
            else if (ucolor == 8388608)
                return Word.WdColor.wdColorDarkBlue;
            else if (ucolor == 8388736)
                return Word.WdColor.wdColorViolet;
            else if (ucolor == 8421376)
                return Word.WdColor.wdColorTeal;
            else if (ucolor == 8421504)
                return Word.WdColor.wdColorGray50;
            else if (ucolor == 9211020)
                return Word.WdColor.wdColorGray45;
            else if (ucolor == 10040115)
                return Word.WdColor.wdColorIndigo;
            else if (ucolor == 10053222)
                return Word.WdColor.wdColorBlueGray;
            else if (ucolor == 10066329)
                return Word.WdColor.wdColorGray40;
            else if (ucolor == 10079487)
                return Word.WdColor.wdColorTan;
            else if (ucolor == 10092543)
                return Word.WdColor.wdColorLightYellow;
            else if (ucolor == 10526880)
                return Word.WdColor.wdColorGray375;
            else if (ucolor == 10921638)
                return Word.WdColor.wdColorGray35;
            else if (ucolor == 11776947)
                return Word.WdColor.wdColorGray30;
            else if (ucolor == 12632256)
                return Word.WdColor.wdColorGray25;
            else if (ucolor == 13408767)
                return Word.WdColor.wdColorRose;
            else if (ucolor == 13421619)
                return Word.WdColor.wdColorAqua;
            else if (ucolor == 13421772)
                return Word.WdColor.wdColorGray20;
            else if (ucolor == 13434828)
                return Word.WdColor.wdColorLightGreen;
            else if (ucolor == 14277081)
                return Word.WdColor.wdColorGray15;
            else if (ucolor == 14737632)
                return Word.WdColor.wdColorGray125;
            else if (ucolor == 15132390)
                return Word.WdColor.wdColorGray10;
            else if (ucolor == 15987699)
                return Word.WdColor.wdColorGray05;
            else if (ucolor == 16711680)
                return Word.WdColor.wdColorBlue;
            else if (ucolor == 16711935)
                return Word.WdColor.wdColorPink;
            else if (ucolor == 16737843)
                return Word.WdColor.wdColorLightBlue;
            else if (ucolor == 16751052)
                return Word.WdColor.wdColorLavender;
            else if (ucolor == 16763904)
                return Word.WdColor.wdColorSkyBlue;
            else if (ucolor == 16764057)
                return Word.WdColor.wdColorPaleBlue;
            else if (ucolor == 16776960)
                return Word.WdColor.wdColorTurquoise;
            else if (ucolor == 16777164)
                return Word.WdColor.wdColorLightTurquoise;
            else if (ucolor == 16777215)
                return Word.WdColor.wdColorWhite;
            else
                return Word.WdColor.wdColorBlack;
        }

    }

}
