/*
 * Keeps an on/off flag, a legend text and a colour for each kind of map symbol, and turns the
 * enabled ones into a legend table. Callers switch entries on through one of three SetUseAndColor
 * overloads. The overloads differ in which symbol kinds they accept and in whether they also take
 * a point-type text choice or a source-deleted flag. GetTableUslOboz then writes the legend either
 * as an HTML string or into an existing Novacode table, in a fixed order and with a sample symbol
 * per entry. All state lives in public fields, and the setters only ever set entry flags to true,
 * so the setters must run before a table is built. GetColor is a separate static helper that maps
 * a System.Drawing.Color to the Word.WdColor constant with the same packed value.
 */
using System;
using System.Drawing;
using System.Linq;
using kiCommonType;
using garveRo;

namespace norviVo
{
    /// <summary>
    /// Each legend entry is a group of fields sharing one suffix: a b-prefixed flag that decides
    /// whether the row is emitted, a t-prefixed text for the description cell, and a c-prefixed
    /// colour for the symbol cell. A new instance therefore produces an empty table until a setter
    /// runs. Some entries also have pt- and ct-prefixed strings; of these, only the ct strings are
    /// read in this class.
    /// </summary>
    public class UslObozPM
    {
        /// <summary>
        /// Single flag shared by the source parcel, source parcel part, source OKS and source OKS
        /// part entries. Only the three-argument SetUseAndColor overload writes it, so the last
        /// such call decides the value for all four. When true, both table builders underline those
        /// designations, and the HTML builder also makes them italic.
        /// </summary>
        public bool IsxIsDel;
        /// <summary>
        /// 1. существующая часть границы, имеющиеся в ЕГРН сведения о которой достаточны для определения ее местоположения
        /// </summary>
        public bool bGrIsxT;
        /// <summary>
        /// Printed in the description cell next to a solid "____" sample in both table builders.
        /// </summary>
        public string tGrIsxT="существующая часть границы, имеющиеся в ЕГРН сведения о которой достаточны для определения ее местоположения";
        public string ptGrIsxT = "часть границы существующего (изменяемого) земельного участка";
        /// <summary>
        /// All colours start as black and are replaced by the Color argument of whichever setter
        /// enables the entry. The schema variant uoGrIsxTSxema also writes into this field, so the
        /// two rows share one colour.
        /// </summary>
        public Color cGrIsxT = Color.Black;
        /// <summary>
        /// 2. вновь образованная часть границы, сведения о которой достаточны для определения ее местоположения;
        /// </summary>
        public bool bGrProT;
        /// <summary>
        /// Drawn with the same solid "____" sample as the existing-boundary row, so only colour and
        /// wording tell the two apart in the legend.
        /// </summary>
        public string tGrProT="вновь образованная часть границы, сведения о которой достаточны для определения ее местоположения";
        public string ptGrProT = "часть границы образуемого земельного участка";
        public Color cGrProT = Color.Black;

        /// <summary>
        /// 3. существующая часть границы, имеющиеся в ЕГРН сведения о которой недостаточны для определения ее местоположения
        /// </summary>
        public bool bGrIsx;
        /// <summary>
        /// Rows for boundary parts with insufficient data use a dashed sample: "------" in HTML and
        /// "----" in the Word table.
        /// </summary>
        public string tGrIsx="существующая часть границы, имеющиеся в ЕГРН сведения о которой недостаточны для определения ее местоположения";
        public string ptGrIsx = "часть границы существующего (изменяемого) земельного участка";
        public Color cGrIsx = Color.Black;
        /// <summary>
        /// 4. вновь образованная часть границы, сведения о которой недостаточны для определения ее местоположения
        /// </summary>
        public bool bGrPro;
        /// <summary>
        /// Uses the same dashed sample as tGrIsx; the colour written by uoGrPro or uoGrProSxema is
        /// what separates them.
        /// </summary>
        public string tGrPro="вновь образованная часть границы, сведения о которой недостаточны для определения ее местоположения";
        public string ptGrPro = "часть границы образуемого земельного участка";
        public Color cGrPro = Color.Black;
        /// <summary>
        /// 5. существующий надземный конструктивный элемент
        /// </summary>
        public bool bGrUpIsx;
        /// <summary>
        /// Only the two-argument overload has a case for the above-ground and below-ground element
        /// entries, so these four flags stay false when the other overloads are used. Above-ground
        /// rows are drawn as "-·-·-" in HTML and "-·-" in Word; below-ground rows as "-··-" in
        /// both.
        /// </summary>
        public string tGrUpIsx ="существующий надземный конструктивный элемент здания, сооружения, объекта незавершенного строительства";
        public Color cGrUpIsx = Color.Black;
        public bool bGrUpPro;
        public string tGrUpPro = "вновь образованный надземный конструктивный элемент здания, сооружения, объекта незавершенного строительства";
        public Color cGrUpPro = Color.Black;
        public bool bGrDownIsx;
        public string tGrDownIsx = "существующий подземный конструктивный элемент здания, сооружения, объекта незавершенного строительства";
        public Color cGrDownIsx = Color.Black;
        public bool bGrDownPro;
        public string tGrDownPro = "вновь образованный подземный конструктивный элемент здания, сооружения, объекта незавершенного строительства";
        public Color cGrDownPro = Color.Black;

        /// <summary>
        /// Contour entries for parcels. The HTML table shows ":ЗУ1(1)" for both the source and the
        /// new contour. The Word table shows ":1(1)" for the source contour and
        /// ":1:ЗУ1(1)/10000(2000)" for the new one.
        /// </summary>
        public bool bContIsx;
        public Color cContIsx= Color.Black;
        public string tContIsx = "обозначение контура земельного участка";
        public string ptContIsx = "обозначение контура земельного участка";
        public bool bContPro;
        public string tContPro = "обозначение контура образуемого земельного участка/площадь";
        public string ptContPro = "обозначение контура образуемого земельного участка";
        public Color cContPro = Color.Black;
        /// <summary>
        /// The OKS contour entries are set only by the two-argument overload. They are emitted only
        /// by the Word table builder, where both use the tContOKS texts and their own colours.
        /// </summary>
        public bool bContOKSIsx;
        public string tContOKSIsx = "обозначение контура объекта капитального строительства";
        public Color cContOKSIsx = Color.Black;
        public bool bContOKSPro;
        public string tContOKSPro = "обозначение контура образуемого объекта капитального строительства";
        public Color cContOKSPro = Color.Black;

        /// <summary>
        /// 6. существующая часть границы, имеющиеся в ЕГРН сведения о которой достаточны для определения ее местоположения
        /// </summary>
        public bool bGrIsxS;
        /// <summary>
        /// Same wording and solid sample as tGrIsxT. The separate S flag lets a second row with its
        /// own colour appear: uoGrIsxS sets bGrIsxS and cGrIsxS without touching the T entry.
        /// </summary>
        public string tGrIsxS="существующая часть границы, имеющиеся в ЕГРН сведения о которой достаточны для определения ее местоположения";
        public string ptGrIsxS = "часть границы существующего (изменяемого) земельного участка";
        public Color cGrIsxS = Color.Black;
        /// <summary>
        /// 7. вновь образованная часть границы, сведения о которой достаточны для определения ее местоположения;
        /// </summary>
        public bool bGrProS;
        /// <summary>
        /// Paired with bGrIsxS. In HTML this row comes after the above- and below-ground rows; in
        /// Word it follows bGrIsxS directly.
        /// </summary>
        public string tGrProS="вновь образованная часть границы, сведения о которой достаточны для определения ее местоположения";
        public string ptGrProS = "часть границы образуемого земельного участка";
        public Color cGrProS = Color.Black;

