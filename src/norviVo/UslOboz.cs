/*
 * Collects which legend symbols a drawing uses, with a colour for each, and renders them as an
 * HTML table or into a Word table. Callers record symbols through the three SetUseAndColor
 * overloads. These set public use flags and colour fields, and in some cases they swap the point
 * wording or mark source objects as ceasing. The renderers read only that state: GetTableUslOboz()
 * returns HTML, while GetTableUslOboz(Table) and GetTableUslOboz8 append formatted text to rows of
 * a prepared Novacode table. Each renderer has its own fixed row order, so the order of recording
 * calls changes colours and the point dedupe but not the row order. GetColor is a separate static
 * colour lookup for Word.
 */
using System;
using System.Linq;
using System.Drawing;
using kiCommonType;
using garveRo;

namespace norviVo
{
    /// <summary>
    /// Holds, for each legend symbol, one public bool, one Color and usually one string. The bool
    /// decides whether a row is printed, the Color paints the symbol, and the string is the
    /// description printed beside it. Every flag starts false and every colour starts black. No
    /// member of the class sets a flag back to false, so one instance gathers the symbols of one
    /// legend. Because every field is public, callers can also change wording or colours directly
    /// before rendering, and the renderers print whatever the fields hold at that moment.
    /// </summary>
    public class UslOboz
    {
        /// <summary>
        /// Underline marker for the source plot, part and capital-building labels. It is shared by
        /// all four kinds, so the last SetUseAndColor call with IsDel decides it for every one of
        /// them.
        /// </summary>
        public bool IsxIsDel=false;

        /// <summary>
        /// Solid-line boundary parts, existing (Isx) and new (Pro). All three SetUseAndColor
        /// overloads set them, and every renderer prints them first with a "____" symbol. The
        /// scheme types uoGrIsxTSxema and uoGrProTSxema do not set these flags, but they do write
        /// the same colour fields, cGrIsxT and cGrProT.
        /// </summary>
        public bool bGrIsxT=false;
        public bool bGrProT=false;

        /// <summary>
        /// Dashed boundary parts. The HTML renderer draws them as "------" and the Word renderers
        /// as "----". Their colours come from cGrIsx and cGrPro, which the scheme types
        /// uoGrIsxSxema and uoGrProSxema also overwrite when recorded.
        /// </summary>
        public bool bGrIsx=false;
        public bool bGrPro=false;
        /// <summary>
        /// Above-ground (Up) and underground (Down) structural elements. Only the two-argument
        /// SetUseAndColor has cases for them. The point-type and IsDel overloads fall through their
        /// switch for these types, so these four flags stay false unless the two-argument overload
        /// is used.
        /// </summary>
        public bool bGrUpIsx = false;
        public bool bGrUpPro = false;
        public bool bGrDownIsx = false;
        public bool bGrDownPro = false;
        /// <summary>
        /// Plot contour rows. In every renderer the new contour (Pro) row is printed before the
        /// existing one. Both use the same ":ЗУ1(1)" symbol, so only colour and text tell them
        /// apart. Contours have no dedupe, so both rows may also share one colour.
        /// </summary>
        public bool bContIsx = false;
        public bool bContPro = false;
        /// <summary>
        /// Capital-building contour rows. Only the two-argument overload sets them, and only the
        /// two Word renderers print them. GetTableUslOboz() has no row for either flag.
        /// </summary>
        public bool bContOKSIsx = false;
        public bool bContOKSPro = false;

        /// <summary>
        /// A second solid-line boundary pair. Its default wording is the same as tGrIsxT and
        /// tGrProT, but it keeps its own flags and colours. A legend can therefore show both pairs
        /// with the same words in different colours.
        /// </summary>
        public bool bGrIsxS = false;
        public bool bGrProS = false;
        
        /// <summary>
        /// Characteristic point rows. bPointIsx and bPointPro form one pair that the SetUseAndColor
        /// dedupe checks against each other, and bPointIsxT and bPointProT form a second pair.
        /// bPointIsxDel takes part in no check, and every call for its type records it.
        /// </summary>
        public bool bPointIsx=false;
        public bool bPointIsxT=false;
        public bool bPointPro=false;
        public bool bPointProT=false;
        public bool bPointIsxDel=false;

        /// <summary>
        /// Plot and plot-part label rows. The two Isx flags here, together with bOKSIsx and
        /// bCOKSIsx, are the four rows whose look depends on the single shared IsxIsDel underline
        /// marker.
        /// </summary>
        public bool bZuIsx = false;
        public bool bZuPro = false;
        public bool bCZuIsx = false;
        public bool bCZuPro = false;

        /// <summary>
        /// Capital-building and building-part label rows. All three overloads set these flags, but
        /// only the Word renderers print them. GetTableUslOboz() has no row for any of the four.
        /// </summary>
        public bool bOKSIsx = false;
        public bool bOKSPro = false;
        public bool bCOKSIsx = false;
        public bool bCOKSPro = false;


        /// <summary>
        /// bPromer and boksPromer both take their colour from the single cPromer field. Whichever
        /// of the two was recorded last sets the arrow colour for both legend rows.
        /// </summary>
        public bool bPromer = false;
        public bool boksPromer = false;
        public bool bOMS = false;

        /// <summary>
        /// Survey-base direction row, drawn as "▄▄▄▄". It has its own colour field cBase, unlike
        /// the two survey-direction rows, which share cPromer.
        /// </summary>
        public bool bBase = false;

        /// <summary>
        /// Plot markers, drawn as an empty square (NS) or a filled square (NST). Every renderer
        /// prints them after the line rows and before the characteristic points.
        /// </summary>
        public bool bPointNS = false;
        public bool bPointNST = false;

        /// <summary>
        /// Measure point rows. The three-argument overload also replaces the text of the type it
        /// records with a ct* string. The renderers draw GPS, MZ, OMS and TS as KI_Sign glyphs,
        /// while PunktSO gets a plain "ʘ".
        /// </summary>
        public bool bPointOMS = false;
        public bool bPointMZ = false;
        public bool bPointGPS = false;
        public bool bPointPunktSO = false;
        public bool bPointTS = false;
        public bool bPointEnd = false;

        /// <summary>
        /// Scheme flags. Only the two-argument overload sets them, and each one writes the colour
        /// field of the matching plain symbol instead of a colour of its own. Any printed scheme
        /// row therefore reads the same colour field as its plain counterpart, whichever of the two
        /// was recorded last.
        /// </summary>
        public bool bGrIsxTSxema = false;
        public bool bGrProTSxema = false;
        public bool bGrIsxSxema = false;
        public bool bGrProSxema = false;
        public bool bPointIsxTSxema = false;




        /// <summary>
        /// Default legend wording. SetUseAndColor with a measure point type overwrites the five
        /// point texts (tPointOMS to tPointTS) with a ct* string, so these values only stand until
        /// that call.
        /// </summary>
        public string tGrIsxT = "существующая часть границы, имеющиеся в ЕГРН сведения о которой достаточны для определения ее местоположения";
        public string tGrProT = "вновь образованная часть границы, сведения о которой достаточны для определения ее местоположения";

        /// <summary>
        /// Defaults for the dashed boundary rows. They differ from tGrIsxT and tGrProT only in
        /// saying that the boundary data are not enough to locate it.
        /// </summary>
        public string tGrIsx = "существующая часть границы, имеющиеся в ЕГРН сведения о которой недостаточны для определения ее местоположения";
        public string tGrPro = "вновь образованная часть границы, сведения о которой недостаточны для определения ее местоположения";

        /// <summary>
        /// The S pair starts with the same wording as tGrIsxT and tGrProT. Two rows with equal text
        /// can appear when both pairs are recorded, and only the colour then distinguishes them.
        /// </summary>
        public string tGrIsxS = "существующая часть границы, имеющиеся в ЕГРН сведения о которой достаточны для определения ее местоположения";
        public string tGrProS = "вновь образованная часть границы, сведения о которой достаточны для определения ее местоположения";
        /// <summary>
        /// Point texts. tPointIsx and tPointPro share one default wording, and so do tPointIsxT and
        /// tPointProT. The Word output separates existing from new points by symbol ("○1" against
        /// "○н1"). The HTML output uses the same symbol for both, so there only the colour tells
        /// them apart.
        /// </summary>
        public string tPointIsx = "обозначение характерной точки границы, сведения о которой не позволяют однозначно определить ее положение на местности";
        public string tPointIsxT = "обозначение характерной точки границы, сведения о которой позволяют однозначно определить ее положение на местности";
        public string tPointPro = "обозначение характерной точки границы, сведения о которой не позволяют однозначно определить ее положение на местности";
        public string tPointProT = "обозначение характерной точки границы, сведения о которой позволяют однозначно определить ее положение на местности";

