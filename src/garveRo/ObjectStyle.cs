/*
 * Builds named drawing styles in a GDBEngineLib library: one label font, line styles and point map
 * symbols, each defined by a byte array assigned to CommandArray. Public instance fields hold
 * default labels, style names, colours and fill or simple flags. The static builders take name,
 * colour and flag as arguments, while the instance builders read the step-related fields directly,
 * so editing a field on an instance changes what its builder produces. Every builder looks the
 * name up, deletes any existing entry, creates a fresh one, fills it and appends it to the library
 * collection. GetOLColor separately packs a Color into an int with red in the low byte.
 */
using System;
using System.Linq;
using GDBEngineLib;
using System.Drawing;

namespace garveRo
{
    /// <summary>
    /// Each instance carries its own writable copy of the defaults below, and within this class
    /// only instance methods read them. A caller that changes, for example, POINTCOLOR_STEP_TS must
    /// call GetNewPointStepTS on that same instance to see the change.
    /// </summary>
    public class ObjectStyle
    {
        /// <summary>
        /// Groups of the form FT_x, LINESTYLE_x, LINECOLOR_x and LINESIMPLE_x line up with
        /// GetNewLineStyle's parameters (name, colour, simple), and each LINESTYLE_ string equals
        /// its own field name. Across the class, every colour field whose name contains PRO
        /// defaults to Color.Red and every one containing ISX to Color.Black.
        /// </summary>
        public string FT_ZU_PRO = "Участок проектируемый";
        public string LINESTYLE_ZU_PRO = "LINESTYLE_ZU_PRO";
        public Color LINECOLOR_ZU_PRO = Color.Red;
        /// <summary>
        /// If passed as simple to GetNewLineStyle, true writes 137 at index 15 of the command array
        /// and false writes 134; no other byte changes.
        /// </summary>
        public bool LINESIMPLE_ZU_PRO = true;

        public string FT_ZU_ISX = "Участок существующий";
        public string LINESTYLE_ZU_ISX = "LINESTYLE_ZU_ISX";
        public Color LINECOLOR_ZU_ISX = Color.Black;
        public bool LINESIMPLE_ZU_ISX = true;

        /// <summary>
        /// All four plain ZU and CZU groups have their simple flag set to true, so each takes the
        /// 137 branch when fed to GetNewLineStyle.
        /// </summary>
        public string FT_CZU_PRO = "ЧЗУ проектируемый";
        public string LINESTYLE_CZU_PRO = "LINESTYLE_CZU_PRO";
        public Color LINECOLOR_CZU_PRO = Color.Red;
        public bool LINESIMPLE_CZU_PRO =  true ;

        public string FT_CZU_ISX = "ЧЗУ существующий";
        public string LINESTYLE_CZU_ISX = "LINESTYLE_CZU_ISX";
        public Color LINECOLOR_CZU_ISX = Color.Black;
        public bool LINESIMPLE_CZU_ISX = true ;


        /// <summary>
        /// Unlike the neighbouring groups, these four labels have no matching style-name, colour or
        /// flag fields.
        /// </summary>
        public string FT_ZU_PRO_POINT_DEC = "Участок проектируемый, точечный, декларированный";
        public string FT_ZU_PRO_POINT_ADJ = "Участок проектируемый, точечный, уточненный";
        public string FT_ZU_ISX_POINT_DEC = "Участок исходный, точечный, декларированный";
        public string FT_ZU_ISX_POINT_ADJ = "Участок исходный, точечный, уточненный";


        /// <summary>
        /// The rectangle group has no LINESIMPLE_ flag, and its colour is SystemColors.Window
        /// rather than a fixed colour. The R, G and B bytes a builder copies from it therefore
        /// follow the system window colour, for example 255, 255, 255 where that colour is white.
        /// </summary>
        public string FT_RECT = "Рамка невидимая";
        public string LINESTYLE_RECT = "LINESTYLE_RECT";
        public Color LINECOLOR_RECT = SystemColors.Window;

        /// <summary>
        /// Text label groups pair only an FT_ label with a TEXTCOLOR_ value; labels have no
        /// style-name or flag fields.
        /// </summary>
        public string FT_TEXT_ZU_PRO = "Подпись участок проектируемый";
        public System.Drawing.Color TEXTCOLOR_ZU_PRO =  System.Drawing.Color.Red;

        public string FT_TEXT_ZU_ISX = "Подпись участок существующий";
        public System.Drawing.Color TEXTCOLOR_ZU_ISX =  System.Drawing.Color.Black  ;

        /// <summary>
        /// This third ZU label variant carries the DEL suffix and, like the other ISX labels,
        /// defaults to Color.Black.
        /// </summary>
        public string FT_TEXT_ZU_ISX_DEL = "Подпись участок существующий, прекращающий существование";
        public System.Drawing.Color TEXTCOLOR_ZU_ISX_DEL = System.Drawing.Color.Black;



        public string FT_TEXT_CZU_PRO = "Подпись ЧЗУ проектируемый";
        public System.Drawing.Color TEXTCOLOR_CZU_PRO =  System.Drawing.Color.Red ;

        public string FT_TEXT_CZU_ISX = "Подпись ЧЗУ существующий";
        public System.Drawing.Color TEXTCOLOR_CZU_ISX = System.Drawing.Color.Black ;



        /// <summary>
        /// Point-label colours come in N and T pairs whose two colours are equal, so within a pair
        /// only the label text differs.
        /// </summary>
        public string FT_TEXT_PT_CZU_ISX_N = "Подпись точка ЧЗУ исходные с недостаточной точностью";
        public System.Drawing.Color TEXTCOLOR_PT_CZU_ISX_N = System.Drawing.Color.Black;

        public string FT_TEXT_PT_CZU_ISX_T = "Подпись точка ЧЗУ исходные с достаточной точностью";
        public System.Drawing.Color TEXTCOLOR_PT_CZU_ISX_T = System.Drawing.Color.Black;

        public string FT_TEXT_PT_CZU_PRO_N = "Подпись точка ЧЗУ проектируемый с недостаточной точностью";
        public System.Drawing.Color TEXTCOLOR_PT_CZU_PRO_N = System.Drawing.Color.Red;

        public string FT_TEXT_PT_CZU_PRO_T = "Подпись точка ЧЗУ проектируемый с достаточной точностью";
        public System.Drawing.Color TEXTCOLOR_PT_CZU_PRO_T = System.Drawing.Color.Red;




        public string FT_TEXT_PT_ZU_ISX_N = "Подпись точка ЗУ исходные с недостаточной точностью";
        public System.Drawing.Color TEXTCOLOR_PT_ZU_ISX_N = System.Drawing.Color.Black ;

        public string FT_TEXT_PT_ZU_ISX_T = "Подпись точка ЗУ исходные с достаточной точностью";
        public System.Drawing.Color TEXTCOLOR_PT_ZU_ISX_T = System.Drawing.Color.Black ;

        public string FT_TEXT_PT_ZU_PRO_N = "Подпись точка ЗУ проектируемый с недостаточной точностью";
        public System.Drawing.Color TEXTCOLOR_PT_ZU_PRO_N = System.Drawing.Color.Red ;

        public string FT_TEXT_PT_ZU_PRO_T = "Подпись точка ЗУ проектируемый с достаточной точностью";
        public System.Drawing.Color TEXTCOLOR_PT_ZU_PRO_T = System.Drawing.Color.Red  ;