        /// <summary>
        /// 8. обозначение характерной точки границы, сведения о которой не позволяют однозначно определить ее положение на местности
        /// </summary>
        public bool bPointIsx;
        /// <summary>
        /// Point entries come in open (○) and filled (●) pairs. The HTML table uses "○1" for both
        /// the source and new open points. The Word table adds "н" to the new ones ("○н1", "●н1"),
        /// so only there do the samples differ.
        /// </summary>
        public string tPointIsx= "обозначение характерной точки границы, сведения о которой не позволяют однозначно определить ее положение на местности";
        public string ptPointIsx = "обозначение характерной точки границы образуемого земельного участка";
        public Color cPointIsx = Color.Black;
        /// <summary>
        /// 9. обозначение характерной точки границы, сведения о которой позволяют однозначно определить ее положение на местности
        /// </summary>
        public bool bPointIsxT;
        /// <summary>
        /// Filled-circle counterpart of the source point. The setters refuse to enable it when
        /// bPointProT is already on in the same colour.
        /// </summary>
        public string tPointIsxT="обозначение характерной точки границы, сведения о которой позволяют однозначно определить ее положение на местности";
        public string ptPointIsxT = "обозначение характерной точки границы образуемого земельного участка";
        public Color cPointIsxT = Color.Black;

        /// <summary>
        /// 10. обозначение характерной точки границы образуемого земельного участка
        /// </summary>
        public bool bPointPro;
        /// <summary>
        /// Enabled only if the source open point is not already shown in the same colour. This
        /// keeps the HTML legend, where both samples are "○1", from showing two rows that look the
        /// same.
        /// </summary>
        public string tPointPro= "обозначение характерной точки границы образуемого земельного участка";
        public string ptPointPro = "обозначение характерной точки границы образуемого земельного участка";
        public Color cPointPro = Color.Black;
        /// <summary>
        /// 11. обозначение характерной точки границы образуемого земельного участка
        /// </summary>
        public bool bPointProT;
        /// <summary>
        /// Filled-circle new point. It is guarded against bPointIsxT the same way bPointPro is
        /// guarded against bPointIsx.
        /// </summary>
        public string tPointProT= "обозначение характерной точки границы образуемого земельного участка";
        public string ptPointProT = "обозначение характерной точки границы образуемого земельного участка";
        public Color cPointProT = Color.Black;
        /// <summary>
        /// 12. обозначение характерной точки границы, прекращающей существование
        /// </summary>
        public bool bPointIsxDel;
        /// <summary>
        /// Sample is a filled circle followed by an underlined "1". HTML underlines and italicises
        /// the 1 with markup, while Word appends it as a separate underlined run.
        /// </summary>
        public string tPointIsxDel= "обозначение характерной точки границы, прекращающей существование";
        public string ptPointIsxDel = "обозначение характерной точки границы образуемого земельного участка";
        public Color cPointIsxDel = Color.Black;
        /// <summary>
        /// 13. обозначение исходного земельного участка
        /// </summary>
        public bool bZuIsx;
        /// <summary>
        /// Sample ":1", underlined (and in HTML also italic) when IsxIsDel is true.
        /// </summary>
        public string tZuIsx ="обозначение земельного участка";
        public string ptZuIsx = "обозначение земельного участка";
        public Color cZuIsx = Color.Black;
        /// <summary>
        /// 15. обозначение образуемого земельного участка
        /// </summary>
        public bool bZuPro;
        /// <summary>
        /// HTML shows ":1:ЗУ1" as the sample; Word shows ":1:ЗУ1/2000".
        /// </summary>
        public string tZuPro  = "обозначение образуемого земельного участка/площадь";
        public string ptZuPro = "обозначение образуемого земельного участка";
        public Color cZuPro = Color.Black;
        /// <summary>
        /// 16. обозначение исходной части земельного участка
        /// </summary>
        public bool bCZuIsx;
        /// <summary>
        /// Sample ":1/1", underlined under the same IsxIsDel rule as the parcel entry.
        /// </summary>
        public string tCZuIsx = "обозначение исходной части земельного участка";
        public string ptCZuIsx = "обозначение части земельного участка";
        public Color cCZuIsx = Color.Black;
        /// <summary>
        /// 18. обозначение образуемой части земельного участка
        /// </summary>
        public bool bCZuPro;
        public string tCZuPro = "обозначение образуемой части земельного участка";
        public string ptCZuPro = "обозначение образуемой части земельного участка";
        public Color cCZuPro = Color.Black;
        /// <summary>
        /// 19. обозначение исходного объекта капитального строительства
        /// </summary>
        public bool bOKSIsx;
        /// <summary>
        /// The OKS entries are emitted only by the Word table builder. There the source OKS sample
        /// ":1" is underlined when IsxIsDel is true.
        /// </summary>
        public string tOKSIsx="обозначение объекта капитального строительства";
        public Color cOKSIsx = Color.Black;
        /// <summary>
        ///15. обозначение образуемого объекта капитального строительства
        /// </summary>
        public bool bOKSPro;
        public string tOKSPro = "обозначение образуемого объекта капитального строительства";
        public Color cOKSPro = Color.Black;
        /// <summary>
        /// Source OKS part. Word shows ":1/1", underlined under IsxIsDel; there is no summary
        /// comment here as there is for the other entries.
        /// </summary>
        public bool bCOKSIsx;
        public string tCOKSIsx = "обозначение исходной части объекта капитального строительства";
        public Color cCOKSIsx = Color.Black;
        /// <summary>
        /// обозначение образуемой части объекта капитального строительства
        /// </summary>
        public bool bCOKSPro;
        public string tCOKSPro = "обозначение образуемой части объекта капитального строительства";
        public Color cCOKSPro = Color.Black;
        /// <summary>
        /// 21. обозначения промеров между точками
        /// </summary>
        public bool bPromer;
        /// <summary>
        /// Shown next to an arrow sample "▬▬▬►". In the Word table the arrow is at font size 6 so
        /// it fits the narrow symbol cell.
        /// </summary>
        public string tPromer = "направления геодезических построений при определении координат характерных точек границ земельного участка";
        public string ptPromer= "направления геодезических построений при определении координат характерных точек границ земельного участка";
        public Color cPromer = Color.Black;

        /// <summary>
        /// The OKS survey-direction entry has no colour field of its own: the setters store its
        /// colour in cPromer. If both direction rows are enabled, they end up with the colour of
        /// whichever was set last.
        /// </summary>
        public bool boksPromer;
        public string toksPromer = "направления геодезических построений при определении координат характерных точек границ ОКС";
        public string ptoksPromer = "направления геодезических построений при определении координат характерных точек границ ОКС";