        /// <summary>
        /// Text for the ceasing-point row. Every renderer pairs it with a dot symbol whose number
        /// is underlined.
        /// </summary>
        public string tPointIsxDel = "обозначение характерной точки границы, прекращающей существование";

        /// <summary>
        /// Label texts for plots and plot parts. The IsDel overload never changes these strings. It
        /// only changes whether the Isx labels are drawn underlined, through IsxIsDel.
        /// </summary>
        public string tZuIsx = "обозначение земельного участка";
        public string tZuPro = "обозначение образуемого земельного участка";
        public string tCZuIsx = "обозначение исходной части земельного участка";
        public string tCZuPro = "обозначение образуемой части земельного участка";

        /// <summary>
        /// Texts for underground and above-ground elements. Their rows appear only if the
        /// two-argument overload recorded the matching type, since that overload alone sets the
        /// flags.
        /// </summary>
        public string tGrDownIsx = "существующий подземный конструктивный элемент здания, сооружения, объекта незавершенного строительства";
        public string tGrDownPro = "вновь образованный подземный конструктивный элемент здания, сооружения, объекта незавершенного строительства";
        public string tGrUpIsx = "существующий надземный конструктивный элемент здания, сооружения, объекта незавершенного строительства";
        public string tGrUpPro = "вновь образованный надземный конструктивный элемент здания, сооружения, объекта незавершенного строительства";


        /// <summary>
        /// Capital-building label texts. Only the two Word renderers read them.
        /// </summary>
        public string tOKSIsx = "обозначение объекта капитального строительства";
        public string tOKSPro = "обозначение образуемого объекта капитального строительства";
        public string tCOKSIsx = "обозначение исходной части объекта капитального строительства";
        public string tCOKSPro = "обозначение образуемой части объекта капитального строительства";

        /// <summary>
        /// Survey-direction texts. Each has its own flag, but both rows draw their arrow in
        /// cPromer, so the two rows differ only in text.
        /// </summary>
        public string tPromer = "направления геодезических построений при определении координат характерных точек границ земельного участка";
        public string toksPromer = "направления геодезических построений при определении координат характерных точек границ ОКС";
        public string tOMS = "пункт опорно-межевой сети";

        /// <summary>
        /// Survey-base text, printed beside "▄▄▄▄" in cBase.
        /// </summary>
        public string tBase = "направления геодезических построений при создании съемочного обоснования";

        public string tPointNS = "земельный участок, имеющиеся в ЕГРН сведения о границе которого недостаточны для определения ее положения на местности";
        public string tPointNST = "земельный участок, имеющиеся в ЕГРН сведения о границе которого достаточны для определения ее положения на местности";

        public string tContIsx = "обозначение контура земельного участка";
        public string tContPro = "обозначение контура образуемого земельного участка";

        /// <summary>
        /// Capital-building contour texts, printed only by the two Word renderers, with the new
        /// contour row first.
        /// </summary>
        public string tContOKSIsx = "обозначение контура объекта капитального строительства";
        public string tContOKSPro = "обозначение контура образуемого объекта капитального строительства";

        #region Для кадастра звено заменяется на часть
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

        #endregion
        /// <summary>
        /// tPointOMS8 has no setter here. Only GetTableUslOboz8 prints it, in place of tPointOMS.
        /// </summary>
        public string tPointOMS = "пункт опорно-межевой сети"; // Условные обозначения
        public string tPointOMS8 = "Пункт геодезической сети специального назначения, созданной в соответствии с законодательством Российской Федерации о геодезии и картографии";
        /// <summary>
        /// Measure point texts used by all three renderers, except that GetTableUslOboz8 prints
        /// tPointOMS8 in place of tPointOMS. The three-argument overload overwrites tPointOMS,
        /// tPointMZ, tPointGPS, tPointPunktSO or tPointTS for the type it records. These defaults
        /// therefore last only while a type has been recorded through the other two overloads
        /// alone.
        /// </summary>
        public string tPointMZ = "межевой знак";
        public string tPointGPS = "база GPS";
        public string tPointPunktSO = "пункт съемочного обоснования";
        public string tPointTS = "точка стояния";
        public string tPointEnd = "точка конца";

        /// <summary>
        /// Wording chosen by measure point type in the three-argument SetUseAndColor. The ct* set
        /// differs from the t* set for the station point entry.
        /// </summary>
        public string ctPointOMS = "пункт опорно-межевой сети";
        /// <summary>
        /// Read only by the three-argument overload. It picks one string by typeOMS and then copies
        /// it over the t* field of the recorded point type.
        /// </summary>
        public string ctPointMZ = "межевой знак";
        public string ctPointGPS = "база GPS";
        public string ctPointPunktSO = "пункт съемочного обоснования";
        /// <summary>
        /// ctPointTS differs from the tPointTS default. For example, uoPointTS recorded through the
        /// three-argument overload with mpTS gives the station row this wording, while the same
        /// type recorded through the two-argument overload keeps tPointTS as it is.
        /// </summary>
        public string ctPointTS = "пункт государственной геодезической сети";
        public string ctPointEnd = "точка конца";

        #region Исправление пользовательского описания условных обозначений имионованые(схема)
        /// <summary>
        /// Scheme variants. They have their own flags but reuse the colour fields of the plain
        /// boundary and point symbols (cGrIsxT, cGrProT, cGrIsx, cGrPro, cPointIsxT).
        /// </summary>
        public string tGrIsxTSxema = "существующая часть границы";
        public string tGrProTSxema = "образованная часть границы";
        public string tGrIsxSxema = "существующая часть границы";
        public string tGrProSxema = "образованная часть границы";
        #endregion
        #region Исправление пользовательского описания условных обозначений неименованые(схема)
        public string ptGrIsxTSxema = "часть границы существующего (изменяемого) земельного участка";
        public string ptGrProTSxema = "часть границы образуемого земельного участка";
        public string ptGrIsxSxema = "часть границы существующего (изменяемого) земельного участка";
        public string ptGrProSxema = "часть границы образуемого земельного участка";
        public string ptPointIsxTSxema = "обозначение характерной точки границы";
        /// <summary>
        /// Wording for the scheme characteristic point row. Both the HTML and Word renderers print
        /// it beside a "●1" symbol coloured by cPointIsxT.
        /// </summary>
        public string tPointIsxTSxema = "обозначение характерной точки границы";
        #endregion


        /// <summary>
        /// Every colour defaults to Color.Black. AddRow renders it as "#000000", and GetColor maps
        /// it to wdColorBlack. A symbol whose flag is set through a public field, without a
        /// SetUseAndColor call, prints in this default.
        /// </summary>
        public Color cGrIsxT = Color.Black;
        public Color cGrProT = Color.Black;

        public Color cGrIsx = Color.Black;
        public Color cGrPro = Color.Black;
        /// <summary>
        /// Colours for above-ground and underground elements. Only the two-argument overload writes
        /// them, and no dedupe applies, so an existing and a new element may share one colour.
        /// </summary>
        public Color cGrUpIsx = Color.Black;
        public Color cGrUpPro = Color.Black;
        public Color cGrDownIsx = Color.Black;
        public Color cGrDownPro = Color.Black;
        /// <summary>
        /// Contour colours. Each overload writes these without any check, so a repeat call for the
        /// same contour type replaces the colour.
        /// </summary>
        public Color cContIsx = Color.Black;
        public Color cContPro = Color.Black;
        public Color cContOKSIsx = Color.Black;
        public Color cContOKSPro = Color.Black;

        public Color cGrIsxS = Color.Black;
        public Color cGrProS = Color.Black;

        /// <summary>
        /// Point colours. cPointIsx, cPointIsxT, cPointPro and cPointProT also serve as the values
        /// the dedupe compares with Color.Equals. System.Drawing.Color equality also looks at
        /// whether a colour is a named one. Color.Red and Color.FromArgb(255, 0, 0) therefore do
        /// not count as equal there, and both rows would print.
        /// </summary>
        public Color cPointIsx = Color.Black;
        public Color cPointIsxT = Color.Black;
        public Color cPointPro = Color.Black;
        public Color cPointProT = Color.Black;
        public Color cPointIsxDel = Color.Black;

        /// <summary>
        /// Colours of the plot label rows. cZuIsx and cCZuIsx apply whether or not IsxIsDel makes
        /// the row underlined.
        /// </summary>
        public Color cZuIsx = Color.Black;
        public Color cZuPro = Color.Black;
        public Color cCZuIsx = Color.Black;
        public Color cCZuPro = Color.Black;

        /// <summary>
        /// Capital-building label colours, read only by the Word renderers.
        /// </summary>
        public Color cOKSIsx = Color.Black;
        public Color cOKSPro = Color.Black;
        public Color cCOKSIsx = Color.Black;
        public Color cCOKSPro = Color.Black;