        /// <summary>
        /// Boundary groups come in T and N pairs that share a colour and differ only in
        /// LINESIMPLE_: every _T entry is true and every _N entry false. Fed to GetNewLineStyle, a
        /// pair's arrays therefore differ only at index 15, 137 for T and 134 for N.
        /// </summary>
        public string FT_GR_ZU_PRO_T = "Граница ЗУ проектируемый с достаточной точностью";
        public string LINESTYLE_GR_ZU_PRO_T = "LINESTYLE_GR_ZU_PRO_T";
        public Color LINECOLOR_GR_ZU_PRO_T = Color.Red;
        public bool LINESIMPLE_GR_ZU_PRO_T = true;


        public string FT_GR_ZU_PRO_N = "Граница ЗУ проектируемый с недостаточной точностью";
        public string LINESTYLE_GR_ZU_PRO_N = "LINESTYLE_GR_ZU_PRO_N";
        public Color LINECOLOR_GR_ZU_PRO_N = Color.Red;
        public bool LINESIMPLE_GR_ZU_PRO_N = false;




        public string FT_GR_CZU_PRO_T = "Граница ЧЗУ проектируемый с достаточной точностью";
        public string LINESTYLE_GR_CZU_PRO_T = "LINESTYLE_GR_CZU_PRO_T";
        public Color LINECOLOR_GR_CZU_PRO_T = Color.Red;
        public bool LINESIMPLE_GR_CZU_PRO_T = true;

        public string FT_GR_CZU_PRO_N = "Граница ЧЗУ проектируемый с недостаточной точностью";
        public string LINESTYLE_GR_CZU_PRO_N = "LINESTYLE_GR_CZU_PRO_N";
        public Color LINECOLOR_GR_CZU_PRO_N = Color.Red;
        public bool LINESIMPLE_GR_CZU_PRO_N = false;


        /// <summary>
        /// The ISX boundary pairs repeat the same true/false pattern in Color.Black.
        /// </summary>
        public string FT_GR_ZU_ISX_T = "Граница ЗУ исходный с достаточной точностью";
        public string LINESTYLE_GR_ZU_ISX_T = "LINESTYLE_GR_ZU_ISX_T";
        public Color LINECOLOR_GR_ZU_ISX_T = Color.Black;
        public bool LINESIMPLE_GR_ZU_ISX_T = true;

        public string FT_GR_ZU_ISX_N = "Граница ЗУ исходный с недостаточной точностью";
        public string LINESTYLE_GR_ZU_ISX_N = "LINESTYLE_GR_ZU_ISX_N";
        public Color LINECOLOR_GR_ZU_ISX_N = Color.Black ;
        public bool LINESIMPLE_GR_ZU_ISX_N = false;


        public string FT_GR_CZU_ISX_T = "Граница ЧЗУ исходный с достаточной точностью";
        public string LINESTYLE_GR_CZU_ISX_T = "LINESTYLE_GR_CZU_ISX_T";
        public Color LINECOLOR_GR_CZU_ISX_T = Color.Black;
        public bool LINESIMPLE_GR_CZU_ISX_T = true;

        public string FT_GR_CZU_ISX_N = "Граница ЧЗУ исходный с недостаточной точностью";
        public string LINESTYLE_GR_CZU_ISX_N = "LINESTYLE_GR_CZU_ISX_N";
        public Color LINECOLOR_GR_CZU_ISX_N = Color.Black ;
        public bool LINESIMPLE_GR_CZU_ISX_N = false;



        /// <summary>
        /// Point groups line up with the name, colour and fill parameters of GetNewPointStyle and
        /// GetNewPointZU. In every pair the _N entry has fill false and the _T entry fill true.
        /// With false, those builders write Color.White's bytes 255, 255, 255 at indices 16-18;
        /// with true, they repeat the point colour there.
        /// </summary>
        public string FT_PT_CZU_ISX_N = "Точка ЧЗУ исходные с недостаточной точностью";
        public string POINTSTYLE_CZU_ISX_N = "POINTSTYLE_CZU_ISX_N";
        public Color POINTCOLOR_CZU_ISX_N = Color.Black;
        public bool POINTFILL_CZU_ISX_N = false;

        public string FT_PT_CZU_ISX_T = "Точка ЧЗУ исходные с достаточной точностью";
        public string POINTSTYLE_CZU_ISX_T = "POINTSTYLE_CZU_ISX_T";
        public Color POINTCOLOR_CZU_ISX_T = Color.Black;
        public bool POINTFILL_CZU_ISX_T = true;


        public string FT_PT_ZU_ISX_N = "Точка ЗУ исходные с недостаточной точностью";
        public string POINTSTYLE_ZU_ISX_N = "POINTSTYLE_ZU_ISX_N";
        public Color POINTCOLOR_ZU_ISX_N = Color.Black  ;
        public bool POINTFILL_ZU_ISX_N = false;

        public string FT_PT_ZU_ISX_T = "Точка ЗУ исходные с достаточной точностью";
        public string POINTSTYLE_ZU_ISX_T = "POINTSTYLE_ZU_ISX_T";
        public Color POINTCOLOR_ZU_ISX_T = Color.Black  ;
        public bool POINTFILL_ZU_ISX_T = true;



        /// <summary>
        /// The projected point pairs keep the N-false, T-true pattern in Color.Red, so for
        /// POINTFILL_CZU_PRO_T bytes 16-18 would become 255, 0, 0.
        /// </summary>
        public string FT_PT_CZU_PRO_N = "Точка ЧЗУ проектируемые с недостаточной точностью";
        public string POINTSTYLE_CZU_PRO_N = "POINTSTYLE_CZU_PRO_N";
        public Color POINTCOLOR_CZU_PRO_N = Color.Red;
        public bool POINTFILL_CZU_PRO_N = false;

        public string FT_PT_CZU_PRO_T = "Точка ЧЗУ проектируемые с достаточной точностью";
        public string POINTSTYLE_CZU_PRO_T = "POINTSTYLE_CZU_PRO_T";
        public Color POINTCOLOR_CZU_PRO_T = Color.Red;
        public bool POINTFILL_CZU_PRO_T = true;


        public string FT_PT_ZU_PRO_N = "Точка ЗУ проектируемые с недостаточной точностью";
        public string POINTSTYLE_ZU_PRO_N = "POINTSTYLE_ZU_PRO_N";
        public Color POINTCOLOR_ZU_PRO_N = Color.Red ;
        public bool POINTFILL_ZU_PRO_N = false;

        public string FT_PT_ZU_PRO_T = "Точка ЗУ проектируемые с достаточной точностью";
        public string POINTSTYLE_ZU_PRO_T = "POINTSTYLE_ZU_PRO_T";
        public Color POINTCOLOR_ZU_PRO_T = Color.Red ;
        public bool POINTFILL_ZU_PRO_T = true;
        /// <summary>
        /// Step point groups carry both a symbol label and a text label. GetNewPointStepOMS and
        /// GetNewPointStepOMSold both store their symbol under FT_PT_STEP_OMS and both read
        /// POINTCOLOR_STEP_OMS into indices 7-9, so whichever runs last owns that library entry.
        /// </summary>
        public string FT_PT_STEP_OMS = "Точка пункт ОМС";
        public string FT_TEXT_PT_STEP_OMS = "Подпись Точка пункт ОМС";
        public string POINTSTYLE_STEP_OMS = "POINTSTYLE_STEP_OMS";
        public Color POINTCOLOR_STEP_OMS = Color.Red;
        public bool POINTFILL_STEP_OMS = true;