        /// <summary>
        /// 23. обозначения O пунк опорного межевого обоснования
        /// </summary>
        public bool bOMS;
        /// <summary>
        /// Set by uoOMS in every overload. Neither table builder reads bOMS or cOMS; OMS legend
        /// rows come from bPointOMS instead.
        /// </summary>
        public string tOMS = "пункт опорно-межевой сети";
        public string ptOMS = "пункт опорно-межевой сети";
        public Color cOMS = Color.Black;
        /// <summary>
        /// 24. обозначения базы съемки
        /// </summary>
        public bool bBase;
        /// <summary>
        /// Drawn with a block sample "▄▄▄▄", at font size 6 in the Word table.
        /// </summary>
        public string tBase = "направления геодезических построений при создании съемочного обоснования";
        public string ptBase = "направления геодезических построений при создании съемочного обоснования";
        public Color cBase = Color.Black;
        /// <summary>
        /// 25. точка согласования границ земельного участка недостаточно сведений
        /// </summary>
        public bool bPointNS;
        /// <summary>
        /// Boundary-agreement point types: an open square sample for insufficient data and a filled
        /// square for sufficient data, in that order in both tables.
        /// </summary>
        public string tPointNS= "земельный участок, имеющиеся в ЕГРН сведения о границе которого недостаточны для определения ее положения на местности";
        public string ptPointNS = "земельный участок, имеющиеся в ЕГРН сведения о границе которого недостаточны для определения ее положения на местности";
        public Color cPointNS= Color.Black;
        /// <summary>
        /// 25. точка согласования границ земельного участка достаточно сведений
        /// </summary>
        public bool bPointNST;
        public string tPointNST="земельный участок, имеющиеся в ЕГРН сведения о границе которого достаточны для определения ее положения на местности";
        public string ptPointNST = "земельный участок, имеющиеся в ЕГРН сведения о границе которого достаточны для определения ее положения на местности";
        public Color cPointNST = Color.Black;
        // КР и пункты ИГР
        /// <summary>
        /// 25. обозначения O пунк опорного межевого обоснования
        /// </summary>
        public bool bPointOMS;
        /// <summary>
        /// For the five survey-point entries, the t field is the legend text, and the first
        /// overload overwrites it with one of the ct strings. The pt field is not read here.
        /// </summary>
        public string tPointOMS = "пункт опорно-межевой сети";
        public string ptPointOMS = "пункт опорно-межевой сети";
        /// <summary>
        /// Source text that the first overload copies into a t field when typeOMS is ctOMS.
        /// </summary>
        public string ctPointOMS = "пункт опорно-межевой сети";
        public Color cPointOMS = Color.Black;
        /// <summary>
        /// 26. обозначения кад.метод - МЗ, GPS, ПСО, ПТС, ПГГС
        /// </summary>
        public bool bPointMZ;
        public string tPointMZ = "межевой знак";
        public string ptPointMZ = "межевой знак";
        /// <summary>
        /// Copied into a t field when typeOMS is ctMZ.
        /// </summary>
        public string ctPointMZ = "межевой знак";
        public Color cPointMZ = Color.Black;
        /// <summary>
        /// 27. обозначения кад.метод - GPS
        /// </summary>
        public bool bPointGPS;
        public string tPointGPS = "база GPS";
        public string ptPointGPS = "база GPS";
        /// <summary>
        /// Copied into a t field when typeOMS is ctGPS.
        /// </summary>
        public string ctPointGPS = "база GPS";
        public Color cPointGPS = Color.Black;
        /// <summary>
        /// 28. обозначения кад.метод - ПСО
        /// </summary>
        public bool bPointPunktSO;
        public string tPointPunktSO = "пункт съемочного обоснования";
        public string ptPointPunktSO = "пункт съемочного обоснования";
        /// <summary>
        /// Copied into a t field when typeOMS is ctPKGS.
        /// </summary>
        public string ctPointPunktSO = "пункт съемочного обоснования";
        public Color cPointPunktSO = Color.Black;
        /// <summary>
        /// 29. обозначения кад.метод - ПТС=ТС Точк.стоян.
        /// </summary>
        public bool bPointTS;
        public string tPointTS = "точка стояния";
        public string ptPointTS = "точка стояния";
        /// <summary>
        /// Unlike the other ct strings, this one has different wording from its t field. So a
        /// first-overload call with typeOMS ctTS changes the station-point legend text from
        /// tPointTS's default to this wording.
        /// </summary>
        public string ctPointTS = "пункт государственной геодезической сети";
        public Color cPointTS = Color.Black;
        /// <summary>
        /// 30. обозначения кад.метод - координаты конца - ПТС с конечной точкой и направлением координата не определялась
        /// </summary>
        public bool bPointEnd;
        /// <summary>
        /// The uoPointEnd case in every overload turns on the station-point entry instead of these
        /// fields. Nothing in this class sets bPointEnd.
        /// </summary>
        public string tPointEnd = "точка конца";
        public string ptPointEnd = "точка конца";
        public string ctPointEnd = "точка конца";
        public Color cPointEnd = Color.Black;
        /// <summary>
        /// 1. существующая часть границы, имеющиеся в ЕГРН сведения о которой достаточны для определения ее местоположения
        /// </summary>
        public bool bGrIsxTSxema;
        /// <summary>
        /// Schema variants of the four boundary entries carry only a flag and a shorter text. Their
        /// colours are written into the matching non-schema c fields, such as cGrIsxT.
        /// </summary>
        public string tGrIsxTSxema = "существующая часть границы";
        /// <summary>
        /// 2. вновь образованная часть границы, сведения о которой достаточны для определения ее местоположения;
        /// </summary>
        public bool bGrProTSxema;
        public string tGrProTSxema = "образованная часть границы";
        /// <summary>
        /// 3. существующая часть границы, имеющиеся в ЕГРН сведения о которой недостаточны для определения ее местоположения
        /// </summary>
        public bool bGrIsxSxema;
        public string tGrIsxSxema = "существующая часть границы";
        /// <summary>
        /// 4. вновь образованная часть границы, сведения о которой недостаточны для определения ее местоположения
        /// </summary>
        public bool bGrProSxema;
        /// <summary>
        /// The Word table builder emits rows only for bGrIsxTSxema and bGrProTSxema, not for the
        /// two boundary flags declared here.
        /// </summary>
        public string tGrProSxema = "образованная часть границы";
        public string ptGrIsxTSxema= "часть границы существующего (изменяемого) земельного участка";
        public string ptGrProTSxema = "часть границы образуемого земельного участка";
        public string ptGrIsxSxema = "часть границы существующего (изменяемого) земельного участка";
        public string ptGrProSxema = "часть границы образуемого земельного участка";
        public string ptPointIsxTSxema = "обозначение характерной точки границы";
        public string tPointIsxTSxema = "обозначение характерной точки границы";
        /// <summary>
        /// Schema point row. Its colour lives in cPointIsxT. HTML places this row right after the
        /// normal filled source point; Word places it last.
        /// </summary>
        public bool bPointIsxTSxema;