        /// <summary>
        /// Shared by both direction-of-survey symbols: uoPromer and uookspromer.
        /// </summary>
        public Color cPromer = Color.Black;
        public Color cOMS = Color.Black;

        public Color cBase = Color.Black;
        

        /// <summary>
        /// Colours for the empty and filled square plot markers.
        /// </summary>
        public Color cPointNS = Color.Black;
        public Color cPointNST = Color.Black;

        /// <summary>
        /// Measure point colours. In the HTML output GPS, MZ, OMS and TS go through AddRowOMS, so
        /// the colour paints a KI_Sign glyph. PunktSO goes through AddRow and paints a Unicode
        /// glyph.
        /// </summary>
        public Color cPointOMS = Color.Black;
        public Color cPointMZ = Color.Black;
        public Color cPointGPS = Color.Black;
        public Color cPointPunktSO = Color.Black;
        public Color cPointTS = Color.Black;
        public Color cPointEnd = Color.Black;


        /// <summary>
        /// Does nothing. Every field takes its starting value from its initializer, so a new
        /// instance has no symbol recorded and prints an empty legend.
        /// </summary>
        public UslOboz()
        {
        }

        /// <summary>
        /// Records a used symbol and its colour, and also relabels measure point symbols by
        /// typeOMS. The label is picked first, before the switch, because every point case copies
        /// it into its text field. It is always taken from typeOMS, not from Type, so a uoPointMZ
        /// call made with mpEMPoint gets the GPS wording. Point types other than the five listed
        /// leave cpointOMS8 at its initial value, and that value is still copied over the text.
        /// </summary>
        public void SetUseAndColor(UslObozType Type, Color Color, geomMeasurePointType typeOMS)
        {
            // Holds the wording that the five measure point cases below copy into their text
            // field. It is filled before the switch so that every one of those cases can use it.
            string cpointOMS8 = "";
            // Maps typeOMS to ct* wording: mpEMPoint to GPS, mpManMinus to MZ, mpMP3To to OMS,
            // mpPunktSO to PunktSO and mpTS to TS. The chain runs on every call, even when Type is
            // not a measure point type, and in that case its result is simply not read.
            if (typeOMS == geomMeasurePointType.mpEMPoint)
            {
                cpointOMS8 = ctPointGPS;
            }
            else
                if (typeOMS == geomMeasurePointType.mpManMinus)
                {
                    cpointOMS8 = ctPointMZ;
                }
                else
                    if (typeOMS == geomMeasurePointType.mpMP3To)
                    {
                        cpointOMS8 = ctPointOMS;
                    }
                    else
                        if (typeOMS == geomMeasurePointType.mpPunktSO)
                        {
                            cpointOMS8 = ctPointPunktSO;
                        }
                        else
                            if (typeOMS == geomMeasurePointType.mpTS)
                            {
                                cpointOMS8 = ctPointTS;
                            }

            // Each case sets the use flag and the colour. A repeated call for the same Type
            // overwrites the colour, so the last caller wins.
            switch (Type)
            {
                // Each of the five measure point cases sets the flag and colour and then
                // overwrites its text with cpointOMS8. For example, uoPointOMS with mpTS sets
                // tPointOMS to ctPointTS, so the OMS row in the HTML and GetTableUslOboz(Table)
                // output prints that wording. GetTableUslOboz8 is not affected for this row,
                // because it prints tPointOMS8.
                case UslObozType.uoPointOMS:
                    bPointOMS = true;
                    cPointOMS = Color;
                    tPointOMS = cpointOMS8;
                    break;
                case UslObozType.uoPointMZ:
                    bPointMZ = true;
                    cPointMZ = Color;
                    tPointMZ = cpointOMS8;
                    break;
                case UslObozType.uoPointGPS:
                    bPointGPS = true;
                    cPointGPS = Color;
                    tPointGPS = cpointOMS8;
                    break;
                case UslObozType.uoPointPunktSO:
                    bPointPunktSO = true;
                    cPointPunktSO = Color;
                    tPointPunktSO = cpointOMS8;
                    break;
                case UslObozType.uoPointTS:
                    bPointTS = true;
                    cPointTS = Color;
                    tPointTS = cpointOMS8;
                    break;
                // uoPointEnd sets the station point flag, colour and text fields. bPointEnd and
                // cPointEnd are never set here.
                case UslObozType.uoPointEnd:
                    // Unlike the five cases above, this one leaves tPointTS as it is. The station
                    // row keeps the text from an earlier point-type call, or its default.
                    bPointTS = true;
                    cPointTS = Color;
                    break;

                // The boundary, contour and S-boundary cases only set the flag and colour, and
                // they do so the same way in all three overloads. A repeat call for one type
                // replaces the colour but adds no second row.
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
                
                // The four characteristic point cases guard each other. An existing (Isx) point is
                // recorded only if the matching projected (Pro) point is not already recorded in
                // the same colour, and the reverse holds too. Two same-coloured point kinds
                // therefore yield one legend row, and the order of calls decides which row that
                // is. For example, uoPointPro in red followed by uoPointIsx in red gives only the
                // Pro row. The same two calls in blue then red give both rows.
                case UslObozType.uoPointIsx:
                    // The record is skipped only when both parts hold: a Pro point is already
                    // recorded, and its colour equals the new one. A skipped call changes nothing,
                    // so an Isx colour from an earlier call, if any, stays. For the plain pair
                    // this keeps a rule: whenever bPointIsx and bPointPro are both true, cPointIsx
                    // and cPointPro differ, because every write to either colour in this class
                    // passes such a check.
                    if ((!bPointPro) || (!(cPointPro.Equals(Color))))
                    {
                        bPointIsx = true;
                        cPointIsx = Color;
                    }
                    break;
                
                case UslObozType.uoPointIsxT:
                    // The T pair guards itself separately from the plain pair. uoPointIsxT only
                    // looks at bPointProT and cPointProT, so a plain Pro point in the same colour
                    // never blocks it.
                    if ((!bPointProT)||(!(cPointProT.Equals(Color))))
                    {
                        bPointIsxT = true;
                        cPointIsxT = Color;
                    }
                    break;
                case UslObozType.uoPointPro:
                    // Mirror of the Isx test. uoPointPro gives way to an Isx point already
                    // recorded in the same colour. For example, Isx in blue and then Pro in blue
                    // leaves only the Isx row, while Isx in blue and Pro in green gives both rows.
                    if ((!bPointIsx)||(!(cPointIsx.Equals(Color))))
                    {
                        bPointPro = true;
                        cPointPro = Color;
                    }
                    break;
                // Mirror test for the T pair. uoPointProT gives way only to bPointIsxT with an
                // equal cPointIsxT, and plain Isx points never block it.
                case UslObozType.uoPointProT:
                    if ((!bPointIsxT)||(!(cPointIsxT.Equals(Color))))
                    {
                        bPointProT = true;
                        cPointProT = Color;
                    }
                    break;
                // No guard here. The ceasing point is recorded on every call, and a repeat call
                // overwrites its colour.
                case UslObozType.uoPointIsxDel:
                    bPointIsxDel = true;
                    cPointIsxDel = Color;
                    break;
                // This overload records source labels without touching IsxIsDel. A value stored
                // earlier through the IsDel overload therefore stays and still decides the
                // underline.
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
                // Capital-building label cases. They are recorded here like the plot labels but
                // are printed only by the Word renderers.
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

                // Survey-direction case. Its colour goes into cPromer, which uookspromer shares.
                case UslObozType.uoPromer:
                    bPromer = true;
                    cPromer = Color;
                    break;

                // Sets a separate flag but writes the same cPromer field as uoPromer.
                case UslObozType.uookspromer:
                    boksPromer = true;
                    cPromer = Color;
                    break;

                case UslObozType.uoOMS:
                    bOMS = true;
                    cOMS = Color;
                    break;

                // The survey-base and square-marker cases only set flag and colour. Any Type
                // without a case, such as uoGrUpIsx, uoContOKSIsx or a scheme type, falls out of
                // the switch and leaves every field as it was, with no error.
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
        /// Records a symbol and its colour without relabelling points and without touching
        /// IsxIsDel. It is the only overload with cases for the scheme types, the above-ground and
        /// underground elements and the capital-building contours, so those symbols can be recorded
        /// only through it.
        /// </summary>
        public void SetUseAndColor(UslObozType Type, Color Color)
        {
            switch (Type)
            {
                // The scheme cases write into the plain symbols' colour fields. A later plain call
                // with the same base type overwrites this colour, and the reverse holds too.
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

                // Writes cPointIsxT, the colour that the uoPointProT guard compares with, without
                // any check of its own. If bPointIsxT and bPointProT are already set, this call
                // can give both T rows the same colour. bPointIsxT itself is not set here, so the
                // guard on uoPointProT keeps passing until a plain uoPointIsxT call sets it.
                case UslObozType.uoPointIsxTSxema:
                    bPointIsxTSxema = true;
                    cPointIsxT = Color;
                    break;

                // Here the measure point cases only set flag and colour. Their texts keep the
                // defaults, or whatever the three-argument overload last copied into them.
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
                // The four element cases exist only in this overload. They have no dedupe, so an
                // existing and a new element may share a colour and both still print.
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

                // Capital-building contour cases, also found only in this overload. The HTML
                // renderer ignores both flags, so they show only in Word output.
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

                // Same same-colour dedupe between existing and projected points as in the first
                // overload. Call order decides which row survives.
                case UslObozType.uoPointIsx:
                    if ((!bPointPro) || (!(cPointPro.Equals(Color))))
                    {
                        bPointIsx = true;
                        cPointIsx = Color;
                    }
                    break;

                case UslObozType.uoPointIsxT:
                    if ((!bPointProT) || (!(cPointProT.Equals(Color))))
                    {
                        bPointIsxT = true;
                        cPointIsxT = Color;
                    }
                    break;
                case UslObozType.uoPointPro:
                    if ((!bPointIsx) || (!(cPointIsx.Equals(Color))))
                    {
                        bPointPro = true;
                        cPointPro = Color;
                    }
                    break;
                case UslObozType.uoPointProT:
                    if ((!bPointIsxT) || (!(cPointIsxT.Equals(Color))))
                    {
                        bPointProT = true;
                        cPointProT = Color;
                    }
                    break;
                case UslObozType.uoPointIsxDel:
                    bPointIsxDel = true;
                    cPointIsxDel = Color;
                    break;
                // The label cases match the other overloads. IsxIsDel is not written here, so a
                // source label keeps the underline state from the last IsDel call, or none when
                // that overload was never used.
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
        /// Overload that also records whether source objects are shown as ceasing to exist. It
        /// handles the same types as the point-type overload, except that it does not relabel
        /// points. Underground and above-ground elements are ignored.
        /// </summary>
        public void SetUseAndColor(UslObozType Type, Color Color, bool IsDel)
        {
            switch (Type)
            {
                // The measure point cases keep their current texts. With this overload the
                // description comes from the default, or from an earlier point-type call for the
                // same type.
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

                // The point dedupe works the same way here as in the other overloads, and IsDel
                // plays no part in it. This overload uses IsDel only for the four source label
                // types below.
                case UslObozType.uoPointIsx:
                    if ((!bPointPro)||(!(cPointPro.Equals(Color))))
                    {
                        bPointIsx = true;
                        cPointIsx = Color;
                    }
                    break;

                case UslObozType.uoPointIsxT:
                    if ((!bPointProT)||(!(cPointProT.Equals(Color))))
                    {
                        bPointIsxT = true;
                        cPointIsxT = Color;
                    }
                    break;
                case UslObozType.uoPointPro:
                    if ((!bPointIsx)||(!(cPointIsx.Equals(Color))))
                    {
                        bPointPro = true;
                        cPointPro = Color;
                    }
                    break;
                case UslObozType.uoPointProT:
                    if ((!bPointIsxT)||(!(cPointIsxT.Equals(Color))))
                    {
                        bPointProT = true;
                        cPointProT = Color;
                    }
                    break;
                case UslObozType.uoPointIsxDel:
                    bPointIsxDel = true;
                    cPointIsxDel = Color;
                    break;
                // Only the source (Isx) plot, part and building cases store IsDel. Each one
                // overwrites the shared IsxIsDel, so mixed calls leave the value from the last of
                // them.
                case UslObozType.uoZuIsx:
                    // Example: uoZuIsx with IsDel true, then uoOKSIsx with IsDel false, leaves
                    // IsxIsDel false. The plot label ":1" then prints without an underline,
                    // although its own call asked for one.
                    bZuIsx = true;
                    cZuIsx = Color;
                    IsxIsDel = IsDel;
                    break;
                // New (Pro) labels neither read nor write IsxIsDel. A Pro call therefore never
                // changes the underline of any Isx row, and IsDel passed with any other type is
                // dropped.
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
        /// Builds one HTML row: the symbol cell in the symbol colour, then the description. name
        /// and text are inserted unescaped, so callers pass markup such as
        /// &lt;u&gt;&lt;i&gt;…&lt;/i&gt;&lt;/u&gt; on purpose.
        /// </summary>
        private string AddRow(string name, Color color, string text)
        {
            string result = "<tr>";


            // Packs the colour as RRGGBB. For example, R=255, G=0, B=128 gives 255*65536+128 =
            // 16711808, which is hex FF0080. Alpha is dropped.
            string cl = Microsoft.VisualBasic.Conversion.Hex(color.R * 256 * 256 + color.G * 256 + color.B);
            // Hex drops leading zeros. Pure blue (0,0,255) gives "FF", so padding to six digits is
            // needed for a valid "#0000FF".
            cl = cl.PadLeft(6, '0');


            // The colour goes only into an inline CSS colour on the symbol cell, and the
            // description cell keeps the table's font and colour. For black, Hex(0) gives "0",
            // padded to "000000". The largest packed value, white, is 16777215, so the product
            // never gets near the int limit.
            result += "<td style='color:#" + cl + "'>" + name + "</td>";
            result += "<td>" + text + "</td>";
            result += "</tr>";
            return result;
            
        }

        /// <summary>
        /// Same as AddRow, but the symbol cell uses the KI_Sign font. The characters passed in
        /// ("%", "0", "$", ",") are glyph codes in that font, not the visible characters.
        /// </summary>
        private string AddRowOMS(string name, Color color, string text)
        {
            // Builds the same row as AddRow, with the same RRGGBB packing and padding. The only
            // extra style is the font family on the symbol cell.
            string result = "<tr>";
            string cl = Microsoft.VisualBasic.Conversion.Hex(color.R * 256 * 256 + color.G * 256 + color.B);
            cl = cl.PadLeft(6, '0');
            // The row depends on KI_Sign being available where the HTML is shown. Without it, the
            // browser falls back to another font and shows the raw characters "%", "0", "$" or ","
            // in colour.
            result += "<td style='color:#" + cl + "; font-family:KI_Sign; '>" + name + "</td>";
            result += "<td>" + text + "</td>";
            result += "</tr>";
            return result;
        }


        /// <summary>
        /// Writes the whole legend as an HTML table, one row per flag that is set, in a fixed
        /// order. The order here is not the same as in the Word variants. If no flag is set, the
        /// result is an empty table element.
        /// </summary>
        public string GetTableUslOboz()
        {
            // Opens the table with a fixed 17 cm width, collapsed borders and an 8 pt Times New
            // Roman Cyr font. Every row takes that font, including the description cell, which has
            // no style of its own.
            string result = "<table style='width:17cm;" + "border-collapse:collapse;" + "border:none; " + "margin-left:0pt;" + "margin-right:0pt; "+
                                    "font-family:Times New Roman Cyr; font-size:8pt;'>";
            // The solid boundary rows share "____" and differ only in colour and text. Rows are
            // appended in this fixed order, one per set flag, whatever order SetUseAndColor was
            // called in.
            if (bGrIsxT) 
            {
                result += AddRow("____", cGrIsxT, tGrIsxT);
            }
            if (bGrProT)
            {
                result += AddRow("____", cGrProT, tGrProT);
            }
            if (bGrIsx)
            {
                result += AddRow("------", cGrIsx, tGrIsx);
            }
            if (bGrPro)
            {
                result += AddRow("------", cGrPro, tGrPro);
            }
            // In HTML the existing S-boundary sits right after the dashed rows, while the new
            // S-boundary comes only after the element rows. The Word renderers keep the two S rows
            // together.
            if (bGrIsxS)
            {
                result += AddRow("____", cGrIsxS, tGrIsxS);
            }
            // Underground rows come before above-ground ones here, while the Word renderers print
            // above-ground first. The symbols also differ: "-·-·-" for above-ground here against
            // "-·-" in Word.
            if (bGrDownIsx)
            {
                result += AddRow("-··-", cGrDownIsx, tGrDownIsx);
            }
            if (bGrDownPro)
            {
                result += AddRow("-··-", cGrDownPro, tGrDownPro);
            }
            if (bGrUpIsx)
            {
                result += AddRow("-·-·-", cGrUpIsx, tGrUpIsx);
            }
            if (bGrUpPro)
            {
                result += AddRow("-·-·-", cGrUpPro, tGrUpPro);
            }
            if (bGrProS)
            {
                result += AddRow("____", cGrProS, tGrProS);
            }
            if (bPointNS)
            {
                result += AddRow(StringDecoding.ToUnicode("□"), cPointNS, tPointNS);
            }
            if (bPointNST)
            {
                result += AddRow(StringDecoding.ToUnicode("■"), cPointNST, tPointNST);
            }
            // In HTML, existing and new points use the same "○1" and "●1" symbols, so a pair
            // differs only by colour and text. The dedupe in SetUseAndColor keeps the plain pair
            // from sharing one colour, so both rows stay visually distinct.
            if (bPointIsx)
            {
                result += AddRow(StringDecoding.ToUnicode("○1"), cPointIsx, tPointIsx);
            }
            if (bPointIsxT)
            {
                result += AddRow(StringDecoding.ToUnicode("●1"), cPointIsxT, tPointIsxT);
            }
            // The scheme point row reuses cPointIsxT, so it shares its colour with the plain "●1"
            // row.
            if (bPointIsxTSxema)
            {
                result += AddRow(StringDecoding.ToUnicode("●1"), cPointIsxT, tPointIsxTSxema);
            }
            if (bPointPro)
            {
                result += AddRow(StringDecoding.ToUnicode("○1"), cPointPro, tPointPro);
            }
            if (bPointProT)
            {
                result += AddRow(StringDecoding.ToUnicode("●1"), cPointProT, tPointProT);
            }
            // TrimEnd with "<br>".ToCharArray() strips any trailing run of the characters '<',
            // 'b', 'r' and '>' one at a time, not the literal tag as a unit. The underlined,
            // italic number is then appended after the dot.
            if (bPointIsxDel)
            {
                // Builds the ceasing-point symbol: a filled dot followed by an underlined italic
                // point number.
                result += AddRow(StringDecoding.ToUnicode("●").TrimEnd("<br>".ToCharArray()) + "<u><i>1</i></u>",
                                                                    cPointIsxDel, tPointIsxDel);
            }
            if (bZuIsx)
            {
                // IsxIsDel marks the source plot label as ceasing by underlining it in italics.
                if (IsxIsDel)
                    result += AddRow("<u><i>:1</i></u>", cZuIsx, tZuIsx);
                else
                    result += AddRow(":1", cZuIsx, tZuIsx);
            }
            // The new plot label never takes the IsxIsDel underline, whatever the source labels
            // show.
            if (bZuPro)
            {
                result += AddRow(":1:ЗУ1", cZuPro, tZuPro);
            }
            if (bContPro)
            {
                result += AddRow(":ЗУ1(1)", cContPro, tContPro);
            }
            if (bContIsx)
            {
                result += AddRow(":ЗУ1(1)", cContIsx, tContIsx);
            }
            // This row follows the same underline rule as the source plot label and reads the same
            // shared IsxIsDel. The two labels are therefore either both marked as ceasing or both
            // plain.
            if (bCZuIsx)
            {
                if (IsxIsDel)
                    result += AddRow("<u><i>:1/1</i></u>", cCZuIsx, tCZuIsx);
                else
                    result += AddRow(":1/1", cCZuIsx, tCZuIsx);
            }
            if (bCZuPro)
            {
                result += AddRow(":1:ЗУ1/чзу1", cCZuPro, tCZuPro);
            }
            // Both survey-direction rows print in cPromer, which holds the colour set last by
            // either symbol type.
            if (bPromer)
            {
                result += AddRow("▬▬▬►", cPromer, tPromer);
            }
            if (boksPromer)
            {
                result += AddRow("▬▬▬►", cPromer, toksPromer);
            }
            if (bBase)
            {
                result += AddRow("▄▄▄▄", cBase, tBase);
            }
            // Point symbols drawn with the KI_Sign font go through AddRowOMS. The station-survey
            // point uses a Unicode glyph through AddRow instead.
            if (bPointGPS)
            {
                result += AddRowOMS("%", cPointGPS, tPointGPS);
            }
            if (bPointMZ)
            {
                result += AddRowOMS("0", cPointMZ, tPointMZ);
            }
            if (bPointOMS)
            {
                result += AddRowOMS("$", cPointOMS, tPointOMS);
            }
            if (bPointPunktSO)
            {
                result += AddRow(StringDecoding.ToUnicode("ʘ"), cPointPunktSO, tPointPunktSO);
            }
            if (bPointTS)
            {
                // The station row prints tPointTS. Because uoPointEnd also sets bPointTS and
                // cPointTS, recording either type produces this one row, in the colour of
                // whichever call came last.
                result += AddRowOMS(",", cPointTS, tPointTS);
            }
            // Closes the table. Capital-building labels, capital-building contours and the scheme
            // boundary rows have no row in this renderer, so their flags affect only the Word
            // output.
            result += "</table>";
            return result;
        }

        /// <summary>
        /// Fills a prepared Word table. Row 0 is left untouched, and legend rows are written from
        /// index 1 on. Each row appends the symbol (8 pt, in colour) to the first paragraph of cell
        /// 0 and the description (7 pt) to the first paragraph of cell 1. Cells that already hold
        /// text get this text appended. The j &lt; 17 checks cap the output at rows 1 to 16. Any
        /// further symbol that is set is dropped without notice, and which symbols are dropped
        /// depends on the order below.
        /// </summary>
        public void GetTableUslOboz(Novacode.Table tuo)
        {
            // j is the next table row to fill. It starts at 1 because row 0 is left as the caller
            // prepared it. Each printed symbol takes one row and advances j by one.
            int j = 1;

            // The first row needs no cap test, since j is still 1. The table must already have a
            // row at each index the method reaches, with at least two cells. Rows[j] and Cells[1]
            // throw if either is missing, and First() throws if a cell has no paragraph.
            if (bGrIsxT)
            {
                // Append adds a run to the first paragraph of the cell, and the chained Font,
                // FontSize and Color calls format that run. Alignment is set on the paragraph
                // itself. Nothing is cleared first, so calling a renderer twice on one table
                // appends every symbol a second time to the same cells.
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrIsxT).Alignment = Novacode.Alignment.left;

                // The description run gets no Color call, so it keeps the colour the paragraph or
                // table style gives it. Only the symbol is coloured.
                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrIsxT).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // & on bool evaluates both sides, with the same result as && here, because the checks
            // have no side effects.
            if (bGrProT & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrProT).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrProT).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bGrIsx & j < 17)
            {
                // Word draws the dashed boundary with four hyphens, and HTML with six. Both use
                // the same cGrIsx and cGrPro fields, which the dashed scheme types also write.
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("----").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrIsx).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrIsx).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bGrPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("----").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // Above-ground elements come before underground ones in both Word renderers, the
            // reverse of the HTML order.
            if (bGrUpIsx & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("-·-").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrUpIsx).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrUpIsx).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bGrUpPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("-·-").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrUpPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrUpPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bGrDownIsx & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("-··-").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrDownIsx).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrDownIsx).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bGrDownPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("-··-").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrDownPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrDownPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The S pair follows the element rows and is kept together here, unlike in HTML.
            if (bGrIsxS & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrIsxS).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrIsxS).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bGrProS & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrProS).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrProS).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // Square markers are appended as literal characters in Times New Roman at 8 pt. Their
            // look depends on the glyphs that font has for them.
            if (bPointNS & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("□").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cPointNS).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointNS).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bPointNST & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("■").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cPointNST).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointNST).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The plain existing point uses "○1", and the new point below uses "○н1". The IsxT and
            // ProT rows follow the same scheme with a filled dot.
            if (bPointIsx & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("○1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cPointIsx).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointIsx).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bPointIsxT & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("●1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cPointIsxT).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointIsxT).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The projected points carry the "н" prefix in the Word output, unlike the HTML
            // output.
            if (bPointPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("○н1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cPointPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bPointProT & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("●н1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cPointProT).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointProT).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // Two runs in one cell: a plain dot, then an underlined "1". The underline sits only
            // on the number.
            if (bPointIsxDel & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("●").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cPointIsxDel).Alignment = Novacode.Alignment.left;
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).Color(cPointIsxDel).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointIsxDel).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // Both branches advance j by one. They differ only in the underline that marks a
            // source plot as ceasing when IsxIsDel is set.
            if (bZuIsx & j < 17)
            {
                if (IsxIsDel)
                {
                    // Here the underline covers the whole ":1" run, while the ceasing point
                    // underlines only its number. The HTML version also sets the label in italics,
                    // and the Word version only underlines it.
                    tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cZuIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;

                    tuo.Rows[j].Cells[1].Paragraphs.First().Append(tZuIsx).Font(new FontFamily("Times New Roman")).
                        FontSize(7).
                            Alignment = Novacode.Alignment.left;
                    // Увеличение индекса строки
                    j++;
                }
                else
                {
                    // The plain branch differs from the underlined one only in the missing
                    // UnderlineStyle call. Both advance j exactly once, so the row count does not
                    // depend on IsxIsDel.
                    tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cZuIsx).Alignment = Novacode.Alignment.left;

                    tuo.Rows[j].Cells[1].Paragraphs.First().Append(tZuIsx).Font(new FontFamily("Times New Roman")).
                        FontSize(7).
                            Alignment = Novacode.Alignment.left;
                    // Увеличение индекса строки
                    j++;
                }
            }
            if (bZuPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1:ЗУ1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cZuPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tZuPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bContPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append(":ЗУ1(1)").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cContPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tContPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The source building label uses the same ":1" symbol as the source plot label and the
            // same shared IsxIsDel. When both are recorded they look alike except for colour and
            // text.
            if (bOKSIsx & j < 17)
            {
                if (IsxIsDel)
                {
                    tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1").Font(new FontFamily("Times New Roman")).
                        FontSize(8).
                            Color(cOKSIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;

                    tuo.Rows[j].Cells[1].Paragraphs.First().Append(tOKSIsx).Font(new FontFamily("Times New Roman")).
                        FontSize(7).
                            Alignment = Novacode.Alignment.left;
                    // Увеличение индекса строки
                    j++;
                }
                else
                {
                    tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1").Font(new FontFamily("Times New Roman")).
                     FontSize(8).
                         Color(cOKSIsx).Alignment = Novacode.Alignment.left;

                    tuo.Rows[j].Cells[1].Paragraphs.First().Append(tOKSIsx).Font(new FontFamily("Times New Roman")).
                        FontSize(7).
                            Alignment = Novacode.Alignment.left;
                    // Увеличение индекса строки
                    j++;
                }
            }
            // The new building label has no underline variant, because IsxIsDel only affects Isx
            // rows.
            if (bOKSPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append(":OKC1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cOKSPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tOKSPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The existing plot contour row comes after the building labels, apart from the new
            // contour row. In HTML the two contour rows sit next to each other.
            if (bContIsx & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append(":ЗУ1(1)").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cContIsx).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tContIsx).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The capital-building contour rows exist only in the Word renderers. The new contour
            // uses ":ОКС1(1)" and the existing one ":1(1)".
            if (bContOKSPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append(":ОКС1(1)").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cContOKSPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tContOKSPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bContOKSIsx & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1(1)").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cContOKSIsx).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tContOKSIsx).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The source plot part is the third row that reads IsxIsDel, after the plot and
            // building labels. Its ":1/1" symbol is also shared with the source building part
            // below.
            if (bCZuIsx & j < 17)
            {
                if (IsxIsDel)
                {
                    tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1/1").Font(new FontFamily("Times New Roman")).
                        FontSize(8).
                            Color(cCZuIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;

                    tuo.Rows[j].Cells[1].Paragraphs.First().Append(tCZuIsx).Font(new FontFamily("Times New Roman")).
                        FontSize(7).
                            Alignment = Novacode.Alignment.left;
                    // Увеличение индекса строки
                    j++;
                }
                else
                {
                    tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1/1").Font(new FontFamily("Times New Roman")).
                     FontSize(8).
                         Color(cCZuIsx).Alignment = Novacode.Alignment.left;

                    tuo.Rows[j].Cells[1].Paragraphs.First().Append(tCZuIsx).Font(new FontFamily("Times New Roman")).
                        FontSize(7).
                            Alignment = Novacode.Alignment.left;
                    // Увеличение индекса строки
                    j++;
                }
            }
            // The new plot part keeps the same symbol as in HTML, ":1:ЗУ1/чзу1", and is never
            // underlined.
            if (bCZuPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1:ЗУ1/чзу1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cCZuPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tCZuPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The source building part is the last row that reads IsxIsDel. With the marker set
            // and all four source labels recorded, four underlined rows are produced, two showing
            // ":1" and two showing ":1/1".
            if (bCOKSIsx & j < 17)
            {
                if (IsxIsDel)
                {
                    tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1/1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cCOKSIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;

                    tuo.Rows[j].Cells[1].Paragraphs.First().Append(tCOKSIsx).Font(new FontFamily("Times New Roman")).
                        FontSize(7).
                            Alignment = Novacode.Alignment.left;
                    // Увеличение индекса строки
                    j++;
                }
                else
                {
                    tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1/1").Font(new FontFamily("Times New Roman")).
                     FontSize(8).
                         Color(cCOKSIsx).Alignment = Novacode.Alignment.left;

                    tuo.Rows[j].Cells[1].Paragraphs.First().Append(tCOKSIsx).Font(new FontFamily("Times New Roman")).
                        FontSize(7).
                            Alignment = Novacode.Alignment.left;
                    // Увеличение индекса строки
                    j++;
                }
            }
            // The new building part is printed plain and in cCOKSPro. It has no counterpart in the
            // HTML output.
            if (bCOKSPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1:OKC1/чз1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cCOKSPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tCOKSPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }

            // The OKS survey-direction row comes before the plot row here, which is the reverse of
            // the HTML order. Both rows use cPromer.
            if (boksPromer & j < 17)
            {
                // The survey-direction arrows are set at 6 pt, smaller than the 8 pt of most
                // symbols, probably so the four-character arrow fits the symbol column. Both rows
                // take cPromer.
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("▬▬▬►").Font(new FontFamily("Times New Roman")).
                    FontSize(6).Color(cPromer).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(toksPromer).Font(new FontFamily("Times New Roman")).
                    FontSize(7).Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bPromer & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("▬▬▬►").Font(new FontFamily("Times New Roman")).
                    FontSize(6).Color(cPromer).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPromer).Font(new FontFamily("Times New Roman")).
                    FontSize(7).Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The base row also uses 6 pt, like the two arrows.
            if (bBase & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("▄▄▄▄").Font(new FontFamily("Times New Roman")).
                    FontSize(6).
                        Color(cBase).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tBase).Font(new FontFamily("Times New Roman")).
                    FontSize(7).Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The KI_Sign font turns "%", "0", "$" and "," into survey point glyphs. The
            // description stays in Times New Roman.
            if (bPointGPS & j < 17)
            {
                // new FontFamily("KI_Sign") needs that font installed on the machine that runs the
                // export. The System.Drawing FontFamily constructor throws ArgumentException for a
                // family it cannot find, and the method then stops partway, with earlier rows
                // already appended.
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("%").Font(new FontFamily("KI_Sign")).
                    FontSize(8).
                        Color(cPointGPS).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointGPS).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bPointMZ & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("0").Font(new FontFamily("KI_Sign")).
                    FontSize(8).
                        Color(cPointMZ).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointMZ).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bPointOMS & j < 17)
            {
                // The OMS row prints tPointOMS, which the three-argument overload may have
                // replaced with ct* wording. GetTableUslOboz8 uses its own fixed text here
                // instead.
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("$").Font(new FontFamily("KI_Sign")).
                    FontSize(8).
                        Color(cPointOMS).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointOMS).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // PunktSO is the only measure point whose symbol stays in Times New Roman. The other
            // four are KI_Sign glyphs.
            if (bPointPunktSO & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("ʘ").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cPointPunktSO).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointPunktSO).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The comma is a KI_Sign glyph code, like "%", "0" and "$" above. Both uoPointTS and
            // uoPointEnd lead to this one row.
            if (bPointTS & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append(",").Font(new FontFamily("KI_Sign")).
                    FontSize(8).
                        Color(cPointTS).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointTS).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The scheme rows come last and print the symbol at 7 pt. They share colours with the
            // plain boundary and point rows.
            if (bGrIsxTSxema & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Color(cGrIsxT).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrIsxTSxema).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The scheme rows are the ones the cap hits first. Once 16 earlier rows are filled, j
            // is 17, every test from here on fails, and these rows are left out even when their
            // flags are set.
            if (bGrProTSxema & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Color(cGrProT).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrProTSxema).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The scheme point row repeats the "●1" symbol of the plain bPointIsxT row. If both
            // flags are set, both rows appear in the same colour with different texts.
            if (bPointIsxTSxema & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("●1").Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Color(cPointIsxT).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointIsxTSxema).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
        }

        /// <summary>
        /// Same layout, order and 16-row cap as GetTableUslOboz(Table). The only difference is that
        /// the OMS point row prints tPointOMS8 instead of tPointOMS.
        /// </summary>
        public void GetTableUslOboz8(Novacode.Table tuo)
        {
            // Starts at row 1 for the same reason as the other Word renderer, and row 0 is never
            // written.
            int j = 1;

            // Every block up to the OMS row is identical to GetTableUslOboz(Table). A change to a
            // symbol, font size or order there has to be made here as well for the two Word
            // outputs to match.
            if (bGrIsxT)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrIsxT).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrIsxT).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bGrProT & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrProT).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrProT).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bGrIsx & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("----").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrIsx).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrIsx).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bGrPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("----").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // Above-ground elements precede underground ones, as in the other Word renderer.
            if (bGrUpIsx & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("-·-").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrUpIsx).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrUpIsx).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bGrUpPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("-·-").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrUpPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrUpPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bGrDownIsx & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("-··-").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrDownIsx).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrDownIsx).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bGrDownPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("-··-").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrDownPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrDownPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bGrIsxS & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrIsxS).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrIsxS).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bGrProS & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cGrProS).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrProS).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The square markers, the point rows and the source label rows below follow exactly
            // the same order and formatting as in GetTableUslOboz(Table).
            if (bPointNS & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("□").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cPointNS).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointNS).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bPointNST & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("■").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cPointNST).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointNST).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bPointIsx & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("○1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cPointIsx).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointIsx).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bPointIsxT & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("●1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cPointIsxT).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointIsxT).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // New points carry the "н" prefix here too. Only the HTML renderer prints them without
            // it.
            if (bPointPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("○н1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cPointPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bPointProT & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("●н1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cPointProT).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointProT).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The ceasing point is again built from two runs, so only the "1" is underlined.
            if (bPointIsxDel & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("●").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cPointIsxDel).Alignment = Novacode.Alignment.left;
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cPointIsxDel).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointIsxDel).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The source plot label reads the shared IsxIsDel in the same way as in the other Word
            // renderer.
            if (bZuIsx & j < 17)
            {
                if (IsxIsDel)
                {
                    tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cZuIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;

                    tuo.Rows[j].Cells[1].Paragraphs.First().Append(tZuIsx).Font(new FontFamily("Times New Roman")).
                        FontSize(7).
                            Alignment = Novacode.Alignment.left;
                    // Увеличение индекса строки
                    j++;
                }
                else
                {
                    tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cZuIsx).Alignment = Novacode.Alignment.left;

                    tuo.Rows[j].Cells[1].Paragraphs.First().Append(tZuIsx).Font(new FontFamily("Times New Roman")).
                        FontSize(7).
                            Alignment = Novacode.Alignment.left;
                    // Увеличение индекса строки
                    j++;
                }
            }
            if (bZuPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1:ЗУ1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cZuPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tZuPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bContPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append(":ЗУ1(1)").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cContPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tContPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bOKSIsx & j < 17)
            {
                if (IsxIsDel)
                {
                    tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1").Font(new FontFamily("Times New Roman")).
                        FontSize(8).
                            Color(cOKSIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;

                    tuo.Rows[j].Cells[1].Paragraphs.First().Append(tOKSIsx).Font(new FontFamily("Times New Roman")).
                        FontSize(7).
                            Alignment = Novacode.Alignment.left;
                    // Увеличение индекса строки
                    j++;
                }
                else
                {
                    tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1").Font(new FontFamily("Times New Roman")).
                     FontSize(8).
                         Color(cOKSIsx).Alignment = Novacode.Alignment.left;

                    tuo.Rows[j].Cells[1].Paragraphs.First().Append(tOKSIsx).Font(new FontFamily("Times New Roman")).
                        FontSize(7).
                            Alignment = Novacode.Alignment.left;
                    // Увеличение индекса строки
                    j++;
                }
            }
            // The new building label prints plain, as in the other Word renderer.
            if (bOKSPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append(":OKC1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cOKSPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tOKSPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bContIsx & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append(":ЗУ1(1)").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cContIsx).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tContIsx).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bContOKSPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append(":ОКС1(1)").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cContOKSPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tContOKSPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The existing capital-building contour row uses ":1(1)" at 8 pt in cContOKSIsx.
            if (bContOKSIsx & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1(1)").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cContOKSIsx).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tContOKSIsx).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bCZuIsx & j < 17)
            {
                if (IsxIsDel)
                {
                    tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1/1").Font(new FontFamily("Times New Roman")).
                        FontSize(8).
                            Color(cCZuIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;

                    tuo.Rows[j].Cells[1].Paragraphs.First().Append(tCZuIsx).Font(new FontFamily("Times New Roman")).
                        FontSize(7).
                            Alignment = Novacode.Alignment.left;
                    // Увеличение индекса строки
                    j++;
                }
                else
                {
                    tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1/1").Font(new FontFamily("Times New Roman")).
                     FontSize(8).
                         Color(cCZuIsx).Alignment = Novacode.Alignment.left;

                    tuo.Rows[j].Cells[1].Paragraphs.First().Append(tCZuIsx).Font(new FontFamily("Times New Roman")).
                        FontSize(7).
                            Alignment = Novacode.Alignment.left;
                    // Увеличение индекса строки
                    j++;
                }
            }
            // The new plot part, never underlined.
            if (bCZuPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1:ЗУ1/чзу1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cCZuPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tCZuPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bCOKSIsx & j < 17)
            {
                if (IsxIsDel)
                {
                    tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1/1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cCOKSIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;

                    tuo.Rows[j].Cells[1].Paragraphs.First().Append(tCOKSIsx).Font(new FontFamily("Times New Roman")).
                        FontSize(7).
                            Alignment = Novacode.Alignment.left;
                    // Увеличение индекса строки
                    j++;
                }
                else
                {
                    tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1/1").Font(new FontFamily("Times New Roman")).
                     FontSize(8).
                         Color(cCOKSIsx).Alignment = Novacode.Alignment.left;

                    tuo.Rows[j].Cells[1].Paragraphs.First().Append(tCOKSIsx).Font(new FontFamily("Times New Roman")).
                        FontSize(7).
                            Alignment = Novacode.Alignment.left;
                    // Увеличение индекса строки
                    j++;
                }
            }
            // The new building part closes the label rows. After it come the two survey-direction
            // arrows.
            if (bCOKSPro & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append(":1:OKC1/чз1").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cCOKSPro).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tCOKSPro).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }

            // The OKS arrow row again precedes the plot arrow row, and both are in cPromer at 6
            // pt.
            if (boksPromer & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("▬▬▬►").Font(new FontFamily("Times New Roman")).
                    FontSize(6).Color(cPromer).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(toksPromer).Font(new FontFamily("Times New Roman")).
                    FontSize(7).Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bPromer & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("▬▬▬►").Font(new FontFamily("Times New Roman")).
                    FontSize(6).Color(cPromer).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPromer).Font(new FontFamily("Times New Roman")).
                    FontSize(7).Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The base row, at 6 pt in cBase.
            if (bBase & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("▄▄▄▄").Font(new FontFamily("Times New Roman")).
                    FontSize(6).
                        Color(cBase).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tBase).Font(new FontFamily("Times New Roman")).
                    FontSize(7).Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The GPS and MZ rows print texts that the three-argument overload may have
            // overwritten. Only the OMS row below ignores such an overwrite.
            if (bPointGPS & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("%").Font(new FontFamily("KI_Sign")).
                    FontSize(8).
                        Color(cPointGPS).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointGPS).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bPointMZ & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("0").Font(new FontFamily("KI_Sign")).
                    FontSize(8).
                        Color(cPointMZ).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointMZ).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The one row that differs from GetTableUslOboz(Table): it prints the fixed tPointOMS8
            // wording.
            if (bPointOMS & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("$").Font(new FontFamily("KI_Sign")).
                    FontSize(8).
                        Color(cPointOMS).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointOMS8).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // After the OMS row, the remaining rows match the other Word renderer again, down to
            // the scheme rows at the end.
            if (bPointPunktSO & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("ʘ").Font(new FontFamily("Times New Roman")).
                    FontSize(8).
                        Color(cPointPunktSO).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointPunktSO).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The station row uses the comma glyph in KI_Sign, in cPointTS.
            if (bPointTS & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append(",").Font(new FontFamily("KI_Sign")).
                    FontSize(8).
                        Color(cPointTS).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointTS).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The scheme boundary rows use a 7 pt symbol and come after all the others, so the
            // 16-row cap drops them before any other row.
            if (bGrIsxTSxema & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Color(cGrIsxT).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrIsxTSxema).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            if (bGrProTSxema & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Color(cGrProT).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tGrProTSxema).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
            // The scheme point row is the last candidate. It is printed only if j is still at most
            // 16 here.
            if (bPointIsxTSxema & j < 17)
            {
                tuo.Rows[j].Cells[0].Paragraphs.First().Append("●1").Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Color(cPointIsxT).Alignment = Novacode.Alignment.left;

                tuo.Rows[j].Cells[1].Paragraphs.First().Append(tPointIsxTSxema).Font(new FontFamily("Times New Roman")).
                    FontSize(7).
                        Alignment = Novacode.Alignment.left;
                // Увеличение индекса строки
                j++;
            }
        }

        /// <summary>
        /// Maps a drawing colour to a named Word colour by exact match only. The packing is R +
        /// G*256 + B*65536, the BGR order that WdColor values use. So pure red (255,0,0) gives 255,
        /// which is wdColorRed, and pure blue (0,0,255) gives 16711680, which is wdColorBlue. Alpha
        /// is ignored. Any colour not in the list returns wdColorBlack, so close shades also come
        /// out black.
        /// </summary>
        public static Word.WdColor GetColor(Color color)
        {
            // Packs the colour as R + G*256 + B*65536. For example, (0, 128, 0) gives 128*256 =
            // 32768, the wdColorGreen value below. (128, 128, 128) gives 128 + 32768 + 8388608 =
            // 8421504, which is wdColorGray50. The largest sum, for white, is 16777215.
            int val = color.R + color.G * 256 + color.B * 256 * 256;

            // Each test compares the packed value with one Word colour constant, in ascending
            // order of value, and the first match returns. Black is tested first even though black
            // is also the fallback at the end, so black and every colour not in the list give the
            // same result.
            if (val == 0) return Word.WdColor.wdColorBlack;             //0
            else
                if (val == 128) return Word.WdColor.wdColorDarkRed;     //128
                else
                    if (val == 255) return Word.WdColor.wdColorRed;     //255
                    else
                        if (val == 13056) return Word.WdColor.wdColorDarkGreen;     //13056
                        else
                            if (val == 13107) return Word.WdColor.wdColorOliveGreen;    //13107
                            else
                                if (val == 13209) return Word.WdColor.wdColorBrown;     //13209
                                else
                                    if (val == 26367) return Word.WdColor.wdColorOrange;    //26367
                                    else
                                        if (val == 32768) return Word.WdColor.wdColorGreen;     //32768
                                        else
                                            if (val == 32896) return Word.WdColor.wdColorDarkYellow;    //32896
                                            else
                                                if (val == 39423) return Word.WdColor.wdColorLightOrange;    //39423
                                                else
                                                    if (val == 52377) return Word.WdColor.wdColorLime;     //52377
                                                    else
                                                        if (val == 52479) return Word.WdColor.wdColorGold;     //52479
                                                        else
                                                            if (val == 65280) return Word.WdColor.wdColorBrightGreen;     //65280
                                                            else
                                                                if (val == 65535) return Word.WdColor.wdColorYellow;     //65535
                                                                else
                                                                    if (val == 789516) return Word.WdColor.wdColorGray95;     //789516
                                                                    else
                                                                        if (val == 1644825) return Word.WdColor.wdColorGray90;     //1644825
                                                                        else
                                                                            if (val == 2105376) return Word.WdColor.wdColorGray875;    //2105376
                                                                            else
                                                                                if (val == 2500134) return Word.WdColor.wdColorGray85;    //2500134
                                                                                else
                                                                                    if (val == 3355443) return Word.WdColor.wdColorGray80;    //3355443
                                                                                    else
                                                                                        if (val == 4210752) return Word.WdColor.wdColorGray75;    //4210752
                                                                                        else
                                                                                            if (val == 5000268) return Word.WdColor.wdColorGray70;    //5000268
                                                                                            else
                                                                                                if (val == 5855577) return Word.WdColor.wdColorGray65;    //5855577
                                                                                                else
                                                                                                    if (val == 6316128) return Word.WdColor.wdColorGray625;    //6316128
                                                                                                    else
                                                                                                        if (val == 6697728) return Word.WdColor.wdColorDarkTeal;    //6697728
                                                                                                        else
                                                                                                            if (val == 6697881) return Word.WdColor.wdColorPlum;    //6697881
                                                                                                            else
                                                                                                                if (val == 6710886) return Word.WdColor.wdColorGray60;    //6710886
                                                                                                                else
                                                                                                                    if (val == 6723891) return Word.WdColor.wdColorSeaGreen;    //6723891
                                                                                                                    else
                                                                                                                        if (val == 7566195) return Word.WdColor.wdColorGray55;    //7566195
                                                                                                                        else
                                                                                                                            if (val == 8388608) return Word.WdColor.wdColorDarkBlue;    //8388608
                                                                                                                            else
                                                                                                                                if (val == 8388736) return Word.WdColor.wdColorViolet;    //8388736
                                                                                                                                else
                                                                                                                                    if (val == 8421376) return Word.WdColor.wdColorTeal;    //8421376
                                                                                                                                    else
                                                                                                                                        if (val == 8421504) return Word.WdColor.wdColorGray50;    //8421504
                                                                                                                                        else
                                                                                                                                            if (val == 9211020) return Word.WdColor.wdColorGray45;    //9211020
                                                                                                                                            else
                                                                                                                                                if (val == 10040115) return Word.WdColor.wdColorIndigo; //10040115
                                                                                                                                                else
                                                                                                                                                    if (val == 10053222) return Word.WdColor.wdColorBlueGray; //10053222
                                                                                                                                                    else
                                                                                                                                                        if (val == 10066329) return Word.WdColor.wdColorGray40; //10066329
                                                                                                                                                        else
                                                                                                                                                            if (val == 10079487) return Word.WdColor.wdColorTan; //10079487
                                                                                                                                                            else
                                                                                                                                                                if (val == 10092543) return Word.WdColor.wdColorLightYellow; //10092543
                                                                                                                                                                else
                                                                                                                                                                    if (val == 10526880) return Word.WdColor.wdColorGray375; //10526880
                                                                                                                                                                    else
                                                                                                                                                                        if (val == 10921638) return Word.WdColor.wdColorGray35; //10921638
                                                                                                                                                                        else
                                                                                                                                                                            if (val == 11776947) return Word.WdColor.wdColorGray30; //11776947
                                                                                                                                                                            else
                                                                                                                                                                                if (val == 12632256) return Word.WdColor.wdColorGray25; //12632256
                                                                                                                                                                                else
                                                                                                                                                                                    if (val == 13408767) return Word.WdColor.wdColorRose; //13408767
                                                                                                                                                                                    else
                                                                                                                                                                                        if (val == 13421619) return Word.WdColor.wdColorAqua; //13421619
                                                                                                                                                                                        else
                                                                                                                                                                                            if (val == 13421772) return Word.WdColor.wdColorGray20; //13421772
                                                                                                                                                                                            else
                                                                                                                                                                                                if (val == 13434828) return Word.WdColor.wdColorLightGreen; //13434828
                                                                                                                                                                                                else
                                                                                                                                                                                                    if (val == 14277081) return Word.WdColor.wdColorGray15; //14277081
                                                                                                                                                                                                    else
                                                                                                                                                                                                        if (val == 14737632) return Word.WdColor.wdColorGray125; //14737632
                                                                                                                                                                                                        else
                                                                                                                                                                                                            if (val == 15132390) return Word.WdColor.wdColorGray10; //15132390
                                                                                                                                                                                                            else
                                                                                                                                                                                                                if (val == 15987699) return Word.WdColor.wdColorGray05; //15987699
                                                                                                                                                                                                                else
                                                                                                                                                                                                                    if (val == 16711680) return Word.WdColor.wdColorBlue; //16711680
                                                                                                                                                                                                                    else
                                                                                                                                                                                                                        if (val == 16711935) return Word.WdColor.wdColorPink; //16711935
                                                                                                                                                                                                                        else
                                                                                                                                                                                                                            if (val == 16737843) return Word.WdColor.wdColorLightBlue; //16737843
                                                                                                                                                                                                                            else
                                                                                                                                                                                                                                if (val == 16751052) return Word.WdColor.wdColorLavender; //16751052
                                                                                                                                                                                                                                else
                                                                                                                                                                                                                                    if (val == 16763904) return Word.WdColor.wdColorSkyBlue; //16763904
                                                                                                                                                                                                                                    else
                                                                                                                                                                                                                                        if (val == 16764057) return Word.WdColor.wdColorPaleBlue; //16764057
                                                                                                                                                                                                                                        else
                                                                                                                                                                                                                                            if (val == 16776960) return Word.WdColor.wdColorTurquoise; //16776960
                                                                                                                                                                                                                                            else
                                                                                                                                                                                                                                                if (val == 16777164) return Word.WdColor.wdColorLightTurquoise; //16777164
                                                                                                                                                                                                                                                else
                                                                                                                                                                                                                                                    if (val == 16777215) return Word.WdColor.wdColorWhite; //16777215
                                                                                                                                                                                                                                                    else return Word.WdColor.wdColorBlack;
        }

    }
}