        /// <summary>
        /// GetNewPointStepMZ and GetNewPointStepMZold likewise share FT_PT_STEP_MZ and both read
        /// POINTCOLOR_STEP_MZ, so calling one deletes the symbol the other created.
        /// </summary>
        public string FT_PT_STEP_MZ = "Точка межевой знак";
        public string FT_TEXT_PT_STEP_MZ = "Подпись Точка межевой знак";
        public string POINTSTYLE_STEP_MZ = "POINTSTYLE_STEP_MZ";
        public Color POINTCOLOR_STEP_MZ = Color.Red;
        public bool POINTFILL_STEP_MZ = false;

        /// <summary>
        /// GetNewPointStepGPS reads FT_PT_STEP_GPS as its symbol name and POINTCOLOR_STEP_GPS for
        /// its header colour.
        /// </summary>
        public string FT_PT_STEP_GPS = "Точка базовая станция GPS";
        public string FT_TEXT_PT_STEP_GPS = "Подпись Точка базовая станция GPS";
        public string POINTSTYLE_STEP_GPS = "POINTSTYLE_STEP_GPS";
        public Color POINTCOLOR_STEP_GPS = Color.Red;
        public bool POINTFILL_STEP_GPS = true;

        /// <summary>
        /// GetNewPointStepSO names its symbol FT_PT_STEP_SO and takes its colour bytes from
        /// POINTCOLOR_STEP_SO.
        /// </summary>
        public string FT_PT_STEP_SO = "Точка пункт съемочного обоснования";
        public string FT_TEXT_PT_STEP_SO = "Подпись Точка пункт съемочного обоснования";
        public string POINTSTYLE_STEP_SO = "POINTSTYLE_STEP_SO";
        public Color POINTCOLOR_STEP_SO = Color.Red;
        public bool POINTFILL_STEP_SO = false;

        /// <summary>
        /// Among the step symbol builders, only GetNewPointStepTS consults a fill flag. With
        /// POINTFILL_STEP_TS false, the default, indices 16-18 get white; with true, they repeat
        /// POINTCOLOR_STEP_TS.
        /// </summary>
        public string FT_PT_STEP_TS = "Точка стояния";
        public string FT_TEXT_PT_STEP_TS = "Подпись Точка стояния";
        public string POINTSTYLE_STEP_TS = "POINTSTYLE_STEP_TS";
        public Color POINTCOLOR_STEP_TS = Color.Red;
        public bool POINTFILL_STEP_TS = false;




        /// <summary>
        /// GetNewLineStepOne registers its line style under this label, FT_STEP_LINE_ONE, not under
        /// LINESTYLE_STEP_ONE, and copies LINECOLOR_STEP_ONE into indices 3-5.
        /// </summary>
        public string FT_STEP_LINE_ONE = "Ход одинарный";
        public string LINESTYLE_STEP_ONE = "LINESTYLE_STEP_ONE";
        public Color LINECOLOR_STEP_ONE = Color.Blue;


        /// <summary>
        /// GetNewLineStepTwo does the same with FT_STEP_LINE_TWO and LINECOLOR_STEP_TWO; both step
        /// lines default to Color.Blue, bytes 0, 0, 255.
        /// </summary>
        public string FT_STEP_LINE_TWO = "Ход двойной";
        public string LINESTYLE_STEP_TWO = "LINESTYLE_STEP_TWO";
        public Color LINECOLOR_STEP_TWO = Color.Blue;



        /// <summary>
        /// The step text colour defaults to the same Color.Blue as the two step lines.
        /// </summary>
        public string FT_TEXT_STEP = "Подпись промеров";
        public System.Drawing.Color TEXTCOLOR_STEP = System.Drawing.Color.Blue;



        /// <summary>
        /// Rebuilds the shared label font under one fixed name with underline and italic switched
        /// on, and returns the font as read back from the library's Fonts collection. Any existing
        /// font of that name is removed first, so repeated calls replace it and do not keep earlier
        /// settings.
        /// </summary>
        public static GDBEngineLib.IGDBFont GetNewFont(IGDBLibrary objGDBLibrary)
        {
            IGDBFont styleFont = objGDBLibrary.Fonts.Item("Обшие подписи");

            // The null check makes the delete conditional: on a first run there is nothing to
            // remove, and the method goes straight to creation.
            if (styleFont != null) objGDBLibrary.Fonts.Delete("Обшие подписи");

            styleFont = objGDBLibrary.CreateFont("Обшие подписи");
            // Only Underline and Italic are set; every other font property keeps whatever
            // CreateFont gave it.
            styleFont.Underline = true;
            styleFont.Italic = true;
            // The as cast hands Append the GDBFont class type and yields null if the created
            // object is not that class. Every builder here that calls Update does so after Append.
            objGDBLibrary.Fonts.Append(styleFont as GDBFont);
            styleFont.Update();
            // Re-reading by name after Update makes the caller receive the collection's entry
            // rather than the local reference.
            styleFont = objGDBLibrary.Fonts.Item("Обшие подписи");
            return styleFont;

        }


        /// <summary>
        /// Builds a line style that writes only the first eight bytes of its 22-byte array. The
        /// opening matches GetNewLineStyle: two 127 bytes, 5, the colour's R, G, B and a 0. It then
        /// writes 0 at index 7, where GetNewLineStyle writes 2, and the other 14 bytes keep the
        /// zero that new byte[] starts with. Like GetNewLineStyle, it replaces any same-named
        /// style, appends, updates and returns the re-read entry.
        /// </summary>
        public static GDBEngineLib.IGDBLineStyle GetNewLineStyleInvisible(IGDBLibrary objGDBLibrary, string LINESTYLE_NAME, System.Drawing.Color color, bool simple)
        {
            IGDBLineStyle styleLine = objGDBLibrary.LineStyles.Item(LINESTYLE_NAME);

            if (styleLine != null) objGDBLibrary.LineStyles.Delete(LINESTYLE_NAME);

            styleLine = objGDBLibrary.CreateLineStyle(LINESTYLE_NAME);

            byte[] commandArray = new byte[22];
            // G3 is the constant written at index 2, the same 5 that GetNewLineStyle uses there.
            byte G3 = 5;

            commandArray[0] = 127; //система
            commandArray[1] = 127; //система
            commandArray[2] = G3;
            // Red, green and blue go into indices 3-5 in that order; Color.A is not written
            // anywhere in the array.
            commandArray[3] = color.R;
            commandArray[4] = color.G;
            commandArray[5] = color.B;
            commandArray[6] = 0;
            commandArray[7] = 0;

            styleLine.CommandArray = commandArray;
            // Every line-style builder in this class sets LinkWidth to 10.
            styleLine.LinkWidth = 10;
            objGDBLibrary.LineStyles.Append(styleLine as GDBLineStyle);
            styleLine.Update();
            styleLine = objGDBLibrary.LineStyles.Item(LINESTYLE_NAME);
            return styleLine;

        }