        /// <summary>
        /// Every default comes from the field initialisers, so a new instance has all flags false,
        /// black colours and the stock texts.
        /// </summary>
        public UslObozPM()
        {

        }
        /// <summary>
        /// Variant for survey-point symbols that also needs the point type. typeOMS picks one of
        /// the five ct texts, and that text replaces the legend text of whichever point entry Type
        /// names. For example, Type uoPointMZ with typeOMS ctGPS sets bPointMZ and cPointMZ, but
        /// copies ctPointGPS into tPointMZ. Type values with no case here, such as the schema,
        /// above-ground, below-ground and OKS contour kinds, change nothing.
        /// </summary>
        public void SetUseAndColor(UslObozType Type, Color Color , geomMeasurePointType typeOMS)
        {
            // Stays empty when typeOMS matches none of the five checks. A point-entry call in that
            // case sets the entry's t field to "".
            string ss = "";
            if (typeOMS == geomMeasurePointType.ctGPS) ss = ctPointGPS;
            else if (typeOMS == geomMeasurePointType.ctMZ) ss = ctPointMZ;
            else if (typeOMS == geomMeasurePointType.ctOMS) ss = ctPointOMS;
            else if (typeOMS == geomMeasurePointType.ctPKGS) ss = ctPointPunktSO;
            else if (typeOMS == geomMeasurePointType.ctTS) ss = ctPointTS;
            // Each case sets the entry's flag to true and stores the colour. Nothing ever resets a
            // flag, so repeated calls only change the colour and, for point entries, the text.
            switch (Type)
            {
                // The five survey-point cases also overwrite the legend text with ss, which is
                // what makes this overload differ from the others.
                case UslObozType.uoPointOMS:
                    bPointOMS = true;
                    cPointOMS = Color;
                    tPointOMS = ss;
                    break;
                case UslObozType.uoPointMZ:
                    bPointMZ = true;
                    cPointMZ = Color;
                    tPointMZ = ss;
                    break;
                case UslObozType.uoPointGPS:
                    bPointGPS = true;
                    cPointGPS = Color;
                    tPointGPS = ss;
                    break;
                case UslObozType.uoPointPunktSO:
                    bPointPunktSO = true;
                    cPointPunktSO = Color;
                    tPointPunktSO = ss;
                    break;
                case UslObozType.uoPointTS:
                    bPointTS = true;
                    cPointTS = Color;
                    tPointTS = ss;
                    break;
                // The end point enables and colours the station-point entry and leaves its text
                // alone. A later or earlier uoPointTS call therefore shares the same legend row.
                case UslObozType.uoPointEnd:
                    bPointTS = true;
                    cPointTS = Color;
                    break;
                case UslObozType.uoGrIsxT: bGrIsxT = true; cGrIsxT = Color; break;
                case UslObozType.uoGrProT: bGrProT = true; cGrProT = Color; break;
                case UslObozType.uoGrIsx: bGrIsx = true; cGrIsx = Color; break;
                case UslObozType.uoGrPro: bGrPro = true; cGrPro = Color; break;
                case UslObozType.uoContIsx: bContIsx = true; cContIsx = Color; break;
                case UslObozType.uoContPro: bContPro = true; cContPro = Color; break;
                case UslObozType.uoGrIsxS: bGrIsxS = true; cGrIsxS = Color; break;
                case UslObozType.uoGrProS: bGrProS = true; cGrProS = Color; break;
                // Skips enabling the source point when the new point is already on in this exact
                // colour. Example: uoPointPro with Black, then uoPointIsx with Black, leaves
                // bPointIsx false; a second call in Red enables it. The check depends on call
                // order, because the first kind set always wins.
                case UslObozType.uoPointIsx:
                    if ((bPointPro & (cPointPro == Color)) == false)
                    {
                        bPointIsx = true;
                        cPointIsx = Color;
                    }
                    break;
                // Same guard for the filled pair: blocked only when bPointProT is true and
                // cPointProT equals the new colour.
                case UslObozType.uoPointIsxT:
                    if ((bPointProT & (cPointProT == Color)) == false)
                    {
                        bPointIsxT = true;
                        cPointIsxT = Color;
                    }
                    break;
                // Mirror of the uoPointIsx guard. A new point whose colour matches an enabled
                // source point is not added.
                case UslObozType.uoPointPro:
                    if ((bPointIsx & (cPointIsx == Color)) == false)
                    {
                        bPointPro = true;
                        cPointPro = Color;
                    }
                    break;
                // Mirror guard for the filled new point against the filled source point.
                case UslObozType.uoPointProT: if ((bPointIsxT & (cPointIsxT == Color)) == false)
                    {
                        bPointProT = true;
                        cPointProT = Color;
                    }
                    break;
                // The remaining entries have no guard: flag on and colour stored, even if another
                // entry already uses the same colour.
                case UslObozType.uoPointIsxDel: bPointIsxDel = true; cPointIsxDel = Color; break;
                case UslObozType.uoZuIsx: bZuIsx = true; cZuIsx = Color; break;
                case UslObozType.uoZuPro: bZuPro = true; cZuPro = Color; break;
                case UslObozType.uoCZuIsx: bCZuIsx = true; cCZuIsx = Color; break;
                case UslObozType.uoCZuPro: bCZuPro = true; cCZuPro = Color; break;
                case UslObozType.uoOKSIsx: bOKSIsx = true; cOKSIsx = Color; break;
                case UslObozType.uoOKSPro: bOKSPro = true; cOKSPro = Color; break;
                case UslObozType.uoCOKSIsx:
                                           bCOKSIsx = true;
                                           cCOKSIsx = Color;
                    break;
                case UslObozType.uoCOKSPro:
                    bCOKSPro = true;
                    cCOKSPro = Color;
                    break;
                case UslObozType.uoPromer: bPromer = true; cPromer = Color; break;
                // Sets the OKS direction flag but writes the colour into cPromer, so the two
                // survey-direction rows share one colour.
                case UslObozType.uookspromer: boksPromer = true; cPromer = Color; break;
                case UslObozType.uoOMS: bOMS = true; cOMS = Color; break;
                case UslObozType.uoBase: bBase = true; cBase = Color; break;
                case UslObozType.uoPointNS: bPointNS = true; cPointNS = Color; break;
                case UslObozType.uoPointNST: bPointNST = true; cPointNST = Color; break;
            }
        }
        /// <summary>
        /// Variant that takes no point-type text and no deletion flag. It is the only overload with
        /// cases for the schema kinds, the above- and below-ground element kinds and the OKS
        /// contour kinds. For the survey-point kinds it sets flag and colour but leaves the legend
        /// text as it is.
        /// </summary>
        public void SetUseAndColor(UslObozType Type, Color Color)
        {
            switch (Type)
            {
                // The schema boundary and point cases write their colour into the non-schema
                // entry's c field. Calling uoGrIsxTSxema with Red therefore also recolours a
                // uoGrIsxT row, since both table builders read cGrIsxT.
                case UslObozType.uoGrIsxTSxema: bGrIsxTSxema = true; cGrIsxT = Color; break;
                case UslObozType.uoGrProTSxema: bGrProTSxema = true; cGrProT = Color; break;
                case UslObozType.uoGrIsxSxema: bGrIsxSxema = true; cGrIsx = Color; break;
                case UslObozType.uoGrProSxema: bGrProSxema = true; cGrPro = Color; break;
                case UslObozType.uoPointIsxTSxema: bPointIsxTSxema = true; cPointIsxT = Color; break;
                case UslObozType.uoPointOMS: bPointOMS = true; cPointOMS = Color; break;
                case UslObozType.uoPointMZ: bPointMZ = true; cPointMZ = Color; break;
                case UslObozType.uoPointGPS: bPointGPS = true; cPointGPS = Color; break;
                case UslObozType.uoPointPunktSO: bPointPunktSO = true; cPointPunktSO = Color; break;
                case UslObozType.uoPointTS: bPointTS = true; cPointTS = Color; break;
                // As in the other overloads, the end point reuses the station-point entry.
                case UslObozType.uoPointEnd: bPointTS = true; cPointTS = Color; break;
                case UslObozType.uoGrIsxT: bGrIsxT = true; cGrIsxT = Color; break;
                case UslObozType.uoGrProT: bGrProT = true; cGrProT = Color; break;
                case UslObozType.uoGrIsx: bGrIsx = true; cGrIsx = Color; break;
                case UslObozType.uoGrPro: bGrPro = true; cGrPro = Color; break;
                // Above- and below-ground element entries become reachable only through this
                // overload.
                case UslObozType.uoGrUpIsx: bGrUpIsx = true; cGrUpIsx = Color; break;
                case UslObozType.uoGrUpPro: bGrUpPro = true; cGrUpPro = Color; break;
                case UslObozType.uoGrDownIsx: bGrDownIsx = true; cGrDownIsx = Color; break;
                case UslObozType.uoGrDownPro: bGrDownPro = true; cGrDownPro = Color; break;
                case UslObozType.uoContIsx: bContIsx = true; cContIsx = Color; break;
                case UslObozType.uoContPro: bContPro = true; cContPro = Color; break;
                case UslObozType.uoContOKSIsx: bContOKSIsx = true; cContOKSIsx = Color; break;
                case UslObozType.uoContOKSPro: bContOKSPro = true; cContOKSPro = Color; break;
                case UslObozType.uoGrIsxS: bGrIsxS = true; cGrIsxS = Color; break;
                case UslObozType.uoGrProS: bGrProS = true; cGrProS = Color; break;
                // Same order-dependent duplicate guard as in the first overload. An existing
                // new-point row in the same colour blocks this one.
                case UslObozType.uoPointIsx:
                    if ((bPointPro & (cPointPro == Color)) == false)
                    {
                        bPointIsx = true;
                        cPointIsx = Color;
                    }
                    break;
                case UslObozType.uoPointIsxT:
                    if ((bPointProT & (cPointProT == Color)) == false)
                    {
                        bPointIsxT = true;
                        cPointIsxT = Color;
                    }
                    break;
                case UslObozType.uoPointPro:
                    if ((bPointIsx & (cPointIsx == Color)) == false)
                    {
                        bPointPro = true;
                        cPointPro = Color;
                    }
                    break;
                case UslObozType.uoPointProT:
                    if ((bPointIsxT & (cPointIsxT == Color)) == false)
                    {
                        bPointProT = true;
                        cPointProT = Color;
                    }
                    break;
                case UslObozType.uoPointIsxDel: bPointIsxDel = true; cPointIsxDel = Color; break;
                case UslObozType.uoZuIsx: bZuIsx = true; cZuIsx = Color; break;
                case UslObozType.uoZuPro: bZuPro = true; cZuPro = Color; break;
                case UslObozType.uoCZuIsx: bCZuIsx = true; cCZuIsx = Color; break;
                case UslObozType.uoCZuPro: bCZuPro = true; cCZuPro = Color; break;
                case UslObozType.uoOKSIsx: bOKSIsx = true; cOKSIsx = Color; break;
                case UslObozType.uoOKSPro: bOKSPro = true; cOKSPro = Color; break;
                case UslObozType.uoCOKSIsx:
                    bCOKSIsx = true;
                    cCOKSIsx = Color;
                    break;
                case UslObozType.uoCOKSPro:
                    bCOKSPro = true;
                    cCOKSPro = Color;
                    break;
                case UslObozType.uoPromer: bPromer = true; cPromer = Color; break;
                // The OKS direction entry again shares cPromer with the plain direction entry.
                case UslObozType.uookspromer: boksPromer = true; cPromer = Color; break;
                case UslObozType.uoOMS: bOMS = true; cOMS = Color; break;
                case UslObozType.uoBase: bBase = true; cBase = Color; break;
                case UslObozType.uoPointNS: bPointNS = true; cPointNS = Color; break;
                case UslObozType.uoPointNST: bPointNST = true; cPointNST = Color; break;
            }
        }
        /// <summary>
        /// Variant that records whether the source object is being deleted. For the four source
        /// kinds (parcel, parcel part, OKS, OKS part) it copies IsDel into the shared IsxIsDel
        /// flag. Every other case behaves as in the first overload, except that survey-point texts
        /// stay unchanged. Kinds with no case are ignored.
        /// </summary>
        public void SetUseAndColor(UslObozType Type, Color Color, bool IsDel)
        {
            switch (Type)
            {
                case UslObozType.uoPointOMS: bPointOMS = true; cPointOMS = Color; break;
                case UslObozType.uoPointMZ: bPointMZ = true; cPointMZ = Color; break;
                case UslObozType.uoPointGPS: bPointGPS = true; cPointGPS = Color; break;
                case UslObozType.uoPointPunktSO: bPointPunktSO = true; cPointPunktSO = Color; break;
                case UslObozType.uoPointTS: bPointTS = true; cPointTS = Color; break;
                case UslObozType.uoPointEnd: bPointTS = true; cPointTS = Color; break;
                case UslObozType.uoGrIsxT: bGrIsxT = true; cGrIsxT = Color; break;
                case UslObozType.uoGrProT: bGrProT = true; cGrProT = Color; break;
                case UslObozType.uoGrIsx: bGrIsx = true; cGrIsx = Color; break;
                case UslObozType.uoGrPro: bGrPro = true; cGrPro = Color; break;
                case UslObozType.uoContIsx: bContIsx = true; cContIsx = Color; break;
                case UslObozType.uoContPro: bContPro = true; cContPro = Color; break;
                case UslObozType.uoGrIsxS: bGrIsxS = true; cGrIsxS = Color; break;
                case UslObozType.uoGrProS: bGrProS = true; cGrProS = Color; break;
                case UslObozType.uoPointIsx:
                    if ((bPointPro & (cPointPro == Color)) == false)
                    {
                        bPointIsx = true;
                        cPointIsx = Color;
                    }
                    break;
                case UslObozType.uoPointIsxT:
                    if ((bPointProT & (cPointProT == Color)) == false)
                    {
                        bPointIsxT = true;
                        cPointIsxT = Color;
                    }
                    break;
                case UslObozType.uoPointPro:
                    if ((bPointIsx & (cPointIsx == Color)) == false)
                    {
                        bPointPro = true;
                        cPointPro = Color;
                    }
                    break;
                case UslObozType.uoPointProT:
                    if ((bPointIsxT & (cPointIsxT == Color)) == false)
                    {
                        bPointProT = true;
                        cPointProT = Color;
                    }
                    break;
                case UslObozType.uoPointIsxDel: bPointIsxDel = true; cPointIsxDel = Color; break;
                // IsxIsDel is overwritten on each source-kind call. Example: uoZuIsx with true
                // followed by uoOKSIsx with false leaves both rows drawn without underline.
                case UslObozType.uoZuIsx: bZuIsx = true; cZuIsx = Color; IsxIsDel = IsDel; break;
                case UslObozType.uoZuPro: bZuPro = true; cZuPro = Color; break;
                case UslObozType.uoCZuIsx: bCZuIsx = true; cCZuIsx = Color; IsxIsDel = IsDel; break;
                case UslObozType.uoCZuPro: bCZuPro = true; cCZuPro = Color; break;
                case UslObozType.uoOKSIsx: bOKSIsx = true; cOKSIsx = Color; IsxIsDel = IsDel; break;
                case UslObozType.uoOKSPro: bOKSPro = true; cOKSPro = Color; break;
                case UslObozType.uoCOKSIsx:
                    bCOKSIsx = true;
                    cCOKSIsx = Color;
                    IsxIsDel = IsDel;
                    break;
                case UslObozType.uoCOKSPro:
                    bCOKSPro = true;
                    cCOKSPro = Color;
                    break;
                case UslObozType.uoPromer: bPromer = true; cPromer = Color; break;
                case UslObozType.uookspromer: boksPromer = true; cPromer = Color; break;
                case UslObozType.uoOMS: bOMS = true; cOMS = Color; break;
                case UslObozType.uoBase: bBase = true; cBase = Color; break;
                case UslObozType.uoPointNS: bPointNS = true; cPointNS = Color; break;
                case UslObozType.uoPointNST: bPointNST = true; cPointNST = Color; break;
            }
        }
        /// <summary>
        /// Builds one HTML table row: the sample text in a cell coloured with the entry's colour,
        /// then the description text in a second cell. Neither string is altered, so the sample can
        /// carry its own inline markup such as &lt;u&gt; and &lt;i&gt;.
        /// </summary>
        private string AddRow(string name, Color color, string text)
        {
            string s = "<tr>";
            // Packs the colour as R, G, B from high byte to low to form a CSS hex colour. Example:
            // (0,128,0) gives 32768, which Hex turns into "8000". The alpha channel is ignored.
            string sh = "" + Microsoft.VisualBasic.Conversion.Hex(color.R * 256 * 256 + color.G * 256 + color.B);
            // Hex drops leading zeros, so padding to six digits restores the RRGGBB form. Example:
            // "8000" becomes "008000"; black gives "0" and becomes "000000".
            sh = sh.PadLeft(6, '0');
            s += "<td style='color:#"+sh+"'>" + name + "</td>";
            s += "<td>" + text + "</td>";
            s += "</tr>";
            return s;
        }
        /// <summary>
        /// Same as AddRow, but the sample cell uses the KI_Sign font. There, characters such as
        /// "%", "0", "$" and "," stand for survey-point glyphs and are not meant to be read as
        /// text.
        /// </summary>
        private string AddRowOMS(string name, Color color, string text)
        {
            string s = "<tr>";
            string sh = "" + Microsoft.VisualBasic.Conversion.Hex(color.R * 256 * 256 + color.G * 256 + color.B);
            sh = sh.PadLeft(6, '0');
            s += "<td style='color:#" + sh + "; font-family:KI_Sign; '>" + name + "</td>";
            s += "<td>" + text + "</td>";
            s += "</tr>";
            return s;
        }
        /// <summary>
        /// Получить таблицу
        /// </summary>
        /// <returns>Возвращает строку c таблицей описания условных обозначений</returns>
        public string GetTableUslOboz()
        {
            // Returns a complete HTML table 17 cm wide in 8 pt Times New Roman Cyr. Rows are
            // appended in the fixed order of the checks below, and there is no row limit. If no
            // flag is set, the result is an empty table element.
            string s = "<table style='width:17cm;border-collapse:collapse;border:none; margin-left:0pt;margin-right:0pt; font-family:Times New Roman Cyr; font-size:8pt;'>";
            // The order here decides the legend order and differs from the Word builder. For
            // example, the solid S boundary row comes before the above- and below-ground rows, and
            // only the Word builder emits the OKS designation and OKS contour rows.
            if (bGrIsxT)
            {
                s += AddRow("____", cGrIsxT, tGrIsxT);
            }
            if (bGrProT)
            {
                s += AddRow("____", cGrProT, tGrProT);
            }
            if (bGrIsx)
            {
                s += AddRow("------", cGrIsx, tGrIsx);
            }
            if (bGrPro)
            {
                s += AddRow("------", cGrPro, tGrPro);
            }
            if (bGrIsxS)
            { 
                // Same solid sample and wording as the T entry; only its colour differs.
                s += AddRow("____", cGrIsxS, tGrIsxS);            }
            if (bGrDownIsx)
            {
                s += AddRow("-··-", cGrDownIsx, tGrDownIsx);
            }
            if (bGrDownPro)
            {
                s += AddRow("-··-", cGrDownPro, tGrDownPro);
            }
            if (bGrUpIsx)
            {
                s += AddRow("-·-·-", cGrUpIsx, tGrUpIsx);
            }
            if (bGrUpPro)
            {
                s += AddRow("-·-·-", cGrUpPro, tGrUpPro);
            }
            if (bGrProS)
            {
                s += AddRow("____", cGrProS, tGrProS);
            }
            if (bPointNS)
            {
                s += AddRow(StringDecoding.ToUnicode("□"), cPointNS, tPointNS);
            }
            if (bPointNST)
            {
                s += AddRow(StringDecoding.ToUnicode("■"), cPointNST, tPointNST);
            }
            if (bPointIsx)
            {
                s += AddRow(StringDecoding.ToUnicode("○1"), cPointIsx, tPointIsx);
            }
            if (bPointIsxT)
            {
                s += AddRow(StringDecoding.ToUnicode("●1"), cPointIsxT, tPointIsxT);
            }
            // The schema point row takes its colour from cPointIsxT, because the setter stores it
            // there.
            if (bPointIsxTSxema)
            {
                s += AddRow(StringDecoding.ToUnicode("●1"), cPointIsxT, tPointIsxTSxema);
            }
            // Uses the same "○1" sample as the source point. This is why the setters refuse to
            // enable both in one colour.
            if (bPointPro)
            {
                s += AddRow(StringDecoding.ToUnicode("○1"), cPointPro, tPointPro);
            }
            if (bPointProT)
            {
                s += AddRow(StringDecoding.ToUnicode("●1"), cPointProT, tPointProT);
            }
            if (bPointIsxDel)
            {
                // TrimEnd with the characters of "<br>" removes any trailing '<', 'b', 'r' or '>'
                // characters from the converted circle. Then an underlined italic 1 is appended,
                // so circle and number form one sample.
                string r = StringDecoding.ToUnicode("●").TrimEnd("<br>".ToCharArray()) + "<u><i>1</i></u>";
                s += AddRow(r, cPointIsxDel, tPointIsxDel);
            }
            if (bZuIsx)
            {
                // IsxIsDel switches the source parcel sample to underlined italic. The same shared
                // flag drives the parcel-part row below.
                if (IsxIsDel)
                    s += AddRow("<u><i>:1</i></u>", cZuIsx, tZuIsx);
                else
                    s += AddRow(":1", cZuIsx, tZuIsx);
            }
            if (bZuPro)
            {
                s += AddRow(":1:ЗУ1", cZuPro, tZuPro);
            }
            // The new and source contour rows both show ":ЗУ1(1)", so in this table only colour
            // and text separate them.
            if (bContPro)
            {
                s += AddRow(":ЗУ1(1)", cContPro, tContPro);
            }
            if (bContIsx)
            {
                s += AddRow(":ЗУ1(1)", cContIsx, tContIsx);
            }
            if (bCZuIsx)
            {
                if (IsxIsDel)
                    s += AddRow("<u><i>:1/1</i></u>", cCZuIsx, tCZuIsx);
                else
                    s += AddRow(":1/1", cCZuIsx, tCZuIsx);
            }
            if (bCZuPro)
            {
                s += AddRow(":1:ЗУ1/чзу1", cCZuPro, tCZuPro);
            }
            // The plain direction row comes before the OKS one here, while the Word builder emits
            // them the other way round. Both rows use cPromer.
            if (bPromer)
            {
                s += AddRow("▬▬▬►", cPromer, tPromer);
            }
            if (boksPromer)
            {
                s += AddRow("▬▬▬►", cPromer, toksPromer);
            }
            if (bBase)
            {
                s += AddRow("▄▄▄▄", cBase, tBase);
            }
            // The GPS, boundary-mark, OMS and station rows use AddRowOMS so that their sample
            // characters render in KI_Sign. The survey-base row keeps the default font.
            if (bPointGPS)
            {
                s += AddRowOMS("%", cPointGPS, tPointGPS);
            }
            if (bPointMZ)
            {
                s += AddRowOMS("0", cPointMZ, tPointMZ);
            }
            if (bPointOMS)
            {
                s += AddRowOMS("$", cPointOMS, tPointOMS);
            }
            if (bPointPunktSO)
            {
                s += AddRow(StringDecoding.ToUnicode("ʘ"), cPointPunktSO, tPointPunktSO);
            }
            // This row also covers entries enabled through uoPointEnd, since those set bPointTS.
            if (bPointTS)
            {
                s += AddRowOMS(",", cPointTS, tPointTS);
            }



            // Closes the table after the last possible row. The caller receives the full markup as
            // one string.
            s += "</table>";
            return s;
        }
        /// <summary>
        /// Fills an existing two-column table instead of building markup. Each enabled entry
        /// appends its sample to the first paragraph of column 0 and its description to column 1.
        /// The table must already have enough rows, because rows are indexed, not added. Calling
        /// this twice on the same table appends the text a second time to the same cells.
        /// </summary>
        public void GetTableUslOboz(Novacode.Table tuo)
        {
            // Row 0 is left untouched, so writing starts at row 1. Each emitted entry advances the
            // counter by one. Example: with only bGrIsxT and bPointIsx set, they land in rows 1
            // and 2, and rowcnt ends at 3.
            int rowcnt=1; //Строка
            // This first check needs no limit, because rowcnt is still 1 here.
            if (bGrIsxT)
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).FontSize(8).Color( cGrIsxT).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tGrIsxT).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            // Every later entry also requires rowcnt below 17, so at most rows 1 to 16 are filled.
            // Once 16 rows are used, further enabled entries are silently left out. Entries late
            // in this order, such as the schema rows, are the first to be dropped.
            if (bGrProT & (rowcnt<17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cGrProT).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tGrProT).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bGrIsx & (rowcnt < 17))
            {
                // Dashed samples in Word are four hyphens, shorter than the six used in the HTML
                // table.
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("----").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cGrIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tGrIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bGrPro & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("----").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cGrPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tGrPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bGrUpIsx & (rowcnt < 17))
            {
                // Above-ground rows come before below-ground rows here, the reverse of the HTML
                // order.
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("-·-").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cGrUpIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tGrUpIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bGrUpPro & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("-·-").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cGrUpPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tGrUpPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bGrDownIsx & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("-··-").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cGrDownIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tGrDownIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bGrDownPro & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("-··-").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cGrDownPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tGrDownPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bGrIsxS & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cGrIsxS).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tGrIsxS).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bGrProS & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cGrProS).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tGrProS).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bPointNS & (rowcnt < 17))
            {
                // The squares are appended directly, not passed through StringDecoding.ToUnicode
                // as in the HTML builder.
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("□").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cPointNS).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tPointNS).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bPointNST & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("■").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cPointNST).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tPointNST).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bPointIsx & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("○1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cPointIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tPointIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bPointIsxT & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("●1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cPointIsxT).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tPointIsxT).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bPointPro & (rowcnt < 17))
            {
                // The "н" after the circle is what separates the new point sample from the source
                // point "○1" in the Word legend.
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("○н1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cPointPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tPointPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bPointProT & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("●н1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cPointProT).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tPointProT).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bPointIsxDel & (rowcnt < 17))
            {
                // The deleted point sample is two appended runs in one paragraph: the circle, then
                // a "1" with single underline. Together they give the same look as the HTML
                // markup.
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("●").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cPointIsxDel).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cPointIsxDel).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tPointIsxDel).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bZuIsx & (rowcnt < 17))
            {
                // When IsxIsDel is true the ":1" sample gets a single underline. Otherwise it is
                // plain; the description cell is the same in both branches.
                if (IsxIsDel)
                {
                    tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append(":1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cZuIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
                    tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tZuIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                    rowcnt++;
                }
                else
                {
                    tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append(":1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cZuIsx).Alignment = Novacode.Alignment.left;
                    tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tZuIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                    rowcnt++;
                }
            }
            if (bZuPro & (rowcnt < 17))
            {
                // Word sample for the new parcel carries a numeric suffix that the HTML sample
                // ":1:ЗУ1" lacks.
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append(":1:ЗУ1/2000").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cZuPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tZuPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bContPro & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append(":1:ЗУ1(1)/10000(2000)").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cContPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tContPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bOKSIsx & (rowcnt < 17))
            {
                // The source OKS row reuses ":1" and the shared IsxIsDel flag. So a deletion
                // marked for a parcel also underlines the OKS sample, and the reverse.
                if (IsxIsDel)
                {
                    tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append(":1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cOKSIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
                    tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tOKSIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                    rowcnt++;
                }
                else
                {
                    tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append(":1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cOKSIsx).Alignment = Novacode.Alignment.left;
                    tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tOKSIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                    rowcnt++;
                }
            }
            if (bOKSPro & (rowcnt < 17))
            {
                // Sample for the new OKS designation, drawn in cOKSPro.
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append(":OKC1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cOKSPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tOKSPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bContIsx & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append(":1(1)").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cContIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tContIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bContOKSPro & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append(":ОКС1(1)").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cContOKSPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tContOKSPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bContOKSIsx & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append(":1(1)").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cContOKSIsx).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tContOKSIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            // Parcel-part sample ":1/1", underlined under the same shared flag.
            if (bCZuIsx & (rowcnt < 17))
            {
                if (IsxIsDel)
                {
                    tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append(":1/1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cCZuIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
                    tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tCZuIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                    rowcnt++;
                }
                else
                {
                    tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append(":1/1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cCZuIsx).Alignment = Novacode.Alignment.left;
                    tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tCZuIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                    rowcnt++;
                }
            }
            if (bCZuPro & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append(":1:ЗУ1/чзу1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cCZuPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tCZuPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }

            // The source OKS part uses the same ":1/1" sample and underline rule as the parcel
            // part; only colour and text differ.
            if (bCOKSIsx & (rowcnt < 17))
            {
                if (IsxIsDel)
                {
                    tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append(":1/1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cCOKSIsx).UnderlineStyle(Novacode.UnderlineStyle.singleLine).Alignment = Novacode.Alignment.left;
                    tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tCOKSIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                    rowcnt++;
                }
                else
                {
                    tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append(":1/1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cCOKSIsx).Alignment = Novacode.Alignment.left;
                    tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tCOKSIsx).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                    rowcnt++;
                }
            }
            if (bCOKSPro & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append(":1:OKC1/чз1").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cCOKSPro).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tCOKSPro).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            // In Word the OKS direction row comes before the plain one. Both arrow samples are at
            // 6 pt and use the shared cPromer colour.
            if (boksPromer & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("▬▬▬►").Font(new FontFamily("Times New Roman")).FontSize(6).Color(cPromer).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(toksPromer).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bPromer & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("▬▬▬►").Font(new FontFamily("Times New Roman")).FontSize(6).Color(cPromer).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tPromer).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bBase & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("▄▄▄▄").Font(new FontFamily("Times New Roman")).FontSize(6).Color(cBase).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tBase).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }

            if (bPointGPS & (rowcnt < 17))
            {
                // The survey-point samples are written in the KI_Sign font, as in AddRowOMS. Only
                // the survey-base "ʘ" row keeps Times New Roman.
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("%").Font(new FontFamily("KI_Sign")).FontSize(8).Color(cPointGPS).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tPointGPS).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bPointMZ & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("0").Font(new FontFamily("KI_Sign")).FontSize(8).Color(cPointMZ).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tPointMZ).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bPointOMS & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("$").Font(new FontFamily("KI_Sign")).FontSize(8).Color(cPointOMS).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tPointOMS).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bPointPunktSO & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("ʘ").Font(new FontFamily("Times New Roman")).FontSize(8).Color(cPointPunktSO).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tPointPunktSO).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            // Also covers entries enabled through uoPointEnd.
            if (bPointTS & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append(",").Font(new FontFamily("KI_Sign")).FontSize(8).Color(cPointTS).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tPointTS).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            // The schema rows come last and use a 7 pt sample instead of 8 pt. Their colours are
            // read from the non-schema fields cGrIsxT, cGrProT and cPointIsxT, where the setter
            // stored them.
            if (bGrIsxTSxema & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).FontSize(7).Color(cGrIsxT).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tGrIsxTSxema).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
            if (bGrProTSxema & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("____").Font(new FontFamily("Times New Roman")).FontSize(7).Color(cGrProT).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tGrProTSxema).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }

            // Schema point row, drawn as "●1" in the colour stored in cPointIsxT.
            if (bPointIsxTSxema & (rowcnt < 17))
            {
                tuo.Rows[rowcnt].Cells[0].Paragraphs.First().Append("●1").Font(new FontFamily("Times New Roman")).FontSize(7).Color(cPointIsxT).Alignment = Novacode.Alignment.left;
                tuo.Rows[rowcnt].Cells[1].Paragraphs.First().Append(tPointIsxTSxema).Font(new FontFamily("Times New Roman")).FontSize(7).Alignment = Novacode.Alignment.left;
                rowcnt++;
            }
        }
        /// <summary>
        /// Maps a System.Drawing.Color to a Word.WdColor by exact match on the packed value. The
        /// first equal constant in the chain wins. Any colour not listed, including all non-black
        /// shades without an exact entry, comes back as black.
        /// </summary>
        public static Word.WdColor GetColor(Color color)
        {
            // Packs the colour with R in the low byte and B in the high byte, the reverse of the
            // HTML hex in AddRow. Example: red (255,0,0) gives 255, mapped to wdColorRed; blue
            // (0,0,255) gives 16711680, mapped to wdColorBlue; alpha is ignored.
            int r = color.R + color.G * 256 + color.B * 256 * 256;
            // Black matches first, so zero never reaches the final fallback. Example: (255,102,0)
            // gives 255 + 102·256 = 26367, which becomes wdColorOrange. Color.Orange (255,165,0)
            // gives 42495, which is not in the chain and falls through to wdColorBlack.
            if (r == 0)
                return Word.WdColor.wdColorBlack;
            else if (r == 128)
                return Word.WdColor.wdColorDarkRed;
            else if (r == 255)
                return Word.WdColor.wdColorRed;
            else if (r == 13056)
                return Word.WdColor.wdColorDarkGreen;
            else if (r == 13107)
                return Word.WdColor.wdColorOliveGreen;
            else if (r == 13209)
                return Word.WdColor.wdColorBrown;
            else if (r == 26367)
                return Word.WdColor.wdColorOrange;
            else if (r == 32768)
                return Word.WdColor.wdColorGreen;
            else if (r == 32896)
                return Word.WdColor.wdColorDarkYellow;
            else if (r == 39423)
                return Word.WdColor.wdColorLightOrange;
            else if (r == 52377)
                return Word.WdColor.wdColorLime;
            else if (r == 52479)
                return Word.WdColor.wdColorGold;
            else if (r == 65280)
                return Word.WdColor.wdColorBrightGreen;
            else if (r == 65535)
                return Word.WdColor.wdColorYellow;
            else if (r == 789516)
                return Word.WdColor.wdColorGray95;
            else if (r == 1644825)
                return Word.WdColor.wdColorGray90;
            else if (r == 2105376)
                return Word.WdColor.wdColorGray875;
            else if (r == 2500134)
                return Word.WdColor.wdColorGray85;
            else if (r == 3355443)
                return Word.WdColor.wdColorGray80;
            else if (r == 4210752)
                return Word.WdColor.wdColorGray75;
            else if (r == 5000268)
                return Word.WdColor.wdColorGray70;
            else if (r == 5855577)
                return Word.WdColor.wdColorGray65;
            else if (r == 6316128)
                return Word.WdColor.wdColorGray625;
            else if (r == 6697728)
                return Word.WdColor.wdColorDarkTeal;
            else if (r == 6697881)
                return Word.WdColor.wdColorPlum;
            else if (r == 6710886)
                return Word.WdColor.wdColorGray60;
            else if (r == 6723891)
                return Word.WdColor.wdColorSeaGreen;
            else if (r == 7566195)
                return Word.WdColor.wdColorGray55;
            else if (r == 8388608)
                return Word.WdColor.wdColorDarkBlue;
            else if (r == 8388736)
                return Word.WdColor.wdColorViolet;
            else if (r == 8421376)
                return Word.WdColor.wdColorTeal;
            else if (r == 8421504)
                return Word.WdColor.wdColorGray50;
            else if (r == 9211020)
                return Word.WdColor.wdColorGray45;
            else if (r == 10040115)
                return Word.WdColor.wdColorIndigo;
            else if (r == 10053222)
                return Word.WdColor.wdColorBlueGray;
            else if (r == 10066329)
                return Word.WdColor.wdColorGray40;
            else if (r == 10079487)
                return Word.WdColor.wdColorTan;
            else if (r == 10092543)
                return Word.WdColor.wdColorLightYellow;
            else if (r == 10526880)
                return Word.WdColor.wdColorGray375;
            else if (r == 10921638)
                return Word.WdColor.wdColorGray35;
            else if (r == 11776947)
                return Word.WdColor.wdColorGray30;
            else if (r == 12632256)
                return Word.WdColor.wdColorGray25;
            else if (r == 13408767)
                return Word.WdColor.wdColorRose;
            else if (r == 13421619)
                return Word.WdColor.wdColorAqua;
            else if (r == 13421772)
                return Word.WdColor.wdColorGray20;
            else if (r == 13434828)
                return Word.WdColor.wdColorLightGreen;
            else if (r == 14277081)
                return Word.WdColor.wdColorGray15;
            else if (r == 14737632)
                return Word.WdColor.wdColorGray125;
            else if (r == 15132390)
                return Word.WdColor.wdColorGray10;
            else if (r == 15987699)
                return Word.WdColor.wdColorGray05;
            else if (r == 16711680)
                return Word.WdColor.wdColorBlue;
            else if (r == 16711935)
                return Word.WdColor.wdColorPink;
            else if (r == 16737843)
                return Word.WdColor.wdColorLightBlue;
            else if (r == 16751052)
                return Word.WdColor.wdColorLavender;
            else if (r == 16763904)
                return Word.WdColor.wdColorSkyBlue;
            else if (r == 16764057)
                return Word.WdColor.wdColorPaleBlue;
            else if (r == 16776960)
                return Word.WdColor.wdColorTurquoise;
            else if (r == 16777164)
                return Word.WdColor.wdColorLightTurquoise;
            else if (r == 16777215)
                return Word.WdColor.wdColorWhite;
            else return Word.WdColor.wdColorBlack;
        }
    }
}
