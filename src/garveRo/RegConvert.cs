/*
 * Converts between the program's region lists (actListRegion holding actObjRegion, each with
 * actObjContur point lists) and MapInfo MIF/MID, ESRI shapefiles, DXF and delimited text. Each
 * format has a private reader or writer that does the parsing or formatting. The public
 * Import/Export methods show a file dialog, may ask whether imported points are all new, and call
 * that worker. Readers collect named point records apart from contours, then either name contour
 * vertices at the same coordinates or, if no contour was read, turn the points into one contour.
 * Numbers are written with an invariant dot and text in code page 1251.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using allCommonTypeObmen;
using kiCommonType;

namespace garveRo
{
    /// <summary>
    /// Обмен контурами и точками с внешними форматами: MapInfo MIF/MID (и слои TAB через замену
    /// MITAB), ESRI SHP, DXF, CSV/TXT. Координаты пишутся как есть (X, Y участка); ReplaceXY и
    /// ChangeXY меняют их местами. Имя региона - поле KN, его ID - поле ID.
    /// </summary>
    public class RegConvert
    {
        /// <summary>
        /// Invariant culture keeps a dot as the decimal separator whatever the user's regional
        /// settings are.
        /// </summary>
        private static readonly CultureInfo inv = CultureInfo.InvariantCulture;
        private static Encoding Win1251 { get { return Encoding.GetEncoding(1251); } }

        #region Общие
        /// <summary>
        /// Обход a→b→c по часовой стрелке в геодезической системе (X - север, Y - восток).
        /// </summary>
        public static bool RoundClock(double bx, double by, double ax, double ay, double cx, double cy)
        {
            // This is the sign of the cross product of (b - a) and (c - a); note that b comes
            // first in the parameters. With X north and Y east, take a = (0,0), b = (1,0) and c =
            // (0,1): 1*1 - 0*0 = 1 > 0, so the result is true. Collinear points give 0 and false.
            return (bx - ax) * (cy - ay) - (by - ay) * (cx - ax) > 0;
        }

        /// <summary>
        /// Writes at least two and at most four decimals with a dot: 12.5 gives 12.50 and 1.23456
        /// gives 1.2346.
        /// </summary>
        private static string Num(double v) { return v.ToString("0.00##", inv); }

        private static double ParseDouble(string s)
        {
            // Commas are turned into dots, so " 12,5 " parses as 12.5. Text that is not a number
            // throws here, unlike the TryParse checks in ReadCSV.
            return double.Parse(s.Trim().Replace(',', '.'), NumberStyles.Float, inv);
        }

        /// <summary>
        /// Returns null when the user cancels. Every caller treats null as nothing to do, and the
        /// importers then return an empty actListRegion.
        /// </summary>
        private static string OpenFile(string filter)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = filter;
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : null;
            }
        }

        private static string SaveFile(string filter)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = filter;
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : null;
            }
        }

        // совпадающие с существующими точки не искать
        private static bool AskOnlyThis(bool ask)
        {
            // Asks only when ask is true, and returns true only on Yes. A declined or closed box
            // means matching points are still searched.
            return ask && MessageBox.Show("Считать все импортируемые точки новыми (не искать совпадающие точки)?", "Импорт",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        // контур без замыкающей точки
        private static void DropClosing(actObjContur c)
        {
            // Removes the last vertex when it repeats the first, keeping X and Y in step: 5
            // vertices with the first equal to the fifth leave 4. A single vertex is never
            // touched, and Num is trimmed only when it holds one entry per vertex.
            int n = c.X.Count;
            if (n > 1 && c.X[0] == c.X[n - 1] && c.Y[0] == c.Y[n - 1])
            {
                c.X.RemoveAt(n - 1);
                c.Y.RemoveAt(n - 1);
                if (c.Num.Count == n) c.Num.RemoveAt(n - 1);
            }
        }

        private static void AddPoint(actObjContur c, double x, double y, string num, bool swap)
        {
            // With swap, the file's first coordinate is stored as Y and the second as X. Num,
            // Angle and Distance each get an entry per point so all lists keep the same length; a
            // null number is stored as empty text.
            c.X.Add(swap ? y : x);
            c.Y.Add(swap ? x : y);
            c.Num.Add(num ?? string.Empty);
            c.Angle.Add(0);
            c.Distance.Add(0);
        }

        // имена точек по совпадению координат
        private static void SetPointNames(actListRegion reg, List<double[]> pts, List<string> names)
        {
            // Every vertex in every region that lies within 0.005 of a named point on both axes
            // takes that name, even an empty one. One point can therefore name vertices of several
            // contours, and when two points match the same vertex the later one wins. The cost is
            // points times vertices.
            for (int k = 0; k < pts.Count; k++)
                foreach (actObjRegion r in reg.objRegion)
                    foreach (actObjContur c in r.objContur)
                        for (int i = 0; i < c.CountPoint; i++)
                            if (Math.Abs(c.X[i] - pts[k][0]) < 0.005 && Math.Abs(c.Y[i] - pts[k][1]) < 0.005) c.Num[i] = names[k];
        }

        // точки без контуров - один контур из точек в порядке файла
        private static void AddLoosePoints(actListRegion reg, List<double[]> pts, List<string> names)
        {
            // Runs only when the file gave no contour at all but did give points. A file of bare
            // points then still imports as one contour with an empty name and ID -1; otherwise the
            // points only serve as names.
            if (reg.CountRegion > 0 || pts.Count == 0) return;
            actObjRegion r = new actObjRegion(string.Empty, -1);
            actObjContur c = new actObjContur();
            for (int k = 0; k < pts.Count; k++) AddPoint(c, pts[k][0], pts[k][1], names[k], false);
            r.objContur.Add(c);
            reg.objRegion.Add(r);
        }
        #endregion

        #region MIF/MID
        /// <summary>
        /// Запись регионов в MIF/MID: контуры региона - один объект Region (или Pline для линий),
        /// с точками points - еще объекты Point с номером точки в поле KN.
        /// </summary>
        private static void WriteMIF(actListRegion reg, string fileName, bool swap, bool points)
        {
            // First pass: finds the bounding box of the coordinates as they will be written, that
            // is, after any swap.
            double minx = double.MaxValue, miny = double.MaxValue, maxx = double.MinValue, maxy = double.MinValue;
            foreach (actObjRegion r in reg.objRegion)
                foreach (actObjContur c in r.objContur)
                    for (int i = 0; i < c.CountPoint; i++)
                    {
                        double x = swap ? c.Y[i] : c.X[i], y = swap ? c.X[i] : c.Y[i];
                        minx = Math.Min(minx, x); maxx = Math.Max(maxx, x); miny = Math.Min(miny, y); maxy = Math.Max(maxy, y);
                    }
            // With no points at all, min stays above max, so a dummy 0..1 box keeps the Bounds
            // line valid.
            if (minx > maxx) { minx = miny = 0; maxx = maxy = 1; }
            // Each side is padded by the span, or by at least 1000. Points spanning 0..200 in X
            // give Bounds from -1000 to 1200.
            double dx = Math.Max(maxx - minx, 1000), dy = Math.Max(maxy - miny, 1000);
            StringBuilder mif = new StringBuilder(), mid = new StringBuilder();
            mif.AppendLine("Version 300");
            mif.AppendLine("Charset \"WindowsCyrillic\"");
            mif.AppendLine("Delimiter \",\"");
            mif.AppendLine("CoordSys NonEarth Units \"m\" Bounds (" + Num(minx - dx) + ", " + Num(miny - dy) + ") (" + Num(maxx + dx) + ", " + Num(maxy + dy) + ")");
            // These two columns fix the MID layout: every MID line holds the quoted KN text, then
            // the integer ID, in that order.
            mif.AppendLine("Columns 2");
            mif.AppendLine("  KN Char(254)");
            mif.AppendLine("  ID Integer");
            mif.AppendLine("Data");
            mif.AppendLine();
            foreach (actObjRegion r in reg.objRegion)
            {
                // Empty contours are dropped. A region with none writes neither a MIF object nor a
                // MID row, which keeps the two files row-aligned.
                List<actObjContur> conts = r.objContur.Where(c => c.CountPoint > 0).ToList();
                if (conts.Count == 0) continue;
                bool line = r.prLine || conts.Any(c => c.isLine);
                // A single line contour turns the whole region into a Pline. A one-part Pline puts
                // its vertex count on the keyword line. Region and Pline Multiple put the part
                // count there and each part's own count on a separate line, which is why that line
                // is skipped below for one-part Plines.
                mif.AppendLine(line ? (conts.Count == 1 ? "Pline " + conts[0].CountPoint : "Pline Multiple " + conts.Count) : "Region " + conts.Count);
                foreach (actObjContur c in conts)
                {
                    // An open polygon ring gets its first point repeated at the end, so a 4-point
                    // square is written with count 5.
                    bool close = !line && (c.X[0] != c.X[c.CountPoint - 1] || c.Y[0] != c.Y[c.CountPoint - 1]);
                    if (!line || conts.Count > 1) mif.AppendLine("  " + (c.CountPoint + (close ? 1 : 0)));
                    for (int i = 0; i < c.CountPoint; i++)
                        mif.AppendLine(swap ? Num(c.Y[i]) + " " + Num(c.X[i]) : Num(c.X[i]) + " " + Num(c.Y[i]));
                    if (close) mif.AppendLine(swap ? Num(c.Y[0]) + " " + Num(c.X[0]) : Num(c.X[0]) + " " + Num(c.Y[0]));
                }
                // ReadMIF skips these style clauses because Pen and Brush are not among its object
                // keywords.
                mif.AppendLine("    Pen (1,2,0)");
                if (!line) mif.AppendLine("    Brush (1,0,16777215)");
                // The region's MID row holds the name in quotes, with inner quotes doubled, then
                // the ID.
                mid.AppendLine("\"" + (r.Name ?? string.Empty).Replace("\"", "\"\"") + "\"," + r.ID.ToString(inv));
                // With points, each vertex also becomes a Point object whose KN is the vertex
                // number and whose ID is the region's. Each Point adds its own MID row after the
                // region's row, in the same order as the MIF.
                if (!points) continue;
                foreach (actObjContur c in conts)
                    for (int i = 0; i < c.CountPoint; i++)
                    {
                        mif.AppendLine("Point " + (swap ? Num(c.Y[i]) + " " + Num(c.X[i]) : Num(c.X[i]) + " " + Num(c.Y[i])));
                        mif.AppendLine("    Symbol (34,0,6)");
                        mid.AppendLine("\"" + (c.Num.Count > i ? c.Num[i] : string.Empty).Replace("\"", "\"\"") + "\"," + r.ID.ToString(inv));
                    }
            }
            // Both files use code page 1251, which matches the WindowsCyrillic charset declared in
            // the header. The MID path is the MIF path with its extension changed.
            File.WriteAllText(fileName, mif.ToString(), Win1251);
            File.WriteAllText(Path.ChangeExtension(fileName, ".mid"), mid.ToString(), Win1251);
        }

        /// <summary>
        /// Splits a MID line on delim while honouring quotes. A delimiter inside quotes is kept, a
        /// doubled quote inside quotes becomes one quote, and the enclosing quotes are dropped.
        /// With a comma, "A ""B""",5 gives the fields A "B" and 5. An empty line still gives one
        /// empty field.
        /// </summary>
        private static List<string> SplitMID(string line, char delim)
        {
            List<string> res = new List<string>();
            StringBuilder cur = new StringBuilder();
            bool q = false;
            for (int i = 0; i < line.Length; i++)
            {
                char ch = line[i];
                if (q)
                {
                    if (ch == '"' && i + 1 < line.Length && line[i + 1] == '"') { cur.Append('"'); i++; }
                    else if (ch == '"') q = false;
                    else cur.Append(ch);
                }
                else if (ch == '"') q = true;
                else if (ch == delim) { res.Add(cur.ToString()); cur.Clear(); }
                else cur.Append(ch);
            }
            res.Add(cur.ToString());
            return res;
        }

        /// <summary>
        /// Чтение MIF/MID: Region и Pline - регионы (контур на каждое кольцо или часть, Pline -
        /// prLine), Point - номера точек контуров по совпадению координат. Первое поле MID - имя
        /// региона, второе - DopName.
        /// </summary>
        private static actListRegion ReadMIF(string fileName, bool swap, bool names)
        {
            actListRegion reg = new actListRegion();
            string[] lines = File.ReadAllLines(fileName, Win1251);
            string midFile = Path.ChangeExtension(fileName, ".mid");
            // Tries the lower-case .mid name first, then the upper-case one. With no MID file
            // every object gets an empty name and ID -1.
            if (!File.Exists(midFile)) midFile = Path.ChangeExtension(fileName, ".MID");
            string[] mid = File.Exists(midFile) ? File.ReadAllLines(midFile, Win1251) : new string[0];
            // Tab is the default delimiter. A Delimiter header line overrides it with the
            // character after its first quote.
            char delim = '\t';
            int n = 0;
            for (; n < lines.Length; n++)
            {
                string l = lines[n].Trim();
                if (l.StartsWith("Delimiter", StringComparison.OrdinalIgnoreCase)) { int a = l.IndexOf('"'); if (a >= 0 && a + 1 < l.Length) delim = l[a + 1]; }
                // Header lines up to Data are only scanned for the delimiter, and n is left on the
                // first line after Data.
                if (l.Equals("Data", StringComparison.OrdinalIgnoreCase)) { n++; break; }
            }
            List<string> tokens = new List<string>();
            // Everything after Data becomes one flat token stream, so an object may span any
            // number of lines. t walks the stream and next() reads one coordinate.
            for (; n < lines.Length; n++) tokens.AddRange(lines[n].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
            List<double[]> pts = new List<double[]>();
            List<string> ptNames = new List<string>();
            int t = 0, row = 0;
            Func<double> next = () => ParseDouble(tokens[t++]);
            while (t < tokens.Count)
            {
                string kw = tokens[t++].ToLowerInvariant();
                // Tokens that are not object keywords, such as style clauses and the coordinates
                // of unread objects, are passed over one at a time until the next keyword.
                if (kw != "region" && kw != "pline" && kw != "point" && kw != "line" && kw != "none" && kw != "text"
                    && kw != "arc" && kw != "ellipse" && kw != "rect" && kw != "roundrect" && kw != "multipoint") continue;
                // Every object keyword consumes one MID row, even for objects that are not read
                // such as Text or Arc. This keeps later rows matched to their objects.
                List<string> fields = row < mid.Length ? SplitMID(mid[row], delim) : new List<string>();
                row++;
                string name = fields.Count > 0 ? fields[0] : string.Empty;
                long id = -1;
                string dop = string.Empty;
                // The second field becomes the ID when it is an integer; otherwise the ID stays -1
                // and the text is passed on as dop. A row "Lot 1",12 gives name Lot 1 and ID 12.
                if (fields.Count > 1 && !long.TryParse(fields[1].Trim(), NumberStyles.Integer, inv, out id)) { id = -1; dop = fields[1]; }
                actObjRegion r = new actObjRegion(name, dop, id);
                if (kw == "region")
                {
                    // A Region gives a part count, then for each ring a point count and its
                    // coordinate pairs. Each ring's closing repeat is removed.
                    int parts = int.Parse(tokens[t++], inv);
                    for (int p = 0; p < parts; p++)
                    {
                        actObjContur c = new actObjContur();
                        int cnt = int.Parse(tokens[t++], inv);
                        for (int i = 0; i < cnt; i++) { double x = next(), y = next(); AddPoint(c, x, y, null, swap); }
                        DropClosing(c);
                        r.objContur.Add(c);
                    }
                    reg.objRegion.Add(r);
                }
                else if (kw == "pline")
                {
                    int parts = 1, cnt = -1;
                    // Pline Multiple n reads a count for each section. A plain Pline gives its
                    // single section's count right here, and cnt >= 0 marks that case below.
                    if (tokens[t].Equals("multiple", StringComparison.OrdinalIgnoreCase)) { t++; parts = int.Parse(tokens[t++], inv); }
                    else cnt = int.Parse(tokens[t++], inv);
                    for (int p = 0; p < parts; p++)
                    {
                        actObjContur c = new actObjContur();
                        c.isLine = true;
                        int k = cnt >= 0 ? cnt : int.Parse(tokens[t++], inv);
                        for (int i = 0; i < k; i++) { double x = next(), y = next(); AddPoint(c, x, y, null, swap); }
                        r.objContur.Add(c);
                    }
                    r.prLine = true;
                    reg.objRegion.Add(r);
                }
                else if (kw == "line")
                {
                    actObjContur c = new actObjContur();
                    c.isLine = true;
                    for (int i = 0; i < 2; i++) { double x = next(), y = next(); AddPoint(c, x, y, null, swap); }
                    r.objContur.Add(c);
                    r.prLine = true;
                    reg.objRegion.Add(r);
                }
                else if (kw == "point")
                {
                    // Point objects are not contours. Their coordinates and MID names are kept for
                    // naming vertices afterwards.
                    double x = next(), y = next();
                    pts.Add(swap ? new[] { y, x } : new[] { x, y });
                    ptNames.Add(name);
                }
            }
            // With names false, vertex naming is skipped and loose points get empty numbers
            // instead of the MID names.
            if (names) SetPointNames(reg, pts, ptNames);
            AddLoosePoints(reg, pts, names ? ptNames : pts.Select(p => string.Empty).ToList());
            return reg;
        }

        public static void ExportToMIF(actListRegion reg, string fileName)
        {
            ExportToMIF(reg, fileName, false);
        }

        public static void ExportToMIF(actListRegion reg, string fileName, bool ReplaceXY)
        {
            WriteMIF(reg, fileName, ReplaceXY, false);
        }

        // экспорт контуров и точек с номерами
        public static void ExportPointToMIF(actListRegion reg)
        {
            string file = SaveFile("MapInfo MIF (*.mif)|*.mif");
            if (file != null) WriteMIF(reg, file, false, true);
        }

        // экспорт контуров ЕЗП (входящих участков) - по региону на участок
        public static void ExportEZPPointToMIF(actListRegion reg)
        {
            string file = SaveFile("MapInfo MIF (*.mif)|*.mif");
            // Same as ExportPointToMIF but without Point objects, so each region becomes one
            // object with one MID row.
            if (file != null) WriteMIF(reg, file, false, false);
        }

        public static actListRegion ImportPointFromMIF(bool ask, out bool onlyThis)
        {
            onlyThis = false;
            string file = OpenFile("MapInfo MIF (*.mif)|*.mif");
            if (file == null) return new actListRegion();
            // The question is asked only after a file was chosen, so cancelling leaves onlyThis
            // false without a prompt.
            onlyThis = AskOnlyThis(ask);
            return ReadMIF(file, false, true);
        }

        /// <summary>
        /// ChangeXY - поменять X и Y, ReNameXY - не брать номера точек из файла.
        /// </summary>
        public static actListRegion ImportPointFromMIF(string fileName, bool ChangeXY, bool ReNameXY)
        {
            return ReadMIF(fileName, ChangeXY, !ReNameXY);
        }

        public static actListRegion ImportPointFromMIFStatic(string fileName)
        {
            return ReadMIF(fileName, false, true);
        }

        // ход промеров из MIF: вершины первой линии или контура
        public static actListRegion ImportMeasureFromMIF()
        {
            string file = OpenFile("MapInfo MIF (*.mif)|*.mif");
            return file == null ? new actListRegion() : ReadMIF(file, false, false);
        }
        #endregion

        #region TAB
        // объекты MIF добавляются в слой TAB (слой создается, если его нет)
        public static void AddObjectToTab(string tabFile, string mifFile)
        {
            AddObjectToTab(tabFile, mifFile, false);
        }

        public static void AddObjectToTab(string tabFile, string mifFile, bool message)
        {
            // The count from MapInfo.Layer.Append is shown only when message is true.
            int n = MapInfo.Layer.Append(tabFile, mifFile);
            if (message) MessageBox.Show("Добавлено объектов: " + n.ToString());
        }

        // объекты MIF заменяют в слое TAB объекты с теми же именами
        public static void ImportObjectToTab(string tabFile, string mifFile)
        {
            // The MIF is parsed here only to collect its object names. Entries with those KN
            // values are erased from an existing layer before the whole MIF is appended.
            actListRegion reg = ReadMIF(mifFile, false, false);
            if (File.Exists(tabFile)) MapInfo.Layer.Erase(tabFile, "KN", reg.objRegion.Select(r => r.Name).ToList());
            MapInfo.Layer.Append(tabFile, mifFile);
        }

        public static void EraseObjectToTab(string tabFile, string name)
        {
            // A missing layer is left alone. Objects are matched on the KN field.
            if (File.Exists(tabFile)) MapInfo.Layer.Erase(tabFile, "KN", new[] { name });
        }

        public static void EraseObjectToTab(string tabFile, ALLObjectInfoItem[] objs)
        {
            EraseObjectToTab(tabFile, objs, false, false);
        }

        public static void EraseObjectToTab(string tabFile, ALLObjectInfoItem[] objs, bool ask)
        {
            EraseObjectToTab(tabFile, objs, ask, false);
        }

        /// <summary>
        /// Удаляет из слоя объекты с кадастровыми номерами участков; ask - спросить подтверждение,
        /// report - сообщить, сколько удалено.
        /// </summary>
        public static void EraseObjectToTab(string tabFile, ALLObjectInfoItem[] objs, bool ask, bool report)
        {
            // Nothing happens for a missing layer or a null array. An empty array still reaches
            // Erase, and the confirmation shows the array length rather than the number actually
            // found.
            if (!File.Exists(tabFile) || objs == null) return;
            if (ask && MessageBox.Show("Удалить из слоя объекты (" + objs.Length + ")?", "Слой", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            int n = MapInfo.Layer.Erase(tabFile, "KN", objs.Select(o => o.zuVellenixlNumber).ToList());
            if (report) MessageBox.Show("Удалено объектов: " + n.ToString());
        }
        #endregion

        #region CSV/TXT
        private static char Delimiter(string line)
        {
            // The first of ';', tab and ',' found in the line wins, with space as the fallback. In
            // 1;100,5;200,3 the semicolon is found first, so the commas stay inside the numbers.
            foreach (char d in new[] { ';', '\t', ',' }) if (line.IndexOf(d) >= 0) return d;
            return ' ';
        }

        /// <summary>
        /// Строка точки: [номер] X Y [метод] [способ]; пустая строка или строка "-" начинает новый
        /// контур. Разделители: ';', табуляция, ',' или пробелы.
        /// </summary>
        private static actListRegion ReadCSV(string fileName, bool withNum, out bool numFound)
        {
            numFound = false;
            actListRegion reg = new actListRegion();
            actObjRegion r = new actObjRegion(Path.GetFileNameWithoutExtension(fileName), -1);
            actObjContur c = new actObjContur();
            foreach (string raw in File.ReadAllLines(fileName, Win1251))
            {
                string line = raw.Trim();
                if (line == string.Empty || line == "-")
                {
                    // A blank or "-" line closes the current contour if it has points. Several
                    // separator lines in a row give no empty contours.
                    if (c.CountPoint > 0) { DropClosing(c); r.objContur.Add(c); c = new actObjContur(); }
                    continue;
                }
                char d = Delimiter(line);
                // Space-delimited lines collapse runs of spaces. Other delimiters keep empty
                // fields, so 1;;100;200 shifts the columns.
                string[] f = d == ' ' ? line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) : line.Split(d);
                // k is the column of X: 1 when the first column holds the point number, otherwise
                // 0.
                int k = withNum ? 1 : 0;
                double x, y;
                // Rows with too few columns or with non-numeric coordinates, such as a header row,
                // are skipped without error.
                if (f.Length < k + 2) continue;
                // Decimal commas become dots, so with withNum the row 1;100,5;200,3 gives number
                // 1, X 100.5 and Y 200.3.
                string sx = f[k].Trim().Replace(',', '.'), sy = f[k + 1].Trim().Replace(',', '.');
                if (!double.TryParse(sx, NumberStyles.Float, inv, out x) || !double.TryParse(sy, NumberStyles.Float, inv, out y)) continue;
                string num = withNum ? f[0].Trim() : string.Empty;
                if (num != string.Empty) numFound = true;
                AddPoint(c, x, y, num, false);
                // The optional third and fourth value columns go to Metod and Sposob, one entry
                // per point, empty when absent.
                c.Metod.Add(f.Length > k + 2 ? f[k + 2].Trim() : string.Empty);
                c.Sposob.Add(f.Length > k + 3 ? f[k + 3].Trim() : string.Empty);
            }
            if (c.CountPoint > 0) { DropClosing(c); r.objContur.Add(c); }
            // All contours go into one region named after the file, with ID -1. A file with no
            // valid rows gives an empty list.
            if (r.CountContur > 0) reg.objRegion.Add(r);
            return reg;
        }

        public static actListRegion ImportPointFromCSV(bool withNum, bool ask, out bool onlyThis)
        {
            onlyThis = false;
            string file = OpenFile("CSV, TXT (*.csv;*.txt)|*.csv;*.txt");
            if (file == null) return new actListRegion();
            onlyThis = AskOnlyThis(ask);
            bool numFound;
            return ReadCSV(file, withNum, out numFound);
        }

        // контуры промеров: номер точки в первой колонке, если его нет - только координаты
        public static actListRegion ImportRegionFromCSV(bool withNum, bool ask, out bool basePointFound)
        {
            basePointFound = false;
            string file = OpenFile("CSV, TXT (*.csv;*.txt)|*.csv;*.txt");
            if (file == null) return new actListRegion();
            actListRegion reg = ReadCSV(file, withNum, out basePointFound);
            // When no row parsed with X in the first column, the file is read again with the first
            // column taken as the point number. An example is p1 100 200, where p1 is not a
            // number. The out flag then reports whether any numbers were found.
            if (reg.CountRegion == 0 && !withNum) reg = ReadCSV(file, true, out basePointFound);
            return reg;
        }

        public static void ExportPointToCSV(actListRegion reg)
        {
            string file = SaveFile("CSV (*.csv)|*.csv|TXT (*.txt)|*.txt");
            if (file == null) return;
            StringBuilder sb = new StringBuilder();
            foreach (actObjRegion r in reg.objRegion)
                foreach (actObjContur c in r.objContur)
                {
                    if (c.CountPoint == 0) continue;
                    // A blank line between contours lets ReadCSV split them again on import.
                    if (sb.Length > 0) sb.AppendLine();
                    for (int i = 0; i < c.CountPoint; i++)
                        sb.AppendLine((c.Num.Count > i ? c.Num[i] : (i + 1).ToString()) + ";" + Num(c.X[i]) + ";" + Num(c.Y[i]));
                }
            File.WriteAllText(file, sb.ToString(), Win1251);
        }
        #endregion

        #region SHP
        /// <summary>
        /// Big-endian 32-bit read, used with WriteBig for the shapefile fields stored in that
        /// order: bytes 00 00 01 02 read as 258.
        /// </summary>
        private static int BigInt(byte[] b, int o) { return (b[o] << 24) | (b[o + 1] << 16) | (b[o + 2] << 8) | b[o + 3]; }

        private static void WriteBig(BinaryWriter w, int v)
        {
            w.Write((byte)(v >> 24)); w.Write((byte)(v >> 16)); w.Write((byte)(v >> 8)); w.Write((byte)v);
        }

        // имена записей из первого символьного поля DBF
        private static List<string> ReadDBF(string file)
        {
            List<string> res = new List<string>();
            if (!File.Exists(file)) return res;
            byte[] b = File.ReadAllBytes(file);
            // The record count is at byte 4, the header length at 8 and the record length at 10,
            // all little-endian.
            int count = BitConverter.ToInt32(b, 4), header = BitConverter.ToInt16(b, 8), size = BitConverter.ToInt16(b, 10);
            // offset starts at 1 to skip each record's deletion-flag byte, then grows by each
            // field length up to the first character field. With a 10-byte numeric field first,
            // the name starts at byte 11 of the record.
            int offset = 1, len = 0;
            for (int p = 32; p < header - 1 && b[p] != 0x0D; p += 32)
            {
                if (b[p + 11] == (byte)'C') { len = b[p + 16]; break; }
                offset += b[p + 16];
            }
            for (int i = 0; i < count; i++)
                res.Add(len == 0 ? string.Empty : Win1251.GetString(b, header + i * size + offset, len).Trim());
            return res;
        }

        /// <summary>
        /// Writes a one-field DBF. Header length 65 is the 32-byte header, one 32-byte field
        /// descriptor and the terminator byte. Record length 255 is the flag byte plus the 254-byte
        /// NAME field.
        /// </summary>
        private static void WriteDBF(string file, List<string> names)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(file)))
            {
                // Version byte 3, then the current date as years since 1900, month and day.
                w.Write((byte)3); w.Write((byte)(DateTime.Now.Year - 1900)); w.Write((byte)DateTime.Now.Month); w.Write((byte)DateTime.Now.Day);
                w.Write(names.Count); w.Write((short)65); w.Write((short)255); w.Write(new byte[20]);
                byte[] fname = new byte[11];
                Encoding.ASCII.GetBytes("NAME").CopyTo(fname, 0);
                w.Write(fname); w.Write((byte)'C'); w.Write(0); w.Write((byte)254); w.Write((byte)0); w.Write(new byte[14]);
                w.Write((byte)0x0D);
                foreach (string s in names)
                {
                    // Each name is cut to 254 bytes of its 1251 encoding and padded with spaces; a
                    // null name is written blank.
                    byte[] v = Enumerable.Repeat((byte)' ', 254).ToArray();
                    byte[] t = Win1251.GetBytes(s ?? string.Empty);
                    Array.Copy(t, v, Math.Min(t.Length, 254));
                    w.Write((byte)' '); w.Write(v);
                }
                w.Write((byte)0x1A);
            }
        }

        /// <summary>
        /// Запись shapefile (.shp, .shx, .dbf с полем NAME): type 1 - точки, 3 - линии, 5 - полигоны.
        /// </summary>
        private static void WriteSHP(string file, int type, List<List<List<double[]>>> shapes, List<string> names)
        {
            // The file's bounding box covers all points of all shapes, and is all zeros when there
            // are none.
            List<double[]> all = shapes.SelectMany(s => s.SelectMany(p => p)).ToList();
            double[] box = all.Count == 0 ? new double[4] : new[] { all.Min(p => p[0]), all.Min(p => p[1]), all.Max(p => p[0]), all.Max(p => p[1]) };
            List<byte[]> recs = new List<byte[]>();
            foreach (List<List<double[]>> s in shapes)
            {
                // Records are built in memory first, because the headers need their lengths before
                // anything is written.
                MemoryStream ms = new MemoryStream();
                BinaryWriter w = new BinaryWriter(ms);
                w.Write(type);
                if (type == 1) { w.Write(s[0][0][0]); w.Write(s[0][0][1]); }
                else
                {
                    List<double[]> pts = s.SelectMany(p => p).ToList();
                    w.Write(pts.Min(p => p[0])); w.Write(pts.Min(p => p[1])); w.Write(pts.Max(p => p[0])); w.Write(pts.Max(p => p[1]));
                    // Line and polygon records hold their own box, the part count, the point
                    // count, the start index of each part, then all points flat. Parts of 5 and 4
                    // points give starts 0 and 5.
                    w.Write(s.Count); w.Write(pts.Count);
                    int start = 0;
                    foreach (List<double[]> part in s) { w.Write(start); start += part.Count; }
                    foreach (double[] p in pts) { w.Write(p[0]); w.Write(p[1]); }
                }
                w.Flush();
                recs.Add(ms.ToArray());
            }
            Action<string, bool> write = (name, index) =>
            {
                using (BinaryWriter w = new BinaryWriter(File.Create(name)))
                {
                    // Lengths count 16-bit words. The 100-byte header is 50 words, and each record
                    // adds 4 for its 8-byte header plus, in the .shp only, its content. One point
                    // record of 20 bytes makes the .shp 50 + 14 = 64 words and the .shx 54.
                    int length = 50 + recs.Sum(r => index ? 4 : 4 + r.Length / 2);
                    // The file code and length are big-endian, while the version and shape type
                    // are little-endian. The 32 zero bytes after the box leave the Z and M ranges
                    // empty.
                    WriteBig(w, 9994); w.Write(new byte[20]); WriteBig(w, length); w.Write(1000); w.Write(type);
                    foreach (double v in box) w.Write(v);
                    w.Write(new byte[32]);
                    // offset tracks where each record starts in the .shp, so the .shx entries
                    // written in the index pass point there.
                    int offset = 50;
                    for (int i = 0; i < recs.Count; i++)
                    {
                        if (index) { WriteBig(w, offset); WriteBig(w, recs[i].Length / 2); }
                        else { WriteBig(w, i + 1); WriteBig(w, recs[i].Length / 2); w.Write(recs[i]); }
                        offset += 4 + recs[i].Length / 2;
                    }
                }
            };
            write(file, false);
            write(Path.ChangeExtension(file, ".shx"), true);
            WriteDBF(Path.ChangeExtension(file, ".dbf"), names);
            // The .cpg file tells readers that the DBF text is in code page 1251.
            File.WriteAllText(Path.ChangeExtension(file, ".cpg"), "1251");
        }

        // чтение shapefile: полигоны и линии - регионы, точки - номера вершин или свой контур
        private static actListRegion ReadSHP(string file)
        {
            actListRegion reg = new actListRegion();
            // DBF names are matched to shape records by position: the n-th record gets the n-th
            // name, or an empty one.
            List<string> names = ReadDBF(Path.ChangeExtension(file, ".dbf"));
            byte[] b = File.ReadAllBytes(file);
            List<double[]> pts = new List<double[]>();
            List<string> ptNames = new List<string>();
            // Records start after the 100-byte file header. Each has an 8-byte header whose second
            // big-endian field is the content length in 16-bit words.
            int pos = 100, rec = 0;
            while (pos + 8 <= b.Length)
            {
                int len = BigInt(b, pos + 4) * 2;
                int o = pos + 8;
                // pos moves to the next record before parsing. Records of unhandled types, such as
                // null shapes, are therefore skipped but still use up a name.
                pos = o + len;
                string name = rec < names.Count ? names[rec] : string.Empty;
                rec++;
                int type = BitConverter.ToInt32(b, o);
                // The last digit ignores the Z and M variants: 13 and 23 read as 3, 15 as 5 and 11
                // as 1. Only the X and Y values are read.
                int flat = type % 10;
                if (flat == 1)
                {
                    pts.Add(new[] { BitConverter.ToDouble(b, o + 4), BitConverter.ToDouble(b, o + 12) });
                    ptNames.Add(name);
                }
                else if (flat == 3 || flat == 5 || flat == 8)
                {
                    // A multipoint (8) has no part array, so its point count is at byte 36 and its
                    // points start at byte 40. The other types have the part count at 36, the
                    // point count at 40 and the part starts from 44.
                    int nParts = flat == 8 ? 1 : BitConverter.ToInt32(b, o + 36);
                    int nPoints = BitConverter.ToInt32(b, o + (flat == 8 ? 36 : 40));
                    int pStart = o + (flat == 8 ? 40 : 44 + 4 * nParts);
                    actObjRegion r = new actObjRegion(name, -1);
                    r.prLine = flat == 3;
                    for (int p = 0; p < nParts; p++)
                    {
                        int from = flat == 8 ? 0 : BitConverter.ToInt32(b, o + 44 + 4 * p);
                        // Each part runs from its start index up to the next part's start; the
                        // last part runs to the point count.
                        int to = flat == 8 || p == nParts - 1 ? nPoints : BitConverter.ToInt32(b, o + 44 + 4 * (p + 1));
                        actObjContur c = new actObjContur();
                        c.isLine = r.prLine;
                        for (int i = from; i < to; i++)
                            AddPoint(c, BitConverter.ToDouble(b, pStart + 16 * i), BitConverter.ToDouble(b, pStart + 16 * i + 8), null, false);
                        // Only polygon rings lose their closing repeat; polylines keep every
                        // point.
                        if (flat == 5) DropClosing(c);
                        r.objContur.Add(c);
                    }
                    reg.objRegion.Add(r);
                }
            }
            SetPointNames(reg, pts, ptNames);
            AddLoosePoints(reg, pts, ptNames);
            return reg;
        }

        public static actListRegion ImportPointFromSHP(bool ask, out bool onlyThis)
        {
            onlyThis = false;
            string file = OpenFile("ESRI Shape (*.shp)|*.shp");
            if (file == null) return new actListRegion();
            onlyThis = AskOnlyThis(ask);
            return ReadSHP(file);
        }

        // контуры в файл полигонов (линии - в файл линий "_line"), точки с номерами - в файл "_point"
        public static void ExportPointToSHP(actListRegion reg)
        {
            string file = SaveFile("ESRI Shape (*.shp)|*.shp");
            if (file == null) return;
            // Shapes are nested lists of parts, each part a list of [X, Y] pairs. Each point gets
            // its own shape with one part holding one point.
            var polys = new List<List<List<double[]>>>(); var lines = new List<List<List<double[]>>>(); var points = new List<List<List<double[]>>>();
            List<string> polyNames = new List<string>(), lineNames = new List<string>(), pointNames = new List<string>();
            foreach (actObjRegion r in reg.objRegion)
            {
                List<List<double[]>> parts = new List<List<double[]>>();
                foreach (actObjContur c in r.objContur)
                {
                    if (c.CountPoint == 0) continue;
                    List<double[]> part = new List<double[]>();
                    for (int i = 0; i < c.CountPoint; i++)
                    {
                        part.Add(new[] { c.X[i], c.Y[i] });
                        // Every vertex of every contour also becomes a point shape named by its
                        // number, so a vertex shared by two contours appears twice.
                        points.Add(new List<List<double[]>> { new List<double[]> { new[] { c.X[i], c.Y[i] } } });
                        pointNames.Add(c.Num.Count > i ? c.Num[i] : string.Empty);
                    }
                    // Polygon parts are closed by repeating the first point when the contour is
                    // open; line parts stay as stored.
                    if (!r.prLine && (c.X[0] != c.X[c.CountPoint - 1] || c.Y[0] != c.Y[c.CountPoint - 1])) part.Add(new[] { c.X[0], c.Y[0] });
                    parts.Add(part);
                }
                if (parts.Count == 0) continue;
                (r.prLine ? lines : polys).Add(parts);
                (r.prLine ? lineNames : polyNames).Add(r.Name);
            }
            string baseName = Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file));
            // The polygon file takes the chosen name and is written even when there is nothing
            // else, so an export always creates that file. For a.shp with both kinds, lines go to
            // a_line.shp and points to a_point.shp; lines alone use a.shp.
            if (polys.Count > 0 || lines.Count == 0) WriteSHP(file, 5, polys, polyNames);
            if (lines.Count > 0) WriteSHP(polys.Count > 0 ? baseName + "_line.shp" : file, 3, lines, lineNames);
            if (points.Count > 0) WriteSHP(baseName + "_point.shp", 1, points, pointNames);
        }
        #endregion

        #region DXF
        private static List<KeyValuePair<int, string>> ReadDXFPairs(string file)
        {
            string[] l = File.ReadAllLines(file, Win1251);
            List<KeyValuePair<int, string>> res = new List<KeyValuePair<int, string>>();
            // The file is read as code/value line pairs. A pair whose code line is not an integer
            // is dropped, and reading goes on two lines further.
            for (int i = 0; i + 1 < l.Length; i += 2)
            {
                int code;
                if (int.TryParse(l[i].Trim(), out code)) res.Add(new KeyValuePair<int, string>(code, l[i + 1].Trim()));
            }
            return res;
        }

        /// <summary>
        /// Чтение DXF (раздел ENTITIES): LWPOLYLINE и POLYLINE - контуры (незамкнутые - линии),
        /// LINE - линии, CIRCLE - окружности (prCircle, радиус в R), POINT - точки, TEXT рядом с
        /// вершиной - номер точки.
        /// </summary>
        private static actListRegion ReadDXF(string file)
        {
            actListRegion reg = new actListRegion();
            List<KeyValuePair<int, string>> p = ReadDXFPairs(file);
            List<double[]> pts = new List<double[]>(), texts = new List<double[]>();
            List<string> ptNames = new List<string>(), textNames = new List<string>();
            int i = 0;
            while (i < p.Count && !(p[i].Key == 2 && p[i].Value == "ENTITIES")) i++;
            // A POLYLINE is followed by VERTEX entities until SEQEND, so poly holds the open
            // polyline across loop passes. A VERTEX with no open polyline is ignored.
            actObjContur poly = null;
            bool polyClosed = false;
            // ++i starts just after the ENTITIES name and ENDSEC stops the scan. Without an
            // ENTITIES section nothing is read.
            while (++i < p.Count)
            {
                if (p[i].Key != 0) continue;
                string type = p[i].Value;
                if (type == "ENDSEC") break;
                // An entity's group values run until the next code 0. Repeated codes are kept in
                // order, which is how LWPOLYLINE lists its vertices as repeated 10/20 pairs.
                Dictionary<int, List<string>> g = new Dictionary<int, List<string>>();
                int j = i + 1;
                for (; j < p.Count && p[j].Key != 0; j++)
                {
                    if (!g.ContainsKey(p[j].Key)) g[p[j].Key] = new List<string>();
                    g[p[j].Key].Add(p[j].Value);
                }
                // val(code, k) gives the k-th value of a group code, or 0 when it is absent. A
                // non-numeric value throws.
                Func<int, int, double> val = (code, k) => g.ContainsKey(code) && g[code].Count > k ? ParseDouble(g[code][k]) : 0;
                // Bit 1 of group 70 marks a closed polyline; open ones become line regions.
                int flags = (int)val(70, 0);
                if (type == "LWPOLYLINE" || type == "LINE")
                {
                    actObjRegion r = new actObjRegion(string.Empty, -1);
                    actObjContur c = new actObjContur();
                    // LINE gives a two-point line from its start (10/20) and end (11/21); Z values
                    // are ignored.
                    if (type == "LINE") { AddPoint(c, val(10, 0), val(20, 0), null, false); AddPoint(c, val(11, 0), val(21, 0), null, false); }
                    else for (int k = 0; g.ContainsKey(10) && k < g[10].Count; k++) AddPoint(c, val(10, k), val(20, k), null, false);
                    bool closed = type == "LWPOLYLINE" && (flags & 1) == 1;
                    if (closed) DropClosing(c);
                    c.isLine = r.prLine = !closed;
                    r.objContur.Add(c);
                    reg.objRegion.Add(r);
                }
                else if (type == "POLYLINE") { poly = new actObjContur(); polyClosed = (flags & 1) == 1; }
                else if (type == "VERTEX" && poly != null) AddPoint(poly, val(10, 0), val(20, 0), null, false);
                else if (type == "SEQEND" && poly != null)
                {
                    actObjRegion r = new actObjRegion(string.Empty, -1);
                    if (polyClosed) DropClosing(poly);
                    poly.isLine = r.prLine = !polyClosed;
                    r.objContur.Add(poly);
                    reg.objRegion.Add(r);
                    poly = null;
                }
                else if (type == "CIRCLE")
                {
                    actObjRegion r = new actObjRegion(string.Empty, -1);
                    actObjContur c = new actObjContur();
                    AddPoint(c, val(10, 0), val(20, 0), null, false);
                    // A circle is stored as one centre point, with its radius from group 40 kept
                    // in R.
                    c.R.Add(val(40, 0));
                    r.prCircle = true;
                    r.objContur.Add(c);
                    reg.objRegion.Add(r);
                }
                else if (type == "POINT") { pts.Add(new[] { val(10, 0), val(20, 0) }); ptNames.Add(string.Empty); }
                else if (type == "TEXT" || type == "MTEXT") { texts.Add(new[] { val(10, 0), val(20, 0) }); textNames.Add(g.ContainsKey(1) ? g[1][0] : string.Empty); }
                // j sits on the next code 0, so i = j - 1 lets ++i land on it.
                i = j - 1;
            }
            // подпись - номер ближайшей вершины в пределах 2 м
            foreach (actObjRegion r in reg.objRegion)
                foreach (actObjContur c in r.objContur)
                    for (int k = 0; k < c.CountPoint; k++)
                    {
                        // best starts at the 2-unit limit and shrinks, so the nearest text wins
                        // whatever its order: texts at 1.5 and 0.7 from a vertex give the 0.7 one.
                        // A vertex with no text closer than 2 keeps its number.
                        double best = 2;
                        for (int t = 0; t < texts.Count; t++)
                        {
                            double d = Math.Sqrt(Math.Pow(texts[t][0] - c.X[k], 2) + Math.Pow(texts[t][1] - c.Y[k], 2));
                            if (d < best) { best = d; c.Num[k] = textNames[t]; }
                        }
                    }
            // POINT entities never name vertices; they form a contour only when no other entity
            // was read.
            AddLoosePoints(reg, pts, ptNames);
            return reg;
        }

        public static actListRegion ImportPointFromDXF(bool ask, out bool onlyThis)
        {
            onlyThis = false;
            string file = OpenFile("AutoCAD DXF (*.dxf)|*.dxf");
            if (file == null) return new actListRegion();
            onlyThis = AskOnlyThis(ask);
            return ReadDXF(file);
        }

        // контуры - POLYLINE (R12), точки - POINT с номером TEXT рядом
        public static void ExportPointToDXF(actListRegion reg)
        {
            string file = SaveFile("AutoCAD DXF (*.dxf)|*.dxf");
            if (file == null) return;
            StringBuilder sb = new StringBuilder();
            Action<int, string> pair = (code, v) => { sb.AppendLine(code.ToString()); sb.AppendLine(v); };
            pair(0, "SECTION"); pair(2, "ENTITIES");
            foreach (actObjRegion r in reg.objRegion)
                foreach (actObjContur c in r.objContur)
                {
                    if (c.CountPoint == 0) continue;
                    // Writes layer 0, group 66 = 1 to announce the VERTEX list, and flag 70 = 1 to
                    // close non-line regions.
                    pair(0, "POLYLINE"); pair(8, "0"); pair(66, "1"); pair(70, r.prLine ? "0" : "1");
                    for (int i = 0; i < c.CountPoint; i++) { pair(0, "VERTEX"); pair(8, "0"); pair(10, Num(c.X[i])); pair(20, Num(c.Y[i])); pair(30, "0.0"); }
                    pair(0, "SEQEND"); pair(8, "0");
                    for (int i = 0; i < c.CountPoint; i++)
                    {
                        pair(0, "POINT"); pair(8, "0"); pair(10, Num(c.X[i])); pair(20, Num(c.Y[i])); pair(30, "0.0");
                        string num = c.Num.Count > i ? c.Num[i] : string.Empty;
                        if (num == string.Empty) continue;
                        // The number is placed 0.5 off in X and Y, about 0.71 from the point. That
                        // is inside the 2-unit radius ReadDXF searches, so an import gets it back.
                        // The text height is 1.
                        pair(0, "TEXT"); pair(8, "0"); pair(10, Num(c.X[i] + 0.5)); pair(20, Num(c.Y[i] + 0.5)); pair(30, "0.0"); pair(40, "1.0"); pair(1, num);
                    }
                }
            // Only an ENTITIES section is written, with no header section.
            pair(0, "ENDSEC"); pair(0, "EOF");
            File.WriteAllText(file, sb.ToString(), Win1251);
        }
        #endregion
    }
}