        /// <summary>
        /// Builds a single-line style of the given colour under LINESTYLE_NAME, replacing any style
        /// of that name. The 22-byte array is filled through index 16, and its last five bytes stay
        /// zero. Only the colour at 3-5 and index 15 depend on the arguments. For example,
        /// Color.Red with simple true yields 127,127,5,255,0,0,0,2,3,127,127,1,6,1,3,137,127.
        /// </summary>
        public static GDBEngineLib.IGDBLineStyle GetNewLineStyle(IGDBLibrary objGDBLibrary, string LINESTYLE_NAME, System.Drawing.Color color, bool simple)
        {
            IGDBLineStyle styleLine = objGDBLibrary.LineStyles.Item(LINESTYLE_NAME);

            if (styleLine != null) objGDBLibrary.LineStyles.Delete(LINESTYLE_NAME);

            styleLine = objGDBLibrary.CreateLineStyle(LINESTYLE_NAME);

            // одинарный обычный
            // одна линия
            byte G3 = 5;
            byte[] commandArray3 = new byte[22];
            commandArray3[0] = 127; //система
            commandArray3[1] = 127; //система
            commandArray3[2] = G3;
            commandArray3[3] = color.R;
            commandArray3[4] = color.G;
            commandArray3[5] = color.B;
            commandArray3[6] = 0;
            commandArray3[7] = 2;
            commandArray3[8] = 3;
            commandArray3[9] = 127;
            commandArray3[10] = 127;
            commandArray3[11] = 1;
            commandArray3[12] = 6;
            commandArray3[13] = 1;
            commandArray3[14] = 3;
            // With the LINESIMPLE_ defaults above, the ZU and CZU groups and the _T boundaries get
            // 137 here, and the _N boundaries get 134.
            commandArray3[15] = (byte)(simple ? 137 : 134);
            commandArray3[16] = (127);



            styleLine.CommandArray = commandArray3;
            styleLine.LinkWidth = 10;
            objGDBLibrary.LineStyles.Append(styleLine as GDBLineStyle);
            styleLine.Update();
            styleLine = objGDBLibrary.LineStyles.Item(LINESTYLE_NAME);
            return styleLine;

        }


        /// <summary>
        /// Builds a point map symbol in the given colour. Its bytes 16-18 are either the same
        /// colour (fill true) or white (fill false). Writes stop at index 26 of the 38-byte array.
        /// Unlike the instance point builders below, it calls Update and returns the entry re-read
        /// from MapSymbols, as the line-style builders do.
        /// </summary>
        public static GDBEngineLib.IGDBMapSymbol GetNewPointStyle(IGDBLibrary objGDBLibrary, string POINTSTYLE_NAME, System.Drawing.Color color, bool fill)
        {
            IGDBMapSymbol styleSymbol = objGDBLibrary.MapSymbols.Item(POINTSTYLE_NAME);

            if (styleSymbol != null) objGDBLibrary.MapSymbols.Delete(POINTSTYLE_NAME);

            // Every symbol builder in this class passes 1 as CreateMapSymbol's second argument.
            styleSymbol = objGDBLibrary.CreateMapSymbol(POINTSTYLE_NAME, 1);




            byte[] commandArray3 = new byte[38];
            object objects = new object();
            // Indices 0-14 have the same layout in every point-symbol builder here: fixed bytes,
            // then 5 followed by the colour's R, G and B at 7-9. Only the colour source differs
            // between builders.
            commandArray3[0] = 0;
            commandArray3[1] = 12;
            commandArray3[2] = 121;
            commandArray3[3] = 133;
            commandArray3[4] = 121;
            commandArray3[5] = 133;
            commandArray3[6] = 5;
            commandArray3[7] = color.R;
            commandArray3[8] = color.G;
            commandArray3[9] = color.B;
            commandArray3[10] = 0;
            commandArray3[11] = 6;
            commandArray3[12] = 1;
            commandArray3[13] = 9;
            commandArray3[14] = 0;
            // Both branches write identical bytes at 15-26 except at 16-18, which hold 255, 255,
            // 255 when fill is false and the symbol colour when it is true. For Color.Black with
            // fill false, the symbol carries 0, 0, 0 at 7-9 and 255, 255, 255 at 16-18.
            if (!fill)
            {
                commandArray3[15] = 10;
                commandArray3[16] = Color.White.R;
                commandArray3[17] = Color.White.G;
                commandArray3[18] = Color.White.B;
                commandArray3[19] = 0;
                commandArray3[20] = 1;
                commandArray3[21] = 12;
                commandArray3[22] = 127;
                commandArray3[23] = 127;
                commandArray3[24] = 6;
                commandArray3[25] = 2;
                commandArray3[26] = 0;
            }
            else
            {
                commandArray3[15] = 10;
                commandArray3[16] = color.R;
                commandArray3[17] = color.G;
                commandArray3[18] = color.B;
                commandArray3[19] = 0;
                commandArray3[20] = 1;
                commandArray3[21] = 12;
                commandArray3[22] = 127;
                commandArray3[23] = 127;
                commandArray3[24] = 6;
                commandArray3[25] = 2;
                commandArray3[26] = 0;

            }

            // CommandArray is assigned before Append, so the symbol already holds its bytes when
            // it is added to MapSymbols.
            styleSymbol.CommandArray = commandArray3;
            objGDBLibrary.MapSymbols.Append(styleSymbol as GDBMapSymbol);
            styleSymbol.Update();
            styleSymbol = objGDBLibrary.MapSymbols.Item(POINTSTYLE_NAME);
            return styleSymbol;
        }

        /// <summary>
        /// Works like GetNewPointStyle, with the same header and fill choice, but from index 20 it
        /// writes 1 and 13 followed by a 4 and eight bytes computed from SympboSize. It reads none
        /// of the class fields. It neither calls Update nor re-reads the symbol, and it returns the
        /// object it created.
        /// </summary>
        public IGDBMapSymbol GetNewPointZU(IGDBLibrary objGDBLibrary, string POINTSTYLE_NAME, System.Drawing.Color color, bool fill)
        {

            // Integer division halves SympboSize, so an odd size loses its remainder; 21 gives the
            // same bytes as 20. The size must stay at or below 255, because 127 - 256 / 2 = -1,
            // and Convert.ToByte throws OverflowException outside 0-255.
            int SympboSize = 20;
            IGDBMapSymbol styleSymbol = objGDBLibrary.MapSymbols.Item(POINTSTYLE_NAME);

            if (styleSymbol != null) objGDBLibrary.MapSymbols.Delete(POINTSTYLE_NAME);

            styleSymbol = objGDBLibrary.CreateMapSymbol(POINTSTYLE_NAME, 1);
            byte[] commandArray3 = new byte[44];
            object objects = new object();
            commandArray3[0] = 0;
            commandArray3[1] = 12;
            commandArray3[2] = 121;
            commandArray3[3] = 133;
            commandArray3[4] = 121;
            commandArray3[5] = 133;
            commandArray3[6] = 5;
            commandArray3[7] = color.R;
            commandArray3[8] = color.G;
            commandArray3[9] = color.B;
            commandArray3[10] = 0;
            commandArray3[11] = 6;
            commandArray3[12] = 1;
            commandArray3[13] = 9;
            commandArray3[14] = 0;
            // Only bytes 16-18 depend on fill; index 15 is 10 and index 19 is 0 in both branches.
            if (!fill)
            {
                commandArray3[15] = 10;
                commandArray3[16] = Color.White.R;
                commandArray3[17] = Color.White.G;
                commandArray3[18] = Color.White.B;
                commandArray3[19] = 0;

            }
            else
            {
                commandArray3[15] = 10;
                commandArray3[16] = color.R;
                commandArray3[17] = color.G;
                commandArray3[18] = color.B;
                commandArray3[19] = 0;
            }


            // From here on nothing depends on fill; index 21 is 13, where GetNewPointStyle writes
            // 12.
            commandArray3[20] = 1;
            commandArray3[21] = 13;

            commandArray3[22] = 4;
            // With SympboSize 20 the eight values are 117, 137, 137, 137, 137, 117, 117, 117,
            // which taken as pairs are (117,137), (137,137), (137,117), (117,117).
            commandArray3[23] = Convert.ToByte(127 - SympboSize / 2);
            commandArray3[24] = Convert.ToByte(127 + SympboSize / 2);
            commandArray3[25] = Convert.ToByte(127 + SympboSize / 2);
            commandArray3[26] = Convert.ToByte(127 + SympboSize / 2);
            commandArray3[27] = Convert.ToByte(127 + SympboSize / 2);
            commandArray3[28] = Convert.ToByte(127 - SympboSize / 2);
            commandArray3[29] = Convert.ToByte(127 - SympboSize / 2);
            commandArray3[30] = Convert.ToByte(127 - SympboSize / 2);


            commandArray3[31] = 2;
            commandArray3[32] = 0;
            styleSymbol.CommandArray = commandArray3;
            objGDBLibrary.MapSymbols.Append(styleSymbol as GDBMapSymbol);
            return styleSymbol;
        }


