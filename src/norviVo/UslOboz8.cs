/*
 * Builds a legend for a drawing in two steps. Callers first register each symbol kind they draw
 * through a SetUseAndColor overload, which raises a b* flag, stores a colour and, for survey
 * points in one overload, swaps in a caption. A writer then walks a fixed list of flags and emits
 * one row for each raised flag it has a branch for. GetTableUslOboz() returns an HTML table
 * string, while the three Word writers append text into rows 1 to 16 of a Word table the caller
 * already built. All state lives in public fields of one instance, so every registration has to
 * happen before the writer runs, and the writer sees whatever the last call left. GetColor is a
 * separate static lookup from a drawing colour to a Word colour constant.
 */
using System;
using System.Linq;
using System.Drawing;

namespace norviVo
    {
    /// <summary>
    /// Collects which legend entries a drawing uses and their colours, then writes them out as an
    /// HTML table or into the rows of a Word table. The t*, pt* and ct* strings are captions, c*
    /// fields are colours, and b* flags say whether a row is written.
    /// </summary>
    public class UslOboz8
        {
        /// <summary>
        /// One flag shared by the land-plot, part-of-plot, building and part-of-building entries.
        /// It is set by the overload that takes IsDel, and the last such call wins. When true,
        /// their symbols are written underlined.
        /// </summary>
        public bool IsxIsDel;

        /// <summary>
        /// The b* flags are the only thing the writers test when choosing rows. Each starts false,
        /// and the SetUseAndColor overloads only ever set them to true. No method in this class
        /// clears them, so an instance reused for a second drawing still reports every entry
        /// registered for the first. To start over, create a new instance: the empty constructor
        /// plus the field initialisers give all flags false, all colours black and the initial
        /// captions.
        /// </summary>
        public bool bGrIsxT;
        public bool bGrProT;
        public bool bGrIsx;
        public bool bGrPro;
        public bool bGrUpIsx;
        public bool bGrUpPro;
        public bool bGrDownIsx;
        public bool bGrDownPro;
        /// <summary>
        /// All three overloads raise the land-plot contour flags. The building-contour pair
        /// bContOKSIsx and bContOKSPro is raised only by the two-argument overload and is printed
        /// only by the Word writers.
        /// </summary>
        public bool bContIsx;
        public bool bContPro;
        public bool bContOKSIsx;
        public bool bContOKSPro;
        /// <summary>
        /// tGrIsxS holds the same text as tGrIsxT, and tGrProS the same as tGrProT. When both flags
        /// of such a pair are raised, the table shows two rows with identical captions, told apart
        /// only by their own colour fields.
        /// </summary>
        public bool bGrIsxS;
        public bool bGrProS;
        /// <summary>
        /// These four flags form two pairs, Isx with Pro and IsxT with ProT. SetUseAndColor raises
        /// or recolours one member of a pair only when the new colour differs from the other
        /// member's colour, or when the other flag is still false. Calls for the pair's own types
        /// therefore never leave both members in one colour. The uoPointIsxTSxema case writes
        /// cPointIsxT without that check.
        /// </summary>
        public bool bPointIsx;
        public bool bPointIsxT;
        public bool bPointPro;
        public bool bPointProT;
        /// <summary>
        /// No pairing rule applies to this flag. Its row prints a dot followed by an underlined
        /// number in every writer, whatever IsxIsDel holds.
        /// </summary>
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
        /// <summary>
        /// bPointNS prints a hollow square and bPointNST a filled square in every writer, each with
        /// its own colour field.
        /// </summary>
        public bool bPointNS;
        public bool bPointNST;

        /// <summary>
        /// In all three overloads, uoPointEnd registrations raise bPointTS, not bPointEnd. An end
        /// point therefore appears as the TS row, with the KI_Sign comma symbol and the tPointTS
        /// caption.
        /// </summary>
        public bool bPointOMS;
        public bool bPointMZ;
        public bool bPointGPS;
        public bool bPointPunktSO;
        public bool bPointTS;
        public bool bPointEnd;

        /// <summary>
        /// Only the two-argument overload raises the scheme flags. The Word writers print rows for
        /// bGrIsxTSxema, bGrProTSxema and bPointIsxTSxema. The HTML writer prints only the
        /// bPointIsxTSxema row.
        /// </summary>
        public bool bGrIsxTSxema;
        public bool bGrProTSxema;
        public bool bGrIsxSxema;
        public bool bGrProSxema;
        public bool bPointIsxTSxema;

        /// <summary>
        /// The t* captions fill the second column of every writer. tGrProT, tGrPro and tGrProS hold
        /// the same text, as do tGrIsxT and tGrIsxS, while tGrIsx differs. Rows for those flags can
        /// therefore carry identical captions and differ only by symbol or colour.
        /// </summary>
        public string tGrIsxT = "часть границы, сведения ЕГРН о которой позволяют однозначно определить ее положение на местности";
        public string tGrProT = "часть границы, местоположение которой определено при выполнении кадастровых работ";
        public string tGrIsx = "часть границы, сведения ЕГРН о которой не позволяют однозначно определить ее положение на местности";
        public string tGrPro = "часть границы, местоположение которой определено при выполнении кадастровых работ";
        public string tGrIsxS = "часть границы, сведения ЕГРН о которой позволяют однозначно определить ее положение на местности";
        public string tGrProS = "часть границы, местоположение которой определено при выполнении кадастровых работ";
        /// <summary>
        /// tPointIsx and tPointPro hold identical text, while tPointIsxT and tPointProT differ. The
        /// captions are plain public strings: a caller may replace any of them before a writer
        /// runs, and the writers print the new text as it is.
        /// </summary>
        public string tPointIsx = "характерная точка границы земельного участка, сведения ЕГРН о которой не соответствуют требованиям, установленным в соответствии с частью 13 статьи 22 Федерального закона от 13 июля 2015г. N218-ФЗ \"О государственной регистрации недвижимости\"";
        public string tPointIsxT = "характерная точка границы земельного участка, сведения ЕГРН о которой соответствуют требованиям, установленным в соответствии с частью 13 статьи 22 Федерального закона от 13 июля 2015 г. N218-ФЗ \"О государственной регистрации недвижимости\"";
        public string tPointPro = "характерная точка границы земельного участка, сведения ЕГРН о которой не соответствуют требованиям, установленным в соответствии с частью 13 статьи 22 Федерального закона от 13 июля 2015г. N218-ФЗ \"О государственной регистрации недвижимости\"";
        public string tPointProT = "характерная точка границы земельного участка, сведения о которой отсутствуют в ЕГРН, местоположение которой определено при кадастровых работах (новая характерная точка)";
        public string tPointIsxDel = "обозначение характерной точки границы, прекращающей существование";

        /// <summary>
        /// These captions go beside the plot and plot-part rows. The symbols printed next to them,
        /// such as ":1" and ":1:ЗУ1", are fixed strings inside the writers and do not come from
        /// these captions. Changing a caption never changes the symbol.
        /// </summary>
        public string tZuIsx = "обозначение земельного участка";
        public string tZuPro = "обозначение образуемого земельного участка";
        public string tCZuIsx = "обозначение исходной части земельного участка";
        public string tCZuPro = "обозначение образуемой части земельного участка";

        /// <summary>
        /// These captions go beside the above-ground and below-ground element rows. Only the
        /// two-argument overload raises their flags, so registering those types through the typeOMS
        /// or IsDel overloads never makes these rows appear.
        /// </summary>
        public string tGrDownIsx = "существующий подземный конструктивный элемент здания, сооружения, объекта незавершенного строительства";
        public string tGrDownPro = "вновь образованный подземный конструктивный элемент здания, сооружения, объекта незавершенного строительства";
        public string tGrUpIsx = "существующий надземный конструктивный элемент здания, сооружения, объекта незавершенного строительства";
        public string tGrUpPro = "вновь образованный надземный конструктивный элемент здания, сооружения, объекта незавершенного строительства";

        /// <summary>
        /// The four OKS rows and the two building-contour rows are printed by the Word writers. The
        /// HTML writer has no branch for them.
        /// </summary>
        public string tOKSIsx = "обозначение объекта капитального строительства";
        public string tOKSPro = "обозначение образуемого объекта капитального строительства";
        public string tCOKSIsx = "обозначение исходной части объекта капитального строительства";
        public string tCOKSPro = "обозначение образуемой части объекта капитального строительства";

        /// <summary>
        /// tPromer and toksPromer share the arrow symbol and the one cPromer colour, so only this
        /// caption text separates the two rows.
        /// </summary>
        public string tPromer = "направления геодезических построений при определении координат характерных точек границ земельного участка";
        public string toksPromer = "направления геодезических построений при определении координат характерных точек границ ОКС";

        public string tOMS = "пункт опорно-межевой сети";

        /// <summary>
        /// tBase is printed beside the ▄▄▄▄ bar in cBase. In the Word writers that bar is set at 6
        /// pt.
        /// </summary>
        public string tBase = "направления геодезических построений при создании съемочного обоснования";

        public string tPointNS = "земельный участок, имеющиеся в ЕГРН сведения о границе которого недостаточны для определения ее положения на местности";
        public string tPointNST = "земельный участок, имеющиеся в ЕГРН сведения о границе которого достаточны для определения ее положения на местности";

        /// <summary>
        /// tContIsx and tContPro sit beside the same ":ЗУ1(1)" symbol in every writer, so only the
        /// caption and the colour separate the two contour rows.
        /// </summary>
        public string tContIsx = "обозначение контура земельного участка";
        public string tContPro = "обозначение контура образуемого земельного участка";
        public string tContOKSIsx = "обозначение контура объекта капитального строительства";
        public string tContOKSPro = "обозначение контура образуемого объекта капитального строительства";

        #region Подписи для плана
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
        #endregion
        #region Подписи для схемы

        public string ptPointOMS = "пункт опорно-межевой сети";
        public string ptPointMZ = "межевой знак";
        public string ptPointGPS = "база GPS";
        public string ptPointPunktSO = "пункт съемочного обоснования";
        public string ptPointTS = "точка стояния";
        public string ptPointEnd = "точка конца";
        #endregion
        #region Подписи для таблицы

        /// <summary>
        /// The survey-point rows print these captions. The typeOMS overload of SetUseAndColor
        /// overwrites tPointOMS, tPointMZ, tPointGPS, tPointPunktSO and tPointTS with a ct*
        /// caption. Their initial text therefore survives only if those points were registered
        /// through the other overloads.
        /// </summary>
        public string tPointOMS = "пункт опорно-межевой сети";
        public string tPointOMS8 = "Пункт геодезической сети специального назначения, созданной в соответствии с законодательством Российской Федерации о геодезии и картографии";
        public string tPointMZ = "межевой знак";
        public string tPointGPS = "база GPS";
        public string tPointPunktSO = "пункт съемочного обоснования";
        public string tPointTS = "точка стояния";
        public string tPointEnd = "точка конца";
        #endregion
        #region Подписи для схемы кц

        /// <summary>
        /// These are the source captions for the typeOMS overload, chosen by the point type rather
        /// than by the entry type. ctPointTS differs from the initial tPointTS. A TS point
        /// registered with gptTS therefore prints the ctPointTS text, and the same text lands on
        /// any other point row registered with gptTS.
        /// </summary>
        public string ctPointOMS = "пункт опорно-межевой сети";
        public string ctPointMZ = "межевой знак";
        public string ctPointGPS = "база GPS";
        public string ctPointPunktSO = "пункт съемочного обоснования";
        public string ctPointTS = "пункт государственной геодезической сети";
        public string ctPointEnd = "точка конца";
        #endregion

        /// <summary>
        /// The Word writers print tGrIsxTSxema, tGrProTSxema and tPointIsxTSxema, and the HTML
        /// writer prints only tPointIsxTSxema. Each scheme row borrows the colour of its non-scheme
        /// counterpart (cGrIsxT, cGrProT, cPointIsxT), because the scheme cases store their colour
        /// there.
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

        #region цвет

        /// <summary>
        /// All colours start as Color.Black and are replaced by each registration. The HTML writer
        /// turns them into #RRGGBB codes and drops alpha, while the Word writers pass the Color to
        /// the run. Some cases write into another entry's colour field (the scheme variants,
        /// uookspromer), so a field can hold a colour from a registration other than its own
        /// flag's.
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
        #endregion

        /// <summary>
        /// Nothing happens here: every flag, colour and caption gets its starting value from the
        /// field initialisers.
        /// </summary>
        public UslOboz8()
            {
            }

        /// <summary>
        /// Registers an entry as used, with its colour. The caption for the survey-point types
        /// comes from typeOMS, not from Type: for example, Type uoPointMZ with typeOMS gptGPS
        /// stores the GPS caption in tPointMZ.
        /// </summary>
        public void SetUseAndColor(UslObozType Type, Color Color,kiCommonType.geomMeasurePointType typeOMS)
            {
            // If typeOMS is none of the five types below, tstr is not reassigned, and that value
            // is what the point cases store as their caption.
            string tstr = "";
            // For example, Type uoPointTS with typeOMS gptTS stores ctPointTS in tPointTS. Type
            // uoPointOMS with the same typeOMS stores that same ctPointTS text in tPointOMS,
            // because the caption follows typeOMS.
            if (typeOMS == kiCommonType.geomMeasurePointType.gptGPS) tstr = ctPointGPS;
            if (typeOMS == kiCommonType.geomMeasurePointType.gptMZ) tstr = ctPointMZ;
            if (typeOMS == kiCommonType.geomMeasurePointType.gptOMS) tstr = ctPointOMS;
            if (typeOMS == kiCommonType.geomMeasurePointType.gptPunktSO) tstr = ctPointPunktSO;
            if (typeOMS == kiCommonType.geomMeasurePointType.gptTS) tstr = ctPointTS;

            // Repeated calls for the same type are harmless. Each one sets the flag again and
            // replaces the colour, so the last colour wins.
            switch (Type)
                {
                // In this overload only the five survey-point cases here touch a caption. Some
                // types have no case in this switch, such as uoGrUpIsx, uoGrDownPro, uoContOKSIsx
                // and every scheme variant. They fall out of the switch and the call changes
                // nothing, so those types must go through the two-argument overload.
                case UslObozType.uoPointOMS:
                    bPointOMS = true;
                    cPointOMS = Color;
                    tPointOMS = tstr;
                    break;
                case UslObozType.uoPointMZ:
                    bPointMZ = true;
                    cPointMZ = Color;
                    tPointMZ = tstr;
                    break;
                case UslObozType.uoPointGPS:
                    bPointGPS = true;
                    cPointGPS = Color;
                    tPointGPS = tstr;
                    break;
                case UslObozType.uoPointPunktSO:
                    bPointPunktSO = true;
                    cPointPunktSO = Color;
                    tPointPunktSO = tstr;
                    break;
                case UslObozType.uoPointTS:
                    bPointTS = true;
                    cPointTS = Color;
                    tPointTS = tstr;
                    break;
                // This case registers under the TS fields. Unlike uoPointTS, it leaves tPointTS as
                // it was, so the TS row shows the caption an earlier call or the initialiser left.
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
                    // The paired point types exclude each other only when they share a colour.
                    // Whichever is registered first keeps its row. For example, Pro registered in
                    // black, then Isx in black, gives only the Pro row; Isx in red is still added.
                    if (!(bPointPro & cPointPro == Color))
                        {
                        bPointIsx = true;
                        cPointIsx = Color;

                        }

                    break;
                // The colour test uses the == operator of System.Drawing.Color, which compares
                // whether a colour is named as well as its ARGB value. Color.Black and
                // Color.FromArgb(0, 0, 0) therefore count as different here, and both rows of the
                // pair would be kept.
                case UslObozType.uoPointIsxT:
                    if (!(bPointProT & cPointProT == Color))
                        {
                        bPointIsxT = true;
                        cPointIsxT = Color;

                        }

                    break;
                // This mirrors the uoPointIsx case. A blocked call changes nothing, not even the
                // colour, so the colour from the earlier allowed registration of this type
                // remains.
                case UslObozType.uoPointPro:
                    if (!(bPointIsx & cPointIsx == Color))
                        {
                        bPointPro = true;
                        cPointPro = Color;
                        }

                    break;
                case UslObozType.uoPointProT:
                    if (!(bPointIsxT & cPointIsxT == Color))
                        {
                        bPointProT = true;
                        cPointProT = Color;
                        }

                    break;
                // Deleted points have no partner and no colour check, so every call raises the
                // flag and replaces cPointIsxDel.
                case UslObozType.uoPointIsxDel:
                    bPointIsxDel = true;
                    cPointIsxDel = Color;
                    break;
                // The plot, plot-part, building and building-part cases in this overload never
                // write IsxIsDel. The underline state stays as the IsDel overload last set it, or
                // false if that overload was never called.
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
                // This entry has its own flag but writes the same colour field as uoPromer, so the
                // last of the two calls sets the arrow colour for both rows.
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
        /// Overload without a point type. It is the only one that handles the scheme variants, the
        /// above- and below-ground outline elements, and the building-outline contours. It leaves
        /// captions unchanged.
        /// </summary>
        public void SetUseAndColor(UslObozType Type, Color Color)
            {
            // This switch has a case for every type the other two overloads handle, plus eleven
            // more: five scheme variants, the four above-ground and below-ground elements and the
            // two building contours. It never writes IsxIsDel.
            switch (Type)
                {
                // The scheme variants set their own flags but write into the colour fields of the
                // matching non-scheme entries. Registering a scheme boundary therefore also
                // recolours the ordinary boundary row if both are used.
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
                // This case writes cPointIsxT without the pairing check the uoPointIsxT case
                // applies, and it does not raise bPointIsxT. It can recolour an existing IsxT row
                // even when ProT already uses that colour.
                case UslObozType.uoPointIsxTSxema:
                    bPointIsxTSxema = true;
                    cPointIsxT = Color;
                    break;


                // No caption is written here. A point first registered through the typeOMS
                // overload keeps its ct* caption, and a point registered only here keeps the
                // initial t* caption.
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
                // Only this overload handles the above-ground and below-ground element types.
                // Every writer prints their rows, but the HTML writer lists the below-ground rows
                // before the above-ground ones.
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
                // Only this overload raises the building-contour flags, and only the Word writers
                // print their rows.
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
                // The pairing rule matches the typeOMS overload. All three overloads share these
                // fields, so a Pro point registered through one overload can block an Isx point
                // registered through another.
                case UslObozType.uoPointIsx:
                    if (!(bPointPro & cPointPro == Color))
                        {
                        bPointIsx = true;
                        cPointIsx = Color;

                        }

                    break;
                case UslObozType.uoPointIsxT:
                    if (!(bPointProT & cPointProT == Color))
                        {
                        bPointIsxT = true;
                        cPointIsxT = Color;

                        }

                    break;
                case UslObozType.uoPointPro:
                    if (!(bPointIsx & cPointIsx == Color))
                        {
                        bPointPro = true;
                        cPointPro = Color;
                        }

                    break;
                case UslObozType.uoPointProT:
                    if (!(bPointIsxT & cPointIsxT == Color))
                        {
                        bPointProT = true;
                        cPointProT = Color;
                        }

                    break;
                case UslObozType.uoPointIsxDel:
                    bPointIsxDel = true;
                    cPointIsxDel = Color;
                    break;
                // As in the typeOMS overload, the plot and building cases here leave IsxIsDel as
                // they found it.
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
        /// Overload used when the original objects may be marked as ceasing to exist. IsDel is
        /// recorded only for the four original-object types below.
        /// </summary>
        public void SetUseAndColor(UslObozType Type, Color Color, bool IsDel)
            {
            // Like the typeOMS overload, this switch has no case for the above-ground and
            // below-ground elements, the building contours or the scheme variants. Calls with
            // those types change nothing.
            switch (Type)
                {
                // In this overload the survey-point cases set only the flag and the colour;
                // captions stay as they were.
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
                    if (!(bPointPro & cPointPro == Color))
                        {
                        bPointIsx = true;
                        cPointIsx = Color;

                        }

                    break;
                case UslObozType.uoPointIsxT:
                    if (!(bPointProT & cPointProT == Color))
                        {
                        bPointIsxT = true;
                        cPointIsxT = Color;

                        }

                    break;
                case UslObozType.uoPointPro:
                    if (!(bPointIsx & cPointIsx == Color))
                        {
                        bPointPro = true;
                        cPointPro = Color;
                        }

                    break;
                case UslObozType.uoPointProT:
                    if (!(bPointIsxT & cPointIsxT == Color))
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
                    // Overwrites the shared IsxIsDel. Registering several original objects with
                    // different IsDel leaves the value from the last call.
                    IsxIsDel = IsDel;
                    break;
                // Formed objects never write IsxIsDel, so registering them cannot clear an
                // underline set by an earlier original-object call.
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
                // For example, uoZuIsx with IsDel true followed by uoOKSIsx with IsDel false
                // leaves IsxIsDel false. The Word writers then print both ":1" symbols without
                // underline.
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
        /// Builds one HTML row: the symbol in the given colour, then the caption. The symbol and
        /// caption are inserted as they are, so markup in them passes through.
        /// </summary>
        private string AddRow(string name, Color color, string text)
            {
            // Alpha does not enter the packed value, so a half-transparent red still prints as
            // FF0000.
            string res = "<tr>";
            // Packs the colour as RRGGBB. For example, R=0, G=0, B=255 gives 255, which Hex turns
            // into "FF".
            string s = Microsoft.VisualBasic.Conversion.Hex(color.R * 256 * 256 + color.G * 256 + color.B);
            // Hex drops leading zeros, so the value is padded to six digits: "FF" becomes
            // "0000FF", and black "0" becomes "000000".
            s = s.PadLeft(6, '0');
            // The colour sits in an inline style on the symbol cell, so each row carries its own
            // colour and the table needs no stylesheet. The caption cell has no colour style and
            // uses the table's default text colour.
            res = res + "<td style='color:#" + s + "'>" + name + "</td>";
            res = res + "<td>" + text + "</td>";
            res += "</tr>";
            return res;
            }
        /// <summary>
        /// Same as AddRow, but the symbol cell uses the KI_Sign font. In that font, characters such
        /// as "%", "0", "$" and "," are drawn as survey-point signs, so those rows only look right
        /// where that font is available.
        /// </summary>
        private string AddRowOMS(string name, Color color, string text)
            {
            string res = "<tr>";
            string s = Microsoft.VisualBasic.Conversion.Hex(color.R * 256 * 256 + color.G * 256 + color.B);
            s = s.PadLeft(6, '0');
            // The font-family is set on the symbol cell only, so the caption cell beside it keeps
            // the table's Times New Roman Cyr. The colour is packed and padded exactly as in
            // AddRow.
            res = res + "<td style='color:#" + s + "; font-family:KI_Sign; '>" + name + "</td>";

            res = res + "<td>" + text + "</td>";
            res += "</tr>";
            return res;
            }
        /// <summary>
        /// Writes the used entries as an HTML table in a fixed order. The order here does not match
        /// the Word methods. There is no row limit, and if no flag is set the result is an empty
        /// table.
        /// </summary>
        public string GetTableUslOboz()
            {
            // The table-level style fixes the width at 17cm and sets 8pt Times New Roman Cyr.
            // Every row inherits that font unless its cell overrides it, as AddRowOMS does.
            string html = "<table style='width:17cm;border-collapse:collapse;border:none; margin-left:0pt;margin-right:0pt; font-family:Times New Roman Cyr; font-size:8pt;'>";
            // The flags are tested one after another in this written sequence. Row order depends
            // only on this sequence, not on registration order: registering uoGrPro before
            // uoGrIsxT still puts the GrIsxT row first.
            if (bGrIsxT)
                {
                html += AddRow("____", cGrIsxT, tGrIsxT);
                }
            if (bGrProT)
                {
                html += AddRow("____", cGrProT, tGrProT);
                }
            // Here the dashed symbol has six hyphens; the Word writers use four for the same
            // entry.
            if (bGrIsx)
                {
                html += AddRow("------", cGrIsx, tGrIsx);
                }
            if (bGrPro)
                {
                html += AddRow("------", cGrPro, tGrPro);
                }
            if (bGrIsxS)
                {
                html += AddRow("____", cGrIsxS, tGrIsxS);
                }
            // The HTML writer puts the below-ground rows before the above-ground rows. The Word
            // writers use the reverse order.
            if (bGrDownIsx)
                {
                html += AddRow("-··-", cGrDownIsx, tGrDownIsx);
                }
            if (bGrDownPro)
                {
                html += AddRow("-··-", cGrDownPro, tGrDownPro);
                }
            if (bGrUpIsx)
                {
                html += AddRow("-·-·-", cGrUpIsx, tGrUpIsx);
                }
            if (bGrUpPro)
                {
                html += AddRow("-·-·-", cGrUpPro, tGrUpPro);
                }
            // GrProS comes after the element rows while GrIsxS comes before them, so in HTML the
            // two S rows are not adjacent.
            if (bGrProS)
                {
                html += AddRow("____", cGrProS, tGrProS);
                }
            if (bPointNS)
                {
                // These symbols pass through StringDecoding.ToUnicode before being placed in the
                // cell, unlike the plain-text dash symbols above.
                html += AddRow(garveRo.StringDecoding.ToUnicode("□"), cPointNS, tPointNS);
                }
            if (bPointNST)
                {
                html += AddRow(garveRo.StringDecoding.ToUnicode("■"), cPointNST, tPointNST);
                }
            // Isx and Pro point rows use the same "○1" and "●1" symbols here, and tPointIsx equals
            // tPointPro. In HTML the Isx and Pro rows are told apart only by colour, which the
            // pairing rule keeps distinct.
            if (bPointIsx)
                {
                html += AddRow(garveRo.StringDecoding.ToUnicode("○1"), cPointIsx, tPointIsx);
                }
            if (bPointIsxT)
                {
                html += AddRow(garveRo.StringDecoding.ToUnicode("●1"), cPointIsxT, tPointIsxT);
                }
            // The scheme point row reuses cPointIsxT, which is the colour written by the
            // uoPointIsxTSxema case.
            if (bPointIsxTSxema)
                {
                html += AddRow(garveRo.StringDecoding.ToUnicode("●1"), cPointIsxT, tPointIsxTSxema);
                }
            if (bPointPro)
                {

                html += AddRow(garveRo.StringDecoding.ToUnicode("○1"), cPointPro, tPointPro);
                }
            if (bPointProT)
                {
                html += AddRow(garveRo.StringDecoding.ToUnicode("●1"), cPointProT, tPointProT);
                }
            if (bPointIsxDel)
                {
                // Removes any trailing '<', 'b', 'r' or '>' characters from the converted symbol
                // so that the underlined italic number stays on the same line as the dot.
                html += AddRow(garveRo.StringDecoding.ToUnicode("●").TrimEnd("<br>".ToCharArray()) + "<u><i>1</i></u>", cPointIsxDel, tPointIsxDel);
                }
            if (bZuIsx)
                {
                // Original objects marked for deletion are shown underlined and italic. The flag
                // is the shared IsxIsDel.
                if (IsxIsDel) html += AddRow("<u><i>:1</i></u>", cZuIsx, tZuIsx);
                else             html += AddRow(":1", cZuIsx, tZuIsx);
                }
            // The plot symbols are fixed text. ":1:ЗУ1" is printed as it is, whatever plot numbers
            // the drawing uses.
            if (bZuPro)
                {
                html += AddRow(":1:ЗУ1", cZuPro, tZuPro);
                }
            // Both contour rows use the symbol ":ЗУ1(1)", and the formed-contour row comes before
            // the original-contour row.
            if (bContPro)
                {
                html += AddRow(":ЗУ1(1)", cContPro, tContPro);
                }
            if (bContIsx)
                {
                html += AddRow(":ЗУ1(1)", cContIsx, tContIsx);
                }
            // The part-of-plot row reads the same shared IsxIsDel as the plot row, so both are
            // either underlined or plain.
            if (bCZuIsx)
                {
                if (IsxIsDel) html += AddRow("<u><i>:1/1</i></u>", cCZuIsx, tCZuIsx);
                else             html += AddRow(":1/1", cCZuIsx, tCZuIsx);
                }
            if (bCZuPro)
                {
                html += AddRow(":1:ЗУ1/чзу1", cCZuPro, tCZuPro);
                }
            if (bPromer)
                {
                // Both arrow rows use cPromer, because the two Promer kinds share that colour.
                html += AddRow("▬▬▬►", cPromer, tPromer);
                }
            if (boksPromer)
                {
                html += AddRow("▬▬▬►", cPromer, toksPromer);
                }

            // The bar symbol goes through AddRow in the table font. Only the survey-point rows
            // below switch to KI_Sign.
            if (bBase)
                {
                html += AddRow("▄▄▄▄", cBase, tBase);
                }



            // The survey-point signs go through AddRowOMS for the KI_Sign font. The only exception
            // is the survey-control point, which uses a Unicode character in the normal font.
            if (bPointGPS)
                {
                html += AddRowOMS("%", cPointGPS, tPointGPS);
                }
            if (bPointMZ)
                {
                html += AddRowOMS("0", cPointMZ, tPointMZ);
                }
            if (bPointOMS)
                {
                html += AddRowOMS("$", cPointOMS, tPointOMS);
                }
            if (bPointPunktSO)
                {
                html += AddRow(garveRo.StringDecoding.ToUnicode("ʘ"), cPointPunktSO, tPointPunktSO);
                }
            // Registrations of uoPointEnd also raise this row, which prints tPointTS.
            if (bPointTS)
                {
                html += AddRowOMS(",", cPointTS, tPointTS);
                }

            // The string has no header row and no caption; it holds only the legend rows between
            // the table tags.
            html += "</table>";
            return html;
            }

        #region Добавление условных обозначений в таблицу Word
        /// <summary>
        /// Fills an existing Word table. Row 0 is left untouched, and entries go into rows 1 to 16
        /// in this order. Once 16 rows are filled, later entries are skipped, so entries near the
        /// end of the list drop out first. The table must already have the rows being indexed.
        /// Symbols are 8 pt here and captions 7 pt.
        /// </summary>
        public void GetTableUslOboz(Novacode.Table tuo)
            {

            // Entries start at row 1, and the check i < 17 keeps writing within rows 1..16.
            int i = 1;
            // No row limit check is needed here, because i is still 1.
            if (bGrIsxT)
                {
                // Each row writes two runs, the symbol into cell 0 and the caption into cell 1,
                // appended to each cell's first paragraph. Append adds to any text already there,
                // so calling a writer twice on the same table doubles the text in each used row.
                // The Alignment assignment sets the paragraph returned by the chain to left.
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cGrIsxT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrIsxT)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The & operator evaluates both operands, which changes nothing here because neither
            // has side effects. A row is written only when the flag is set and a slot remains.
            if ((bGrProT) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cGrProT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrProT)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // Rows are packed with no gaps. If only bGrIsxT and bGrIsx are set, GrIsxT goes to row
            // 1, i becomes 2, and GrIsx lands in row 2.
            if ((bGrIsx) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("----")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cGrIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrIsx)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("----")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cGrPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // In Word the above-ground symbol is "-·-" and the below-ground one "-··-". The HTML
            // writer uses a longer "-·-·-" for above-ground.
            if ((bGrUpIsx) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("-·-")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cGrUpIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrUpIsx)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrUpPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("-·-")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cGrUpPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrUpPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrDownIsx) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("-··-")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cGrDownIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrDownIsx)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrDownPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("-··-")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cGrDownPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrDownPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // In the Word writers the two S rows follow each other, after all the element rows.
            if ((bGrIsxS) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cGrIsxS).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrIsxS)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrProS) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cGrProS).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrProS)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The squares are appended as literal characters here, whereas the HTML writer passes
            // them through StringDecoding.ToUnicode first.
            if ((bPointNS) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("□")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cPointNS).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointNS)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bPointNST) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("■")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cPointNST).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointNST)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // Only the symbol cell gets a colour; the caption run keeps the paragraph's default
            // colour.
            if ((bPointIsx) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("○1")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cPointIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointIsx)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bPointIsxT) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("●1")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cPointIsxT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointIsxT)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The Pro point symbols carry an "н" before the number. Because tPointIsx and
            // tPointPro hold the same text, this letter and the colour are all that separate the
            // Pro row from the Isx row.
            if ((bPointPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("○н1")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cPointPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bPointProT) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("●н1")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cPointProT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointProT)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The dot and the number are appended to the same paragraph as separate runs, so only
            // the number gets the underline.
            if ((bPointIsxDel) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("●")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cPointIsxDel).Alignment = Novacode.Alignment.left;

                tuo.Rows[i].Cells[0].Paragraphs.First().Append("1")
                   .Font(new FontFamily("Times New Roman")).FontSize(8)
                   .Color(cPointIsxDel).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;

                // The caption goes to cell 1 after both symbol runs, so this row needs no extra
                // index step; i advances once, as for every row.
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointIsxDel)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // Here the underline covers the whole ":1" run, unlike the deleted-point row where
            // only the number is underlined. Both branches advance i by one.
            if ((bZuIsx) & (i < 17))
                {
                if (IsxIsDel)
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1")
                        .Font(new FontFamily("Times New Roman")).FontSize(8)
                        .Color(cZuIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tZuIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                else
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1")
                        .Font(new FontFamily("Times New Roman")).FontSize(8)
                        .Color(cZuIsx).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tZuIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                }
            // The formed-plot row has no IsDel branch and is never underlined.
            if ((bZuPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1:ЗУ1")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cZuPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tZuPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The formed-contour row comes right after the formed plot. The original-contour row
            // comes later, after the two OKS rows, so the two contour rows are not adjacent in
            // Word.
            if ((bContPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":ЗУ1(1)")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cContPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tContPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The building row reads the same IsxIsDel as the plot rows, so one IsDel value
            // decides the underline for all four original-object rows in this table.
            if ((bOKSIsx) & (i < 17))
                {
                if (IsxIsDel)
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1")
                        .Font(new FontFamily("Times New Roman")).FontSize(8)
                        .Color(cOKSIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tOKSIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                else
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1")
                        .Font(new FontFamily("Times New Roman")).FontSize(8)
                        .Color(cOKSIsx).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tOKSIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                }
            // The formed-building symbol is fixed text, like the plot symbols, and is not
            // underlined.
            if ((bOKSPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":OKC1")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cOKSPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tOKSPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // From here on the test has no inner parentheses. Because & on bools binds more
            // loosely than <, "bContIsx & i < 17" reads as bContIsx & (i < 17), the same test as
            // above.
            if (bContIsx & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":ЗУ1(1)")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cContIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tContIsx)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The formed building contour comes before the original one here.
            if (bContOKSPro & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":ОКС1(1)")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cContOKSPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tContOKSPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bContOKSIsx & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1(1)")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cContOKSIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tContOKSIsx)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The part-of-plot row underlines ":1/1" as a whole when IsxIsDel is true, using the
            // same flag as the rows above.
            if (bCZuIsx & i < 17)
                {
                if (IsxIsDel)
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1/1")
                        .Font(new FontFamily("Times New Roman")).FontSize(8)
                        .Color(cCZuIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCZuIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                else
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1/1")
                        .Font(new FontFamily("Times New Roman")).FontSize(8)
                        .Color(cCZuIsx).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCZuIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                }
            // Formed parts have no IsDel branch.
            if (bCZuPro & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1:ЗУ1/чзу1")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cCZuPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCZuPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The building-part row uses the same ":1/1" symbol as the part-of-plot row, so only
            // the caption and colour separate them.
            if (bCOKSIsx & i < 17)
                {
                if (IsxIsDel)
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1/1")
                        .Font(new FontFamily("Times New Roman")).FontSize(8)
                        .Color(cCOKSIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCOKSIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                else
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1/1")
                        .Font(new FontFamily("Times New Roman")).FontSize(8)
                        .Color(cCOKSIsx).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCOKSIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                }
            // The symbol is fixed text, like the other formed-object symbols.
            if (bCOKSPro & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1:OKC1/чз1")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cCOKSPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCOKSPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The arrow and bar symbols use 6 pt, smaller than the other symbols, so they fit the
            // symbol column.
            if (boksPromer & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("▬▬▬►")
                    .Font(new FontFamily("Times New Roman")).FontSize(6)
                    .Color(cPromer).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(toksPromer)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // boksPromer is tested before bPromer here, the reverse of the HTML order, so in Word
            // the building arrow row comes first.
            if (bPromer & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("▬▬▬►")
                    .Font(new FontFamily("Times New Roman")).FontSize(6)
                    .Color(cPromer).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPromer)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The bar uses 6 pt like the arrows, while its caption stays at 7 pt like every
            // caption.
            if (bBase & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("▄▄▄▄")
                    .Font(new FontFamily("Times New Roman")).FontSize(6)
                    .Color(cBase).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tBase)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // These symbols are drawn in KI_Sign. With another font they would print as the
            // literal characters.
            if (bPointGPS & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("%")
                    .Font(new FontFamily("KI_Sign")).FontSize(8)
                    .Color(cPointGPS).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointGPS)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bPointMZ & i < 17)
                {
                // new FontFamily("KI_Sign") builds a System.Drawing.FontFamily from the installed
                // fonts. If KI_Sign is not installed on the machine building the document, the
                // constructor throws ArgumentException and this row is never filled.
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("0")
                    .Font(new FontFamily("KI_Sign")).FontSize(8)
                    .Color(cPointMZ).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointMZ)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bPointOMS & i < 17)
                {
                // This writer prints tPointOMS, which the typeOMS overload may have replaced with
                // a ct* caption.
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("$")
                    .Font(new FontFamily("KI_Sign")).FontSize(8)
                    .Color(cPointOMS).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointOMS)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bPointPunktSO & i < 17)
                {
                // ʘ is set in Times New Roman, not KI_Sign, matching the HTML writer's use of
                // AddRow for this point.
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("ʘ")
                    .Font(new FontFamily("Times New Roman")).FontSize(8)
                    .Color(cPointPunktSO).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointPunktSO)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bPointTS & i < 17)
                {
                // This row also stands for uoPointEnd registrations, since those raise bPointTS.
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(",")
                    .Font(new FontFamily("KI_Sign")).FontSize(8)
                    .Color(cPointTS).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointTS)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The scheme rows come last, so they are the first to drop once 16 rows are filled.
            // Their symbols are 7 pt, smaller than the 8 pt used for the other symbols in this
            // writer.
            if ((bGrIsxTSxema) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrIsxT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrIsxTSxema)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrProTSxema) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrProT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrProTSxema)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The dot takes cPointIsxT, so its colour is whatever the last uoPointIsxT or
            // uoPointIsxTSxema registration stored.
            if ((bPointIsxTSxema) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("●1")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cPointIsxT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointIsxTSxema)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }

            }
        /// <summary>
        /// Same layout as GetTableUslOboz, but all symbols are 7 pt. The OMS row uses the longer
        /// tPointOMS8 caption instead of tPointOMS.
        /// </summary>
        public void GetTableUslOboz8(Novacode.Table tuo)
            {

            // This writer uses the same start row, row cap and order as the 8 pt writer. Every
            // symbol here is 7 pt except the two arrow rows and the bar row, which stay at 6 pt.
            int i = 1;
            // Paragraphs.First() is the LINQ call, which throws InvalidOperationException if a
            // cell has no paragraph. Each used row therefore needs two cells, each with at least
            // one paragraph.
            if (bGrIsxT)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrIsxT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrIsxT)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrProT) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrProT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrProT)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // Suppose twenty flags are raised. Rows 1 to 16 take the first sixteen in this
            // sequence, i then equals 17, and the remaining four tests fail on i < 17, so those
            // entries are dropped without an error.
            if ((bGrIsx) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("----")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrIsx)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("----")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrUpIsx) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("-·-")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrUpIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrUpIsx)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrUpPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("-·-")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrUpPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrUpPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrDownIsx) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("-··-")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrDownIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrDownIsx)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrDownPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("-··-")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrDownPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrDownPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrIsxS) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrIsxS).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrIsxS)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrProS) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrProS).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrProS)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bPointNS) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("□")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cPointNS).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointNS)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bPointNST) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("■")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cPointNST).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointNST)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bPointIsx) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("○1")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cPointIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointIsx)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bPointIsxT) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("●1")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cPointIsxT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointIsxT)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // As in the 8 pt writer, the "н" marks the Pro point, since the Isx and Pro captions
            // are equal.
            if ((bPointPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("○н1")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cPointPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bPointProT) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("●н1")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cPointProT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointProT)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The dot and the number are two runs in the same paragraph; only the second gets the
            // underline.
            if ((bPointIsxDel) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("●")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cPointIsxDel).Alignment = Novacode.Alignment.left;

                tuo.Rows[i].Cells[0].Paragraphs.First().Append("1")
                   .Font(new FontFamily("Times New Roman")).FontSize(7)
                   .Color(cPointIsxDel).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;

                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointIsxDel)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // Underline depends on the shared IsxIsDel, set only by the IsDel overload.
            if ((bZuIsx) & (i < 17))
                {
                if (IsxIsDel)
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1")
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Color(cZuIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tZuIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                else
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1")
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Color(cZuIsx).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tZuIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                }
            if ((bZuPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1:ЗУ1")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cZuPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tZuPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bContPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":ЗУ1(1)")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cContPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tContPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The OKS rows sit between the formed-contour row and the original-contour row, as in
            // the 8 pt writer.
            if ((bOKSIsx) & (i < 17))
                {
                if (IsxIsDel)
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1")
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Color(cOKSIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tOKSIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                else
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1")
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Color(cOKSIsx).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tOKSIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                }
            if ((bOKSPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":OKC1")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cOKSPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tOKSPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The original-contour row comes here, after the OKS rows, so it takes a later slot
            // than the formed-contour row.
            if (bContIsx & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":ЗУ1(1)")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cContIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tContIsx)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bContOKSPro & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":ОКС1(1)")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cContOKSPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tContOKSPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bContOKSIsx & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1(1)")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cContOKSIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tContOKSIsx)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bCZuIsx & i < 17)
                {
                if (IsxIsDel)
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1/1")
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Color(cCZuIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCZuIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                else
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1/1")
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Color(cCZuIsx).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCZuIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                }
            if (bCZuPro & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1:ЗУ1/чзу1")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cCZuPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCZuPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bCOKSIsx & i < 17)
                {
                if (IsxIsDel)
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1/1")
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Color(cCOKSIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCOKSIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                else
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1/1")
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Color(cCOKSIsx).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCOKSIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                }
            if (bCOKSPro & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1:OKC1/чз1")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cCOKSPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCOKSPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The two arrow rows share cPromer and the same 6 pt symbol; only their captions
            // differ.
            if (boksPromer & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("▬▬▬►")
                    .Font(new FontFamily("Times New Roman")).FontSize(6)
                    .Color(cPromer).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(toksPromer)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bPromer & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("▬▬▬►")
                    .Font(new FontFamily("Times New Roman")).FontSize(6)
                    .Color(cPromer).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPromer)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bBase & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("▄▄▄▄")
                    .Font(new FontFamily("Times New Roman")).FontSize(6)
                    .Color(cBase).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tBase)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The survey-point symbols switch to KI_Sign at 7 pt, so the same font-install
            // precondition holds as in the 8 pt writer.
            if (bPointGPS & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("%")
                    .Font(new FontFamily("KI_Sign")).FontSize(7)
                    .Color(cPointGPS).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointGPS)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bPointMZ & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("0")
                    .Font(new FontFamily("KI_Sign")).FontSize(7)
                    .Color(cPointMZ).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointMZ)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bPointOMS & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("$")
                    .Font(new FontFamily("KI_Sign")).FontSize(7)
                    .Color(cPointOMS).Alignment = Novacode.Alignment.left;
                // Only this variant uses tPointOMS8. It is never overwritten by SetUseAndColor, so
                // a caption set through typeOMS does not appear here.
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointOMS8)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bPointPunktSO & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("ʘ")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cPointPunktSO).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointPunktSO)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bPointTS & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(",")
                    .Font(new FontFamily("KI_Sign")).FontSize(7)
                    .Color(cPointTS).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointTS)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The scheme rows here match the 8 pt writer's rows in size, since that writer already
            // sets scheme symbols at 7 pt.
            if ((bGrIsxTSxema) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrIsxT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrIsxTSxema)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrProTSxema) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrProT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrProTSxema)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The scheme point row is last in the sequence and is the first row dropped when the
            // table is full.
            if ((bPointIsxTSxema) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("●1")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cPointIsxT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointIsxTSxema)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }

            }
        /// <summary>
        /// Same as GetTableUslOboz8 with 7 pt symbols, except that the OMS row uses tPointOMS. That
        /// caption may have been replaced by the typeOMS overload.
        /// </summary>
        public void GetTableUslOboz88(Novacode.Table tuo)
            {

            // The layout matches GetTableUslOboz8 row for row: same start row, same 16-row cap and
            // same 7 pt symbols. The one difference is the OMS caption field.
            int i = 1;
            if (bGrIsxT)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrIsxT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrIsxT)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrProT) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrProT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrProT)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The dashed symbol has four hyphens, as in the other Word writers.
            if ((bGrIsx) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("----")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrIsx)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("----")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrUpIsx) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("-·-")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrUpIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrUpIsx)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrUpPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("-·-")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrUpPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrUpPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrDownIsx) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("-··-")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrDownIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrDownIsx)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrDownPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("-··-")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrDownPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrDownPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrIsxS) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrIsxS).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrIsxS)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrProS) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrProS).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrProS)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The squares are literal characters in Times New Roman at 7 pt.
            if ((bPointNS) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("□")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cPointNS).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointNS)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bPointNST) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("■")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cPointNST).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointNST)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bPointIsx) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("○1")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cPointIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointIsx)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bPointIsxT) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("●1")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cPointIsxT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointIsxT)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bPointPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("○н1")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cPointPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bPointProT) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("●н1")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cPointProT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointProT)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The underline goes only on the number run, leaving the dot plain.
            if ((bPointIsxDel) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("●")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cPointIsxDel).Alignment = Novacode.Alignment.left;

                tuo.Rows[i].Cells[0].Paragraphs.First().Append("1")
                   .Font(new FontFamily("Times New Roman")).FontSize(7)
                   .Color(cPointIsxDel).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;

                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointIsxDel)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // With IsxIsDel true, the whole ":1" run is underlined; otherwise the row is plain.
            // Either way one slot is used.
            if ((bZuIsx) & (i < 17))
                {
                if (IsxIsDel)
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1")
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Color(cZuIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tZuIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                else
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1")
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Color(cZuIsx).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tZuIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                }
            if ((bZuPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1:ЗУ1")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cZuPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tZuPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bContPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":ЗУ1(1)")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cContPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tContPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The building row shares IsxIsDel with the plot rows, so one IsDel value decides all
            // four original-object rows.
            if ((bOKSIsx) & (i < 17))
                {
                if (IsxIsDel)
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1")
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Color(cOKSIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tOKSIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                else
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1")
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Color(cOKSIsx).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tOKSIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                }
            if ((bOKSPro) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":OKC1")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cOKSPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tOKSPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The original land contour comes after the formed plot, formed contour and OKS rows,
            // as in the other Word writers.
            if (bContIsx & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":ЗУ1(1)")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cContIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tContIsx)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bContOKSPro & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":ОКС1(1)")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cContOKSPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tContOKSPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bContOKSIsx & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1(1)")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cContOKSIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tContOKSIsx)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bCZuIsx & i < 17)
                {
                if (IsxIsDel)
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1/1")
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Color(cCZuIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCZuIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                else
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1/1")
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Color(cCZuIsx).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCZuIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                }
            if (bCZuPro & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1:ЗУ1/чзу1")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cCZuPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCZuPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bCOKSIsx & i < 17)
                {
                if (IsxIsDel)
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1/1")
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Color(cCOKSIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCOKSIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                else
                    {
                    tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1/1")
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Color(cCOKSIsx).Alignment = Novacode.Alignment.left;
                    tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCOKSIsx)
                        .Font(new FontFamily("Times New Roman")).FontSize(7)
                        .Alignment = Novacode.Alignment.left;
                    i++;
                    }
                }
            if (bCOKSPro & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(":1:OKC1/чз1")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cCOKSPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tCOKSPro)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // Here too the building arrow row comes before the land arrow row, and both take
            // cPromer.
            if (boksPromer & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("▬▬▬►")
                    .Font(new FontFamily("Times New Roman")).FontSize(6)
                    .Color(cPromer).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(toksPromer)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bPromer & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("▬▬▬►")
                    .Font(new FontFamily("Times New Roman")).FontSize(6)
                    .Color(cPromer).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPromer)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bBase & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("▄▄▄▄")
                    .Font(new FontFamily("Times New Roman")).FontSize(6)
                    .Color(cBase).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tBase)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bPointGPS & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("%")
                    .Font(new FontFamily("KI_Sign")).FontSize(7)
                    .Color(cPointGPS).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointGPS)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bPointMZ & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("0")
                    .Font(new FontFamily("KI_Sign")).FontSize(7)
                    .Color(cPointMZ).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointMZ)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // This writer prints tPointOMS, which the typeOMS overload may have set from a ct*
            // caption. GetTableUslOboz8 prints the fixed tPointOMS8 instead.
            if (bPointOMS & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("$")
                    .Font(new FontFamily("KI_Sign")).FontSize(7)
                    .Color(cPointOMS).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointOMS)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if (bPointPunktSO & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("ʘ")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cPointPunktSO).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointPunktSO)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // Registrations of both uoPointTS and uoPointEnd reach this row through bPointTS.
            if (bPointTS & i < 17)
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append(",")
                    .Font(new FontFamily("KI_Sign")).FontSize(7)
                    .Color(cPointTS).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointTS)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrIsxTSxema) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrIsxT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrIsxTSxema)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            if ((bGrProTSxema) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("____")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cGrProT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tGrProTSxema)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }
            // The dot takes cPointIsxT, the field the scheme point case writes into.
            if ((bPointIsxTSxema) & (i < 17))
                {
                tuo.Rows[i].Cells[0].Paragraphs.First().Append("●1")
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Color(cPointIsxT).Alignment = Novacode.Alignment.left;
                tuo.Rows[i].Cells[1].Paragraphs.First().Append(tPointIsxTSxema)
                    .Font(new FontFamily("Times New Roman")).FontSize(7)
                    .Alignment = Novacode.Alignment.left;
                i++;
                }

            }
        #endregion Добавление условных обозначений в таблицу Word
        #region утилиты
        /// <summary>
        /// Maps a colour to a Word colour constant by exact match. The value is packed as B,G,R
        /// (red in the low byte), which is the order of WdColor values. For example, pure red R=255
        /// gives 255, which is wdColorRed, and pure blue B=255 gives 16711680, which is
        /// wdColorBlue.
        /// </summary>
        public static Word.WdColor GetColor(Color color)
            {
            // Alpha is ignored. Any colour not listed below, including near matches, falls back to
            // black.
            int c = color.R + color.G * 256 + color.B * 256 * 256;
            // Only exact matches return a named colour. For example, R=G=B=128 gives 128 + 32768 +
            // 8388608 = 8421504, which is wdColorGray50, but R=1, G=0, B=0 gives 1, matches
            // nothing and falls back to black. The packing puts red in the low byte, the reverse
            // of AddRow, which puts red in the high byte for an HTML #RRGGBB code.
            if (c == 0) return Word.WdColor.wdColorBlack;
            else if (c == 128) return Word.WdColor.wdColorDarkRed;
            else if (c == 255) return Word.WdColor.wdColorRed;
            else if (c == 13056) return Word.WdColor.wdColorDarkGreen;
            else if (c == 13107) return Word.WdColor.wdColorOliveGreen;
            else if (c == 13209) return Word.WdColor.wdColorBrown;
            else if (c == 26367) return Word.WdColor.wdColorOrange;
            else if (c == 32768) return Word.WdColor.wdColorGreen;
            else if (c == 32896) return Word.WdColor.wdColorDarkYellow;
            else if (c == 39423) return Word.WdColor.wdColorLightOrange;
            else if (c == 52377) return Word.WdColor.wdColorLime;
            else if (c == 52479) return Word.WdColor.wdColorGold;
            else if (c == 65280) return Word.WdColor.wdColorBrightGreen;
            else if (c == 65535) return Word.WdColor.wdColorYellow;
            else if (c == 789516) return Word.WdColor.wdColorGray95;
            else if (c == 1644825) return Word.WdColor.wdColorGray90;
            else if (c == 2105376) return Word.WdColor.wdColorGray875;
            else if (c == 2500134) return Word.WdColor.wdColorGray85;
            else if (c == 3355443) return Word.WdColor.wdColorGray80;
            else if (c == 4210752) return Word.WdColor.wdColorGray75;
            else if (c == 5000268) return Word.WdColor.wdColorGray70;
            else if (c == 5855577) return Word.WdColor.wdColorGray65;
            else if (c == 6316128) return Word.WdColor.wdColorGray625;
            else if (c == 6697728) return Word.WdColor.wdColorDarkTeal;
            else if (c == 6697881) return Word.WdColor.wdColorPlum;
            else if (c == 6710886) return Word.WdColor.wdColorGray60;
            else if (c == 6723891) return Word.WdColor.wdColorSeaGreen;
            else if (c == 7566195) return Word.WdColor.wdColorGray55;
            else if (c == 8388608) return Word.WdColor.wdColorDarkBlue;
            else if (c == 8388736) return Word.WdColor.wdColorViolet;
            else if (c == 8421376) return Word.WdColor.wdColorTeal;
            else if (c == 8421504) return Word.WdColor.wdColorGray50;
            else if (c == 9211020) return Word.WdColor.wdColorGray45;
            else if (c == 10040115) return Word.WdColor.wdColorIndigo;
            else if (c == 10053222) return Word.WdColor.wdColorBlueGray;
            else if (c == 10066329) return Word.WdColor.wdColorGray40;
            else if (c == 10079487) return Word.WdColor.wdColorTan;
            else if (c == 10092543) return Word.WdColor.wdColorLightYellow;
            else if (c == 10526880) return Word.WdColor.wdColorGray375;
            else if (c == 10921638) return Word.WdColor.wdColorGray35;
            else if (c == 11776947) return Word.WdColor.wdColorGray30;
            else if (c == 12632256) return Word.WdColor.wdColorGray25;
            else if (c == 13408767) return Word.WdColor.wdColorRose;
            else if (c == 13421619) return Word.WdColor.wdColorAqua;
            else if (c == 13421772) return Word.WdColor.wdColorGray20;
            else if (c == 13434828) return Word.WdColor.wdColorLightGreen;
            else if (c == 14277081) return Word.WdColor.wdColorGray15;
            else if (c == 14737632) return Word.WdColor.wdColorGray125;
            else if (c == 15132390) return Word.WdColor.wdColorGray10;
            else if (c == 15987699) return Word.WdColor.wdColorGray05;
            else if (c == 16711680) return Word.WdColor.wdColorBlue;
            else if (c == 16711935) return Word.WdColor.wdColorPink;
            else if (c == 16737843) return Word.WdColor.wdColorLightBlue;
            else if (c == 16751052) return Word.WdColor.wdColorLavender;
            else if (c == 16763904) return Word.WdColor.wdColorSkyBlue;
            else if (c == 16764057) return Word.WdColor.wdColorPaleBlue;
            else if (c == 16776960) return Word.WdColor.wdColorTurquoise;
            else if (c == 16777164) return Word.WdColor.wdColorLightTurquoise;
            else if (c == 16777215) return Word.WdColor.wdColorWhite;
            else return Word.WdColor.wdColorBlack;
            }
        #endregion утилиты
        }
    }