        /// <summary>
        /// Builds the FT_PT_STEP_OMS symbol from the common header in POINTCOLOR_STEP_OMS, six
        /// values computed from SympboSize 10, and a closing run with Color.Black and fixed bytes.
        /// Its array equals GetNewPointStepMZ's except for which colour field it reads, and both
        /// colour fields default to Color.Red. It shares its library name with GetNewPointStepOMS,
        /// so the two overwrite each other's entry.
        /// </summary>
        public IGDBMapSymbol GetNewPointStepOMSold(IGDBLibrary objGDBLibrary)
        {

            int SympboSize = 10;
            IGDBMapSymbol styleSymbol = objGDBLibrary.MapSymbols.Item(FT_PT_STEP_OMS);

            if (styleSymbol != null) objGDBLibrary.MapSymbols.Delete(FT_PT_STEP_OMS);

            styleSymbol = objGDBLibrary.CreateMapSymbol(FT_PT_STEP_OMS, 1);
            byte[] commandArray3 = new byte[44];
            object objects = new object();
            commandArray3[0] = 0;
            commandArray3[1] = 12;
            commandArray3[2] = 121;
            commandArray3[3] = 133;
            commandArray3[4] = 121;
            commandArray3[5] = 133;
            commandArray3[6] = 5;
            commandArray3[7] = POINTCOLOR_STEP_OMS.R;
            commandArray3[8] = POINTCOLOR_STEP_OMS.G;
            commandArray3[9] = POINTCOLOR_STEP_OMS.B;
            commandArray3[10] = 0;
            commandArray3[11] = 6;
            commandArray3[12] = 1;
            commandArray3[13] = 9;
            commandArray3[14] = 0;
            // Index 15 is 11 here, and indices 16-17 hold 1 and 13, the pair GetNewPointZU writes
            // at 20-21.
            commandArray3[15] = 11;
            commandArray3[16] = 1;
            commandArray3[17] = 13;
            commandArray3[18] = 3;
            // SympboSize / 6 and SympboSize / 3 are integer divisions done before multiplying by
            // Math.Sqrt(3): 10 / 6 = 1 and 10 / 3 = 3. Convert.ToByte(double) rounds to the
            // nearest integer, so the six bytes are 122, 130 (from 129.73), 132, 130, 127 and 122
            // (from 121.80).
            commandArray3[19] = Convert.ToByte(127 - SympboSize / 2);
            commandArray3[20] = Convert.ToByte(128 + SympboSize / 6 * Math.Sqrt(3));
            commandArray3[21] = Convert.ToByte(127 + SympboSize / 2);
            commandArray3[22] = Convert.ToByte(128 + SympboSize / 6 * Math.Sqrt(3));
            commandArray3[23] = Convert.ToByte(127);
            commandArray3[24] = Convert.ToByte(127 - SympboSize / 3 * Math.Sqrt(3));
            // From index 25, the closing run shared by the OMS, MZ, GPS and SO builders begins: 2,
            // then 5 with Color.Black's 0, 0, 0 and a 0, then 2,3,127,127,1,6,4,3,127,127,0.
            commandArray3[25] = 2;
            commandArray3[26] = 5;
            commandArray3[27] = Color.Black.R;
            commandArray3[28] = Color.Black.G;
            commandArray3[29] = Color.Black.B;
            commandArray3[30] = 0;
            commandArray3[31] = 2;
            commandArray3[32] = 3;
            commandArray3[33] = 127;
            commandArray3[34] = 127;
            commandArray3[35] = 1;
            commandArray3[36] = 6;
            commandArray3[37] = 4;
            commandArray3[38] = 3;
            commandArray3[39] = 127;
            commandArray3[40] = 127;
            commandArray3[41] = 0;



            styleSymbol.CommandArray = commandArray3;
            objGDBLibrary.MapSymbols.Append(styleSymbol as GDBMapSymbol);
            return styleSymbol;
        }

        /// <summary>
        /// Same layout as GetNewPointStepOMSold but with the other computed run; its array equals
        /// GetNewPointStepOMS's except for the colour field read. It stores under FT_PT_STEP_MZ,
        /// the name GetNewPointStepMZ also uses.
        /// </summary>
        public IGDBMapSymbol GetNewPointStepMZold(IGDBLibrary objGDBLibrary)
        {

            int SympboSize = 10;
            IGDBMapSymbol styleSymbol = objGDBLibrary.MapSymbols.Item(FT_PT_STEP_MZ);

            if (styleSymbol != null) objGDBLibrary.MapSymbols.Delete(FT_PT_STEP_MZ);

            styleSymbol = objGDBLibrary.CreateMapSymbol(FT_PT_STEP_MZ, 1);
            byte[] commandArray3 = new byte[44];
            object objects = new object();
            commandArray3[0] = 0;
            commandArray3[1] = 12;
            commandArray3[2] = 121;
            commandArray3[3] = 133;
            commandArray3[4] = 121;
            commandArray3[5] = 133;
            commandArray3[6] = 5;
            commandArray3[7] = POINTCOLOR_STEP_MZ.R;
            commandArray3[8] = POINTCOLOR_STEP_MZ.G;
            commandArray3[9] = POINTCOLOR_STEP_MZ.B;
            commandArray3[10] = 0;
            commandArray3[11] = 6;
            commandArray3[12] = 1;
            commandArray3[13] = 9;
            commandArray3[14] = 0;
            commandArray3[15] = 11;
            commandArray3[16] = 1;
            commandArray3[17] = 13;
            commandArray3[18] = 3;
            commandArray3[19] = Convert.ToByte(127 - SympboSize / 2);
            // With SympboSize 10, 129 - 3 × 1.732 = 123.80 rounds to 124, and 130 + 1 × 1.732 =
            // 131.73 rounds to 132. The six values are therefore 122, 124, 132, 124, 127, 132.
            commandArray3[20] = Convert.ToByte(129 - SympboSize / 3 * Math.Sqrt(3));
            commandArray3[21] = Convert.ToByte(127 + SympboSize / 2);
            commandArray3[22] = Convert.ToByte(129 - SympboSize / 3 * Math.Sqrt(3));
            commandArray3[23] = Convert.ToByte(127);
            commandArray3[24] = Convert.ToByte(130 + SympboSize / 6 * Math.Sqrt(3));
            commandArray3[25] = 2;
            commandArray3[26] = 5;
            commandArray3[27] = Color.Black.R;
            commandArray3[28] = Color.Black.G;
            commandArray3[29] = Color.Black.B;
            commandArray3[30] = 0;
            commandArray3[31] = 2;
            commandArray3[32] = 3;
            commandArray3[33] = 127;
            commandArray3[34] = 127;
            commandArray3[35] = 1;
            commandArray3[36] = 6;
            commandArray3[37] = 4;
            commandArray3[38] = 3;
            commandArray3[39] = 127;
            commandArray3[40] = 127;
            commandArray3[41] = 0;

            styleSymbol.CommandArray = commandArray3;
            objGDBLibrary.MapSymbols.Append(styleSymbol as GDBMapSymbol);
            return styleSymbol;
        }

        /// <summary>
        /// Builds the FT_PT_STEP_MZ symbol from POINTCOLOR_STEP_MZ using the computed run 122, 130,
        /// 132, 130, 127, 122, the same run GetNewPointStepOMSold produces. Like the other instance
        /// step builders, it skips Update and returns the created object.
        /// </summary>
        public IGDBMapSymbol GetNewPointStepMZ(IGDBLibrary objGDBLibrary)
        {

            int SympboSize = 10;
            IGDBMapSymbol styleSymbol = objGDBLibrary.MapSymbols.Item(FT_PT_STEP_MZ);

            if (styleSymbol != null) objGDBLibrary.MapSymbols.Delete(FT_PT_STEP_MZ);

            styleSymbol = objGDBLibrary.CreateMapSymbol(FT_PT_STEP_MZ, 1);
            byte[] commandArray3 = new byte[44];
            object objects = new object();
            commandArray3[0] = 0;
            commandArray3[1] = 12;
            commandArray3[2] = 121;
            commandArray3[3] = 133;
            commandArray3[4] = 121;
            commandArray3[5] = 133;
            commandArray3[6] = 5;
            commandArray3[7] = POINTCOLOR_STEP_MZ.R;
            commandArray3[8] = POINTCOLOR_STEP_MZ.G;
            commandArray3[9] = POINTCOLOR_STEP_MZ.B;
            commandArray3[10] = 0;
            commandArray3[11] = 6;
            commandArray3[12] = 1;
            commandArray3[13] = 9;
            commandArray3[14] = 0;
            commandArray3[15] = 11;
            commandArray3[16] = 1;
            commandArray3[17] = 13;
            commandArray3[18] = 3;
            commandArray3[19] = Convert.ToByte(127 - SympboSize / 2);
            // 128 + 1 × 1.732 = 129.73 rounds to 130. Because of the integer division, these
            // values move only in whole steps of SympboSize / 6; sizes 12 through 17 all give 2.
            commandArray3[20] = Convert.ToByte(128 + SympboSize / 6 * Math.Sqrt(3));
            commandArray3[21] = Convert.ToByte(127 + SympboSize / 2);
            commandArray3[22] = Convert.ToByte(128 + SympboSize / 6 * Math.Sqrt(3));
            commandArray3[23] = Convert.ToByte(127);
            commandArray3[24] = Convert.ToByte(127 - SympboSize / 3 * Math.Sqrt(3));
            commandArray3[25] = 2;
            commandArray3[26] = 5;
            commandArray3[27] = Color.Black.R;
            commandArray3[28] = Color.Black.G;
            commandArray3[29] = Color.Black.B;
            commandArray3[30] = 0;
            commandArray3[31] = 2;
            commandArray3[32] = 3;
            commandArray3[33] = 127;
            commandArray3[34] = 127;
            commandArray3[35] = 1;
            commandArray3[36] = 6;
            commandArray3[37] = 4;
            commandArray3[38] = 3;
            commandArray3[39] = 127;
            commandArray3[40] = 127;
            commandArray3[41] = 0;



            styleSymbol.CommandArray = commandArray3;
            objGDBLibrary.MapSymbols.Append(styleSymbol as GDBMapSymbol);
            return styleSymbol;
        }
        /// <summary>
        /// Builds the FT_PT_STEP_OMS symbol from POINTCOLOR_STEP_OMS with the computed run 122,
        /// 124, 132, 124, 127, 132, the run GetNewPointStepMZold also produces. It shares its
        /// library name with GetNewPointStepOMSold.
        /// </summary>
        public IGDBMapSymbol GetNewPointStepOMS(IGDBLibrary objGDBLibrary)
        {

            int SympboSize = 10;
            IGDBMapSymbol styleSymbol = objGDBLibrary.MapSymbols.Item(FT_PT_STEP_OMS);

            if (styleSymbol != null) objGDBLibrary.MapSymbols.Delete(FT_PT_STEP_OMS);

            styleSymbol = objGDBLibrary.CreateMapSymbol(FT_PT_STEP_OMS, 1);
            byte[] commandArray3 = new byte[44];
            object objects = new object();
            commandArray3[0] = 0;
            commandArray3[1] = 12;
            commandArray3[2] = 121;
            commandArray3[3] = 133;
            commandArray3[4] = 121;
            commandArray3[5] = 133;
            commandArray3[6] = 5;
            commandArray3[7] = POINTCOLOR_STEP_OMS.R;
            commandArray3[8] = POINTCOLOR_STEP_OMS.G;
            commandArray3[9] = POINTCOLOR_STEP_OMS.B;
            commandArray3[10] = 0;
            commandArray3[11] = 6;
            commandArray3[12] = 1;
            commandArray3[13] = 9;
            commandArray3[14] = 0;
            commandArray3[15] = 11;
            commandArray3[16] = 1;
            commandArray3[17] = 13;
            commandArray3[18] = 3;
            commandArray3[19] = Convert.ToByte(127 - SympboSize / 2);
            // This term is the first to leave byte range as SympboSize grows. At SympboSize 225,
            // SympboSize / 3 is 75 and 129 - 75 × 1.732 = -0.9, so Convert.ToByte throws
            // OverflowException; 224 and below stay in range.
            commandArray3[20] = Convert.ToByte(129 - SympboSize / 3 * Math.Sqrt(3));
            commandArray3[21] = Convert.ToByte(127 + SympboSize / 2);
            commandArray3[22] = Convert.ToByte(129 - SympboSize / 3 * Math.Sqrt(3));
            commandArray3[23] = Convert.ToByte(127);
            commandArray3[24] = Convert.ToByte(130 + SympboSize / 6 * Math.Sqrt(3));
            commandArray3[25] = 2;
            commandArray3[26] = 5;
            commandArray3[27] = Color.Black.R;
            commandArray3[28] = Color.Black.G;
            commandArray3[29] = Color.Black.B;
            commandArray3[30] = 0;
            commandArray3[31] = 2;
            commandArray3[32] = 3;
            commandArray3[33] = 127;
            commandArray3[34] = 127;
            commandArray3[35] = 1;
            commandArray3[36] = 6;
            commandArray3[37] = 4;
            commandArray3[38] = 3;
            commandArray3[39] = 127;
            commandArray3[40] = 127;
            commandArray3[41] = 0;



            styleSymbol.CommandArray = commandArray3;
            objGDBLibrary.MapSymbols.Append(styleSymbol as GDBMapSymbol);
            return styleSymbol;
        }
        /// <summary>
        /// точка геодезическая gps
        /// </summary>
        /// <param name="objGDBLibrary"></param>
        /// <returns></returns>
        public IGDBMapSymbol GetNewPointStepGPS(IGDBLibrary objGDBLibrary)
        {
            // Builds the FT_PT_STEP_GPS symbol in a 59-byte array written end to end. It holds the
            // common header in POINTCOLOR_STEP_GPS, a white block at 15-19, fixed values at 20-36,
            // the value of fontcode3 at index 41 and the shared closing run from index 42. It
            // skips Update and returns the created object.
            int fontcode3 = 3;

            IGDBMapSymbol styleSymbol = objGDBLibrary.MapSymbols.Item(FT_PT_STEP_GPS);

            if (styleSymbol != null) objGDBLibrary.MapSymbols.Delete(FT_PT_STEP_GPS);

            styleSymbol = objGDBLibrary.CreateMapSymbol(FT_PT_STEP_GPS, 1);
            byte[] commandArray3 = new byte[59];
            object objects = new object();
            commandArray3[0] = 0;
            commandArray3[1] = 12;
            commandArray3[2] = 121;
            commandArray3[3] = 133;
            commandArray3[4] = 121;
            commandArray3[5] = 133;
            commandArray3[6] = 5;
            commandArray3[7] = POINTCOLOR_STEP_GPS.R;
            commandArray3[8] = POINTCOLOR_STEP_GPS.G;
            commandArray3[9] = POINTCOLOR_STEP_GPS.B;
            commandArray3[10] = 0;
            commandArray3[11] = 6;
            commandArray3[12] = 1;
            commandArray3[13] = 9;
            commandArray3[14] = 0;
            // Indices 16-18 carry Color.White's 255, 255, 255 unconditionally; this builder has no
            // fill branch.
            commandArray3[15] = 10;
            commandArray3[16] = Color.White.R;
            commandArray3[17] = Color.White.G;
            commandArray3[18] = Color.White.B;
            commandArray3[19] = 0;
            // These seventeen bytes use only 121, 127 and 133, the same values as the header's
            // indices 2-5; no size variable feeds them, so reshaping means editing the literals.
            commandArray3[20] = 2;
            commandArray3[21] = 3;
            commandArray3[22] = 133;
            commandArray3[23] = 127;
            commandArray3[24] = 1;
            commandArray3[25] = 3;
            commandArray3[26] = 121;
            commandArray3[27] = 127;
            commandArray3[28] = 2;
            commandArray3[29] = 3;
            commandArray3[30] = 127;
            commandArray3[31] = 133;
            commandArray3[32] = 1;
            commandArray3[33] = 3;
            commandArray3[34] = 127;
            commandArray3[35] = 121;
            commandArray3[36] = 2;
            commandArray3[37] = 1;
            commandArray3[38] = 12;
            commandArray3[39] = 127;
            commandArray3[40] = 127;
            // fontcode3 is 3, so index 41 is 3. In an unchecked context this cast wraps values
            // outside 0-255 instead of throwing as Convert.ToByte does.
            commandArray3[41] = (byte)fontcode3;
            commandArray3[42] = 2;
            commandArray3[43] = 5;
            commandArray3[44] = Color.Black.R;
            commandArray3[45] = Color.Black.G;
            commandArray3[46] = Color.Black.B;
            commandArray3[47] = 0;
            commandArray3[48] = 2;
            commandArray3[49] = 3;
            commandArray3[50] = 127;
            commandArray3[51] = 127;
            commandArray3[52] = 1;
            commandArray3[53] = 6;
            commandArray3[54] = 4;
            commandArray3[55] = 3;
            commandArray3[56] = 127;
            commandArray3[57] = 127;
            commandArray3[58] = 0;
            styleSymbol.CommandArray = commandArray3;
            objGDBLibrary.MapSymbols.Append(styleSymbol as GDBMapSymbol);
            return styleSymbol;
        }

        /// <summary>
        /// пункт съемочного обоснования
        /// </summary>
        /// <param name="objGDBLibrary"></param>
        /// <returns></returns>
        public IGDBMapSymbol GetNewPointStepSO(IGDBLibrary objGDBLibrary)
        {

            // Builds the FT_PT_STEP_SO symbol: the common header in POINTCOLOR_STEP_SO, a 4 at
            // index 18, eight values computed from SympboSize 10, and the shared closing run from
            // 27, which fills all 44 bytes. It skips Update and returns the created object.
            int SympboSize = 10;
            IGDBMapSymbol styleSymbol = objGDBLibrary.MapSymbols.Item(FT_PT_STEP_SO);

            if (styleSymbol != null) objGDBLibrary.MapSymbols.Delete(FT_PT_STEP_SO);

            styleSymbol = objGDBLibrary.CreateMapSymbol(FT_PT_STEP_SO, 1);
            byte[] commandArray3 = new byte[44];
            object objects = new object();
            commandArray3[0] = 0;
            commandArray3[1] = 12;
            commandArray3[2] = 121;
            commandArray3[3] = 133;
            commandArray3[4] = 121;
            commandArray3[5] = 133;
            commandArray3[6] = 5;
            commandArray3[7] = POINTCOLOR_STEP_SO.R;
            commandArray3[8] = POINTCOLOR_STEP_SO.G;
            commandArray3[9] = POINTCOLOR_STEP_SO.B;
            commandArray3[10] = 0;
            commandArray3[11] = 6;
            commandArray3[12] = 1;
            commandArray3[13] = 9;
            commandArray3[14] = 0;
            commandArray3[15] = 11;
            commandArray3[16] = 1;
            commandArray3[17] = 13;
            commandArray3[18] = 4;
            // 10 / 2 = 5, so the eight values are 122, 132, 132, 132, 132, 122, 122, 122, the same
            // pattern GetNewPointZU computes around 127 from its size of 20.
            commandArray3[19] = Convert.ToByte(127 - SympboSize / 2);
            commandArray3[20] = Convert.ToByte(127 + SympboSize / 2);
            commandArray3[21] = Convert.ToByte(127 + SympboSize / 2);
            commandArray3[22] = Convert.ToByte(127 + SympboSize / 2);
            commandArray3[23] = Convert.ToByte(127 + SympboSize / 2);
            commandArray3[24] = Convert.ToByte(127 - SympboSize / 2);
            commandArray3[25] = Convert.ToByte(127 - SympboSize / 2);
            commandArray3[26] = Convert.ToByte(127 - SympboSize / 2);
            commandArray3[27] = 2;
            commandArray3[28] = 5;
            commandArray3[29] = Color.Black.R;
            commandArray3[30] = Color.Black.G;
            commandArray3[31] = Color.Black.B;
            commandArray3[32] = 0;
            commandArray3[33] = 2;
            commandArray3[34] = 3;
            commandArray3[35] = 127;
            commandArray3[36] = 127;
            commandArray3[37] = 1;
            commandArray3[38] = 6;
            commandArray3[39] = 4;
            commandArray3[40] = 3;
            commandArray3[41] = 127;
            commandArray3[42] = 127;
            commandArray3[43] = 0;

            styleSymbol.CommandArray = commandArray3;
            objGDBLibrary.MapSymbols.Append(styleSymbol as GDBMapSymbol);
            return styleSymbol;
        }


        /// <summary>
        /// точка стояния
        /// </summary>
        /// <param name="objGDBLibrary"></param>
        /// <returns></returns>
        public IGDBMapSymbol GetNewPointStepTS(IGDBLibrary objGDBLibrary)
        {
            // Writes the same bytes GetNewPointStyle would for POINTCOLOR_STEP_TS and
            // POINTFILL_STEP_TS, under FT_PT_STEP_TS, but in a 44-byte array. It skips Update and
            // the re-read and returns the object it created.
            IGDBMapSymbol styleSymbol = objGDBLibrary.MapSymbols.Item(FT_PT_STEP_TS);

            if (styleSymbol != null) objGDBLibrary.MapSymbols.Delete(FT_PT_STEP_TS);

            styleSymbol = objGDBLibrary.CreateMapSymbol(FT_PT_STEP_TS, 1);
            byte[] commandArray3 = new byte[44];
            object objects = new object();
            commandArray3[0] = 0;
            commandArray3[1] = 12;
            commandArray3[2] = 121;
            commandArray3[3] = 133;
            commandArray3[4] = 121;
            commandArray3[5] = 133;
            commandArray3[6] = 5;
            commandArray3[7] = POINTCOLOR_STEP_TS.R;
            commandArray3[8] = POINTCOLOR_STEP_TS.G;
            commandArray3[9] = POINTCOLOR_STEP_TS.B;
            commandArray3[10] = 0;
            commandArray3[11] = 6;
            commandArray3[12] = 1;
            commandArray3[13] = 9;
            commandArray3[14] = 0;
            // POINTFILL_STEP_TS defaults to false, so by default indices 16-18 are 255, 255, 255,
            // and only indices 7-9 carry the red.
            if (!POINTFILL_STEP_TS)
            {
                commandArray3[15] = 10;
                commandArray3[16] = Color.White.R;
                commandArray3[17] = Color.White.G;
                commandArray3[18] = Color.White.B;
                commandArray3[19] = 0;
                commandArray3[20] = 1;
                commandArray3[21] = 12;
                commandArray3[22] = 127;
                commandArray3[23] = 127;
                commandArray3[24] = 6;
                commandArray3[25] = 2;
                commandArray3[26] = 0;
            }
            else
            {
                commandArray3[15] = 10;
                commandArray3[16] = POINTCOLOR_STEP_TS.R;
                commandArray3[17] = POINTCOLOR_STEP_TS.G;
                commandArray3[18] = POINTCOLOR_STEP_TS.B;
                commandArray3[19] = 0;
                commandArray3[20] = 1;
                commandArray3[21] = 12;
                commandArray3[22] = 127;
                commandArray3[23] = 127;
                commandArray3[24] = 6;
                commandArray3[25] = 2;
                commandArray3[26] = 0;

            }

            styleSymbol.CommandArray = commandArray3;
            objGDBLibrary.MapSymbols.Append(styleSymbol as GDBMapSymbol);
            return styleSymbol;

        }



        /// <summary>
        /// ход обычный
        /// </summary>
        /// <param name="objGDBLibrary"></param>
        /// <returns></returns>

        public IGDBLineStyle GetNewLineStepOne(IGDBLibrary objGDBLibrary)
        {
            // Registers the single step line under FT_STEP_LINE_ONE in LINECOLOR_STEP_ONE. Its
            // bytes equal what GetNewLineStyle writes for that name and colour with simple true,
            // including 137 at index 15. With the blue default the array starts 127,127,5,0,0,255.
            // It sets LinkWidth, appends, updates and returns the re-read entry.
            IGDBLineStyle styleLine = objGDBLibrary.LineStyles.Item(FT_STEP_LINE_ONE);

            if (styleLine != null) objGDBLibrary.LineStyles.Delete(FT_STEP_LINE_ONE);

            styleLine = objGDBLibrary.CreateLineStyle(FT_STEP_LINE_ONE);

            byte[] commandArray3 = new byte[22];
            commandArray3[0] = 127;
            commandArray3[1] = 127;
            commandArray3[2] = 5;
            commandArray3[3] = LINECOLOR_STEP_ONE.R;
            commandArray3[4] = LINECOLOR_STEP_ONE.G;
            commandArray3[5] = LINECOLOR_STEP_ONE.B;
            commandArray3[6] = 0;
            commandArray3[7] = 2;
            commandArray3[8] = 3;
            commandArray3[9] = 127;
            commandArray3[10] = 127;
            commandArray3[11] = 1;
            commandArray3[12] = 6;
            commandArray3[13] = 1;
            commandArray3[14] = 3;
            commandArray3[15] = 137;
            commandArray3[16] = 127;
            styleLine.CommandArray = commandArray3;
            styleLine.LinkWidth = 10;
            objGDBLibrary.LineStyles.Append(styleLine as GDBLineStyle);
            styleLine.Update();
            styleLine = objGDBLibrary.LineStyles.Item(FT_STEP_LINE_ONE);
            return styleLine;
        }
        /// <summary>
        /// двойной
        /// </summary>
        /// <param name="objGDBLibrary"></param>
        /// <returns></returns>
        public IGDBLineStyle GetNewLineStepTwo(IGDBLibrary objGDBLibrary)
        {

            // Registers the double step line under FT_STEP_LINE_TWO. The 28-byte array is written
            // in full: the usual seven-byte opening, two ten-byte blocks shaped like
            // GetNewLineStepOne's block at 7-16, and a final 0 at index 27.
            IGDBLineStyle styleLine = objGDBLibrary.LineStyles.Item(FT_STEP_LINE_TWO);

            if (styleLine != null) objGDBLibrary.LineStyles.Delete(FT_STEP_LINE_TWO);

            styleLine = objGDBLibrary.CreateLineStyle(FT_STEP_LINE_TWO);


            byte[] commandArray2 = new byte[28];
            commandArray2[0] = 127;
            commandArray2[1] = 127;
            commandArray2[2] = 5;
            commandArray2[3] = LINECOLOR_STEP_TWO.R;
            commandArray2[4] = LINECOLOR_STEP_TWO.G;
            commandArray2[5] = LINECOLOR_STEP_TWO.B;
            commandArray2[6] = 0;
            
            //одна линия
            commandArray2[7] = 2;
            // Compared with the single line's block, this one has 129 instead of 127 at indices 10
            // and 16, and 2 instead of 1 at index 13.
            commandArray2[8] = 3;
            commandArray2[9] = 127;
            commandArray2[10] = 129;
            commandArray2[11] = 1;
            commandArray2[12] = 6;
            commandArray2[13] = 2;
            commandArray2[14] = 3;
            commandArray2[15] = 137;
            commandArray2[16] = 129;
            
            //2 линия
            commandArray2[17] = 2;
            // The second block has 126 at indices 20 and 26, where the single line has 127; index
            // 23 is 1, as in the single line.
            commandArray2[18] = 3;
            commandArray2[19] = 127;
            commandArray2[20] = 126;
            commandArray2[21] = 1;
            commandArray2[22] = 6;
            commandArray2[23] = 1;
            commandArray2[24] = 3;
            commandArray2[25] = 137;
            commandArray2[26] = 126;
            // This closing 0 is written explicitly. In the single-line builders, the bytes after
            // the last block are zero only because new byte[] starts zeroed.
            commandArray2[27] = 0;
            styleLine.CommandArray = commandArray2;
            styleLine.LinkWidth = 10;
            objGDBLibrary.LineStyles.Append(styleLine as GDBLineStyle);
            styleLine.Update();
            styleLine = objGDBLibrary.LineStyles.Item(FT_STEP_LINE_TWO);

            return styleLine;
        }
      

        /// <summary>
        /// Packs a Color into one int as blue × 65536 + green × 256 + red, so red sits in the
        /// lowest byte and alpha is dropped. Color.Red (255, 0, 0) gives 255, and Color.Blue (0, 0,
        /// 255) gives 16711680. The largest possible result is 16777215, well inside int range.
        /// </summary>
        public static int GetOLColor(Color color)
        {
            // The starting value of 1 is always replaced by the packed value before the return.
            int OLcolor = 1;
            int R1 = color.R;
            int G1 = color.G;
            int B1 = color.B;



            // Worked example: a colour with R 18, G 52, B 86 gives 86 × 65536 + 52 × 256 + 18 =
            // 5636096 + 13312 + 18 = 5649426.
            OLcolor = B1 * 256 * 256 + G1 * 256 + R1;
            return OLcolor;
        }



    }
}
