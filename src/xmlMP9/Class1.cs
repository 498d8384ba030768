/*
 * Parses and formats colon-separated cadastral numbers, and builds XML fragments for an export
 * document. eCadNumBlock6 holds the first three numeric parts of a number. eCadNumPlot6 adds a
 * plot part, and each type can be built from the other; both check upper bounds in their setters
 * and print zero-padded forms. BaseXML9 holds the shared XmlDocument and the element each builder
 * creates, plus helpers for attributes, child nodes and attached documents. Each builder
 * constructor sets Doc before it creates its element, fills the element from its arguments or from
 * data objects it queries for points and parts, and then either appends it to the given parent or
 * leaves it in Node for the caller. The geopoint and accuracy builders report through their out
 * flag whether any entry was written, and they attach their container only in that case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using kiCommonType;
using aldeLia;
using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace xmlMP9
{
    /// <summary>
    /// A cadastral block number of region, area and block. Equals compares only these three
    /// integers, so "50:01:0010101" and "50:1:10101" are equal even though NumBlock keeps the text
    /// as it was written.
    /// </summary>
    public class eCadNumBlock6
    {
        private int _region;
        private int _area;
        private int _block;
        /// <summary>
        /// The raw first three parts as they appeared in the parsed string. Only ParseNum and the
        /// NumBlock setter assign it, so the integer and eCadNumPlot6 constructors leave it null.
        /// </summary>
        private string _numblock;
        /// <summary>
        /// Values pass through the property setters, so a part above its range throws
        /// ArgumentException before the object can be used.
        /// </summary>
        public eCadNumBlock6(int region, 
                        int area, 
                        int block)
        {
            Region = region;
            Area = area;
            Block = block;
        }
        /// <summary>
        /// Parsing constructor; it throws ArgumentException for any string that ParseNum rejects,
        /// as does the static Parse below.
        /// </summary>
        public eCadNumBlock6(string num)
        {
            ParseNum(num);
        }

        /// <summary>
        /// Copies the plot number's three fields directly, skipping the setter checks, and leaves
        /// NumBlock null.
        /// </summary>
        public eCadNumBlock6(eCadNumPlot6 cnp)
        {
            _region = cnp.Region;
            _area = cnp.Area;
            _block = cnp.Block;
        }

        public static eCadNumBlock6 Parse(string num)
        {
            return new eCadNumBlock6(num);
        }
        /// <summary>
        /// парсит строку кадастрового номера
        /// разбирая его на составные компоненты
        /// </summary>
        /// <param name="num">строка с кадастровым номера</param>
        private void ParseNum(string num)
        {
            // Removes every space and then any leading or trailing parentheses, so " (50:01:
            // 0010101:12) " becomes "50:01:0010101:12" before splitting.
            num = num.Replace(" ", string.Empty).Trim('(', ')');

            int region;
            int area;
            int block;
            string[] arr = num.Split(':');
            // Three, four or five parts are accepted, so a full plot number, or one with an extra
            // suffix, still yields its block; everything after the third part is ignored.
            if ((arr.Length == 3) || (arr.Length == 4) || (arr.Length == 5))
            {
                if ((int.TryParse(arr[0], out region)) &&
                    (int.TryParse(arr[1], out area)) &&
                    (int.TryParse(arr[2], out block)))
                {
                    Region = region;
                    Area = area;
                    Block = block;
                    // NumBlock keeps the original digits, for example "50:1:10101", while Num
                    // reformats the same values as "50:01:0010101".
                    NumBlock = arr[0]+":"+arr[1]+":"+arr[2];
                    return;
                }
            }
            // Reached when the part count is not 3 to 5 or one of the first three parts is not an
            // integer; a setter may already have thrown for a part above its range.
            throw new ArgumentException("Номер " + num + " не является верным кадастровым номером ЗУ или квартала");
        }

        public string NumBlock { get { return _numblock; } set { _numblock = value; } }

        public override int GetHashCode()
        {
            // Packs the three parts with shifts and OR. Equals compares the same fields, so equal
            // numbers always give equal hashes.
            return (_region << 24) |
                   (_area<<17) |
                   (_block);
        }
        public override bool Equals(object obj)
        {
            var item = obj as eCadNumBlock6;

            if (item == null)
            {
                return false;
            }

            return _region.Equals(item._region) &&
                   _area.Equals(item._area) &&
                   _block.Equals(item._block);
        }
        public override string ToString()
        {
            // Returns the zero-padded form from Num, not the raw NumBlock text.
            return Num;
        }

        /// <summary>
        /// распарсенный регион номера 0-99
        /// </summary>
        public int Region
        {
            get 
            {
                return _region; 
            }
            set 
            {
                // Values above 99 are rejected; Area uses the same bound.
                if (value > 99)
                    throw new ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _region = value; 
            }
        }
        /// <summary>
        /// распарсенный район номера 0-99
        /// </summary>
        public int Area
        { 
            get
            {
                return _area; 
            }
            set
            {
                if (value > 99)
                    throw new ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _area = value; 
            }
        }
        /// <summary>
        /// распарсенный квартал номера 0-9999999
        /// </summary>
        public int Block
        { 
            get
            {
                return _block; 
            }
            set
            {
                // The bound of seven digits matches the "0000000" padding used by Num.
                if (value > 9999999)
                    throw new ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
                _block = value; 
            }
        }
        /// <summary>
        /// символьное представлениетипа 1x:2x:3x
        /// </summary>
        public string Num
        { 
            get
            {
                // Pads to two, two and seven digits: region 50, area 1 and block 10101 give
                // "50:01:0010101".
                return _region.ToString("00") + ":" +
                       _area.ToString("00") + ":" +
                       _block.ToString("0000000");
            }
            set
            {
                // Re-parsing replaces all three parts and NumBlock, and a bad string throws the
                // same ArgumentException as the parsing constructor.
                ParseNum(value);
            }
        }
    }

    /// <summary>
    /// A full number with a fourth plot part. Unlike eCadNumBlock6, parsing a malformed non-null
    /// string does not throw: it sets every part to zero and keeps the cleaned text in StrPlot.
    /// </summary>
    public class eCadNumPlot6
    {
        private int _region;
        private int _area;
        private int _block;
        private int _plot;
        /// <summary>
        /// Holds the text of the plot part, or the whole string when the string could not be split
        /// into numbers; Equals compares it.
        /// </summary>
        private string _strPlot;

        public eCadNumPlot6(int region,
                        int area,
                        int block,
                        int plot)
        {
            Region = region;
            Area = area;
            Block = block;
            Plot = plot;
        }
        /// <summary>
        /// Check Region, Area, Block or StrPlot afterwards to see what was recognised, because bad
        /// input does not raise an exception here.
        /// </summary>
        public eCadNumPlot6(string num)
        {
            ParseNum(num);
        }
        /// <summary>
        /// The block fields are copied without checks and only Plot is validated; StrPlot stays
        /// null.
        /// </summary>
        public eCadNumPlot6(eCadNumBlock6 cnb, int plot)
        {
            _region = cnb.Region;
            _area = cnb.Area;
            _block = cnb.Block;
            Plot = plot;
        }
        public static eCadNumPlot6 Parse(string num)
        {
            return new eCadNumPlot6(num);
        }
        public static eCadNumPlot6[] ParseList(string nums)
        {
            // A null or empty list yields an empty array instead of an exception.
            if (nums == null) return new eCadNumPlot6[0];
            if (nums.Length == 0) return new eCadNumPlot6[0];
            // Only the whole list is trimmed here; ParseNum removes each item's own spaces and
            // parentheses. For example, "(50:01:0010101:12, 50:01:0010101:13)" gives two numbers
            // with plots 12 and 13.
            nums = nums.Trim(' ', '(', ')');
            string[] vals = nums.Split(new char[]{','});

            eCadNumPlot6[] cnp = new eCadNumPlot6[vals.Length];
            for (int f = 0; f < vals.Length; f++)
            {
                // An item that cannot be parsed still produces an entry with zero parts, so the
                // result always has as many entries as comma-separated items, empty items
                // included.
                cnp[f] = new eCadNumPlot6(vals[f]);
            }
            return cnp;
        }

        private void ParseNum(string num)
        {
            // This line runs outside the try block, so a null string raises NullReferenceException
            // here instead of reaching the zeroed fallback.
            num = num.Replace(" ", string.Empty).Trim('(', ')');

            int region;
            int area;
            int block;
            int plot;
            string[] arr = num.Split(':');
            try
            {
                // Four numeric parts set every field: "50:01:0010101:12" gives Plot 12 and StrPlot
                // "12".
                if (arr.Length == 4)
                {
                    if ((int.TryParse(arr[0], out region)) &&
                        (int.TryParse(arr[1], out area)) &&
                        (int.TryParse(arr[2], out block)) &&
                        (int.TryParse(arr[3], out plot)))
                    {
                        Region = region;
                        Area = area;
                        Block = block;
                        Plot = plot;
                        StrPlot = arr[3];
                        return;
                    }
                    else
                    {
                        // A four-part string with a non-numeric part, such as "50:01:0010101:A1",
                        // sets every part to zero and puts the whole cleaned string in StrPlot.
                        Region = 0;
                        Area = 0;
                        Block = 0;
                        Plot = 0;
                        StrPlot = num;
                        return;
                    }
                }
                else if (arr.Length == 5)
                {
                    // With five parts the block is kept and the last two parts are joined into
                    // StrPlot: "50:01:0010101:12:3" gives Plot 0 and StrPlot "12:3".
                    if ((int.TryParse(arr[0], out region)) &&
                        (int.TryParse(arr[1], out area)) &&
                        (int.TryParse(arr[2], out block)))
                    {
                        Region = region;
                        Area = area;
                        Block = block;
                        Plot = 0;
                        StrPlot = arr[3]+":"+arr[4];
                        return;
                    }
                    else
                    {
                        Region = 0;
                        Area = 0;
                        Block = 0;
                        Plot = 0;
                        StrPlot = num;
                        return;
                    }
                }
                else if (arr.Length == 3)
                {
                    // A bare block number sets Plot to 0 and stores the whole cleaned string in
                    // StrPlot.
                    if ((int.TryParse(arr[0], out region)) &&
                        (int.TryParse(arr[1], out area)) &&
                        (int.TryParse(arr[2], out block)))
                    {
                        Region = region;
                        Area = area;
                        Block = block;
                        Plot = 0;
                        StrPlot = num;
                        return;
                    }
                    else
                    {
                        Region = 0;
                        Area = 0;
                        Block = 0;
                        Plot = 0;
                        StrPlot = num;
                        return;
                    }
                }
                else
                {
                    // Any other part count falls back to zeros, including the single part produced
                    // by an empty list item.
                    Region = 0;
                    Area = 0;
                    Block = 0;
                    Plot = 0;
                    StrPlot = num;
                }
            }
            catch 
            {
                // A setter that rejects an out-of-range part ends up here. All parts are reset,
                // including any that earlier setters had already assigned.
                Region = 0;
                Area = 0;
                Block = 0;
                Plot = 0;
                StrPlot = num;
            }
        }


        /// <summary>
        /// Accepts only four integer parts, after the same cleanup as ParseNum. The setters' ranges
        /// are not checked here, and a null string or any exception gives false.
        /// </summary>
        public static bool CheckNum(string num)
        {
            bool r = false;
            try
            {
                num = num.Replace(" ", string.Empty).Trim('(', ')');

                int region;
                int area;
                int block;
                int plot;
                string[] arr = num.Split(':');
                if (arr.Length == 4)
                {
                    if ((int.TryParse(arr[0], out region)) &&
                        (int.TryParse(arr[1], out area)) &&
                        (int.TryParse(arr[2], out block)) &&
                        (int.TryParse(arr[3], out plot)))
                    {
                        r = true;
                    }
                }
            }
            catch
            {
                r = false;
            }
            return r;
        }
        public override int GetHashCode()
        {
            // Uses only block and plot. Equals also compares region, area and StrPlot, so numbers
            // that are equal still share a hash.
            return (_block << 14) |
                   (_plot);
        }
        public override bool Equals(object obj)
        {
            var item = obj as eCadNumPlot6;

            if (item == null)
            {
                return false;
            }

            // The stored plot text takes part in the comparison, so "50:01:0010101:12" and
            // "50:01:0010101:012" both have Plot 12 but are not equal.
            return _region.Equals(item._region) &&
                   _area.Equals(item._area) &&
                   _block.Equals(item._block) &&
                   _plot.Equals(item._plot) &&
                   string.Equals(_strPlot, item._strPlot);
        }
        /// <summary>
        /// Compares only region, area and block, so any two plots of the same block match; a null
        /// argument gives false.
        /// </summary>
        public bool EqualsBlock(eCadNumPlot6 cnp)
        {
            if (cnp == null)
                return false;
            return _region.Equals(cnp._region) &&
                   _area.Equals(cnp._area) &&
                   _block.Equals(cnp._block);
        }
        public override string ToString()
        {
            return Num;
        }
        /// <summary>
        /// формирует новый кадастровый номер 00:00:000000:0000
        /// в зависимости от строки предыдущего кадастрового номера
        /// 00:00:000000:000,00:00:000000:001,00:00:000000:002
        /// и строки учетного номера из проекта прибавки
        /// :001,002,003
        /// округ и квартал берет из пред. номера
        /// опираясь на формулу формировния уч. номеров 
        /// при разделенее или увелчичении ЗУ
        /// </summary>
        /// <param name="prjnum">номер учетного номера из проекта разделения или прибавки</param>
        /// <param name="prevnums">строка с предыдущими кадастровыми номерами, разделенными запятыми</param>
        /// <returns></returns>
        public static string GetDescNum(string prjnum, string prevnums)
        {
            // If either argument is null, prjnum is returned unchanged; the same happens when the
            // previous-number list is empty after spaces are removed.
            if (prevnums == null || prjnum == null)
                return prjnum;
            prevnums = prevnums.Replace(" ", string.Empty);
            prjnum = prjnum.Replace(" ", string.Empty);
            if (prevnums.Length == 0)
                return prjnum;
            // A project number wrapped in parentheses is returned with its spaces removed and is
            // not combined with the previous numbers.
            if (prjnum.Length > 1)
            {
                if ((prjnum[0] == '(') &&
                    (prjnum[prjnum.Length - 1] == ')'))
                {
                    return prjnum;
                }
            }
            // Only the first previous number supplies region, area and block, and its parts are
            // reused as written, not reformatted.
            string[] arrPrevNums = prevnums.Split(',');
            string[] arr = arrPrevNums[0].Split(':');
            // The first previous number must have exactly four parts; anything else throws
            // ArgumentException.
            if (arr.Length != 4)
                throw new ArgumentException("Неверный предыдущий номер " + prevnums);
            string[] uchnums = prjnum.Split(',');
            string comma = string.Empty;
            string desc = string.Empty;
            // Each project item gets the block prefix. With prjnum "1,:2" and prevnums
            // "50:01:0010101:5,50:01:0010101:6", the result is "50:01:0010101:1, 50:01:0010101:2".
            foreach (string item in uchnums)
            {
                string _item = item.Trim();
                // An empty item gets no colon and yields only the bare block prefix in its place.
                if (_item.Length > 0)
                {
                    if (_item[0] != ':')
                        _item = ":" + _item;
                }
                desc = string.Concat(desc, comma, arr[0], ":", arr[1], ":", arr[2], _item);
                comma = ", ";
            }
            return desc;
        }
        /// <summary>
        /// распарсенный регион номера 0-99
        /// </summary>
        public int Region
        {
            get
            {
                return _region;
            }
            set
            {
                if (value > 99)
                    throw new ArgumentException("Составляющая региона " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _region = value;
            }
        }
        /// <summary>
        /// распарсенный район номера 0-99
        /// </summary>
        public int Area
        {
            get
            {
                return _area;
            }
            set
            {
                if (value > 99)
                    throw new ArgumentException("Составляющая района " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..99");
                _area = value;
            }
        }
        /// <summary>
        /// распарсенный квартал номера 0-9999999
        /// </summary>
        public int Block
        {
            get
            {
                return _block;
            }
            set
            {
                if (value > 9999999)
                    throw new ArgumentException("Составляющая квартала " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999999");
                _block = value;
            }
        }
        /// <summary>
        /// распарсенный номер ЗУ 0-9999
        /// </summary>
        public int Plot
        {
            get
            {
                return _plot;
            }
            set
            {
                // Plot is limited to four digits, which matches the "0000" padding used by Num and
                // NumPlot.
                if (value > 9999)
                    throw new ArgumentException("Составляющая ЗУ " + value.ToString() + " кадастрового номера выходит за допустимый дипазон 0..9999");
                _plot = value;
            }
        }
        /// <summary>
        /// Reading this property strips one leading colon and writes the shortened text back to the
        /// field, so the value Equals compares can change after a read.
        /// </summary>
        public string StrPlot
        {
            get
            {
                if (!string.IsNullOrEmpty(_strPlot) && _strPlot[0] == ':')
                    _strPlot = _strPlot.Remove(0, 1);
                return _strPlot;
            }
            set
            {
                _strPlot = value;
            }
        }

        /// <summary>
        /// символьное представлениетипа 1x:2x:3x:4x
        /// </summary>
        public string Num
        {
            get
            {
                // Pads the plot to four digits: 50, 1, 10101 and 12 give "50:01:0010101:0012".
                // StrPlot is not used here, so a five-part number prints with plot 0000.
                return _region.ToString("00") + ":" +
                       _area.ToString("00") + ":" +
                       _block.ToString("0000000") + ":" +
                _plot.ToString("0000");
            }
            set
            {
                // Unlike the eCadNumBlock6 setter, a bad string here sets the parts to zero
                // instead of throwing.
                ParseNum(value);
            }
        }
        public string NumPlot
        {
            get { return _plot.ToString("0000"); }
        }
        /// <summary>
        /// Each read builds a new eCadNumBlock6 through its copying constructor, so that object's
        /// NumBlock is null.
        /// </summary>
        public eCadNumBlock6 NumBlock
        {
            get { return new eCadNumBlock6(this); }
        }

    }






    /// <summary>
    /// Base class for the XML builders. Doc is the document that creates every element, and Node is
    /// the element the builder made. The constructor sets neither, so subclasses assign Doc before
    /// they create Node.
    /// </summary>
    public class BaseXML9
    {
        private XmlNode _node;
        private XmlDocument _doc;

        public BaseXML9()
        {
        }
        protected void AddAttribute(XmlDocument xmlFile, // документ с данными
                                    XmlNode xn,          // тэг узла 
                                    string name,         // имя атрибута
                                    string value,        // значение атрибута
                                    bool notnull = false)        // требуется проверка на ненулевое значение
        {
            // The attribute is appended whatever its value, including an empty string.
            XmlAttribute attr = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            attr.Value = value;
        }

        protected void AddAttributeIfNotEmpty(XmlDocument xmlFile, // документ с данными
                                              XmlNode xn,          // тэг узла 
                                              string name,         // имя атрибута
                                              string value)        // значение атрибута
        {
            // Null and empty strings are skipped, so optional attributes are left out of the
            // output.
            if ((value != null) & (value != String.Empty))
            {
                XmlAttribute attr = xn.Attributes.Append(xmlFile.CreateAttribute(name));
                attr.Value = value;
            }
        }

        protected void AddNode(XmlDocument xmlFile,
                               XmlNode _parent,
                               string _name,
                               string _value,
                               bool _required = true)
        {
            XmlNode xn = xmlFile.CreateElement(_name);
            xn.InnerText = _value;
            // A required node is always appended; an optional node is appended only when its value
            // is not the empty string.
            if (_required || (!_required & _value != string.Empty)) _parent.AppendChild(xn);
        }

        /// <summary>
        /// Builds an element named TAGName and appends it to parent. CodeDocument, Name, Series,
        /// Number and IssueOrgan are always present, Date only when it is non-empty, and
        /// AppliedFilePDF when link is non-empty. As a side effect, the file named by link is
        /// copied into dest.
        /// </summary>
        public void AddDocument(XmlDocument doc,
                                XmlNode parent,
                                string TAGName,
                                string Code,
                                string Name,
                                string Series,
                                string Number,
                                string Date,
                                string startdate,
                                string IssueOrgan,
                                string Kind,
                                string Original_Sheet,
                                string link,
                                string dest,
                                string scale,
                                string datecreate,
                                string dateupdate,
                                long docid,
                                ALLDocInfoItem docum)
        {
            XmlNode xmldoc = doc.CreateElement(TAGName);
            {
                XmlNode node00 = doc.CreateElement("CodeDocument");
                node00.InnerText = Code;
                XmlNode node01 = doc.CreateElement("Name");
                node01.InnerText = Name;
                XmlNode node02 = doc.CreateElement("Series");
                node02.InnerText = Series;
                XmlNode node03 = doc.CreateElement("Number");
                node03.InnerText = Number;
                XmlNode node04 = doc.CreateElement("Date");
                node04.InnerText = Date;
                XmlNode node05 = doc.CreateElement("IssueOrgan");
                node05.InnerText = IssueOrgan;
                XmlNode node06 = doc.CreateElement("AppliedFilePDF");

                // Without ECP signing the file is copied under its own name, prefixed with
                // "<docid>_" when a different file of that name is already in dest, together
                // with a .sig file beside it if one exists. With signing it is renamed to
                // "pfile<docid>.<ext>". Existing files in dest are never overwritten. The Name
                // attribute points into the Requests_GZK_Realty folder by this name.
                if (link != string.Empty)
                {
                    if (File.Exists(link))
                    {
                        // The file name is the last backslash-separated part of link and the
                        // extension is the text after its last dot: docs\plan.pdf with docid 17
                        // gives "pfile17.pdf".
                        string[] a = link.Split('\\');
                        string[] b = a[a.Length - 1].Split('.');
                        string filename = "pfile" + docid.ToString() + "." + b[b.Length - 1];
                        if (!docum.doECP)
                        {
                            filename = a[a.Length - 1];
                            // An existing file with the same bytes is reused under its own name;
                            // only different content forces the "17_plan.pdf" form. Both files are
                            // read fully into memory for the comparison.
                            if (File.Exists(dest + "\\" + filename) && !File.ReadAllBytes(dest + "\\" + filename).SequenceEqual(File.ReadAllBytes(link)))
                                filename = docid.ToString() + "_" + filename;
                            if (File.Exists(link + ".sig"))
                            {
                                if (!File.Exists(dest + "\\" + filename + ".sig")) File.Copy(link + ".sig", dest + "\\" + filename + ".sig", true);
                            }
                        }
                        // The copy is skipped when a file of the chosen name already exists, which
                        // also covers the identical-content case above.
                        if (!File.Exists(dest + "\\" + filename)) File.Copy(link, dest + "\\" + filename, true);
                        AddAttribute(doc, node06, "Kind", "01", false);
                        AddAttribute(doc, node06, "Name", "Requests_GZK_Realty\\" + filename, false);
                    }
                    else
                    {
                        // The user is warned, but AppliedFilePDF is still appended below, without
                        // attributes.
                        MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                xmldoc.AppendChild(node00);
                xmldoc.AppendChild(node01);
                xmldoc.AppendChild(node02);
                xmldoc.AppendChild(node03);
                // Children are appended in this fixed order, whatever order they were created in.
                if (Date != string.Empty) xmldoc.AppendChild(node04);
                xmldoc.AppendChild(node05);
                if (link != string.Empty) xmldoc.AppendChild(node06);
            }
            parent.AppendChild(xmldoc);
        }

        public XmlNode Node
        {
            get
            {
                return _node;
            }
            set
            {
                _node = value;
            }
        }

        public XmlDocument Doc
        {
            get
            {
                return _doc;
            }
            set
            {
                _doc = value;
            }
        }
    }

    public class eClient6 : BaseXML9
    {

        /// <summary>
        /// Builds a Client element for a person. The Person content is the markup string returned
        /// for idclient; InnerXml parses it, so it must be well-formed XML. Node is not attached to
        /// a parent here.
        /// </summary>
        public eClient6(XmlDocument doc, long idclient)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            XmlNode p = Doc.CreateElement("Person");
            p.InnerXml = norviVo.ZUDBigItemDesc.GetSubjectDescDECFIZTitulDocAdresSnils_v9(idclient, true);
            Node.AppendChild(p);
        }
        public eClient6(XmlDocument doc, string name, bool orgif, string inn, string ogrn, string country)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            // Organization is the default, Governance is used when orgif is set, and
            // ForeignOrganization is used whenever country is non-empty, taking precedence over
            // orgif.
            string nameXML = "Organization";
            if (orgif) nameXML = "Governance";
            if (country != string.Empty) nameXML = "ForeignOrganization";
            XmlNode p = Doc.CreateElement(nameXML);
            XmlNode pNameOrg = Doc.CreateElement("Name");
            pNameOrg.InnerText = name;
            p.AppendChild(pNameOrg);
            XmlNode pInnOrg = Doc.CreateElement("INN");
            pInnOrg.InnerText = inn;
            p.AppendChild(pInnOrg);
            XmlNode pOgrnOrg = Doc.CreateElement("OGRN");
            pOgrnOrg.InnerText = ogrn;
            p.AppendChild(pOgrnOrg);
            // Country is written only for a foreign organization, after Name, INN and OGRN.
            if (country != string.Empty)
            {
                XmlNode pCountryOrg = Doc.CreateElement("Country");
                pCountryOrg.InnerText = country;
                p.AppendChild(pCountryOrg);
            }
            Node.AppendChild(p);
        }
    }

    public class eDocument6 : BaseXML9
    {

        /// <summary>
        /// Creates the eDocument element with CodeType, Version and GUID attributes and leaves it
        /// in Node for the caller to attach.
        /// </summary>
        public eDocument6(XmlDocument doc, string code, string version, string guid)
        {
            Doc = doc;
            _CodeType = code;
            _Version = version;
            _GUID = guid;
            Node = Doc.CreateElement("eDocument");
            AddAttribute(Doc, Node, "CodeType", _CodeType, true);
            AddAttribute(Doc, Node, "Version", _Version, true);
            AddAttribute(Doc, Node, "GUID", _GUID, true);
        }
        /// <summary>
        /// A variant without GUID that adds a Sender child built from scode and sname instead.
        /// </summary>
        public eDocument6(XmlDocument doc, string code, string version, string scode, string sname)
        {
            Doc = doc;
            _CodeType = code;
            _Version = version;
            Node = Doc.CreateElement("eDocument");
            AddAttribute(Doc, Node, "CodeType", _CodeType, true);
            AddAttribute(Doc, Node, "Version", _Version, true);
            Sender = new eSender6(Doc, Node, scode, sname);
        }

        private string _CodeType;
        private string _Version;
        private string _GUID;
        private eSender6 Sender;
    }
    public class eSender6 : BaseXML9
    {
        /// <summary>
        /// Writes Kod, a Name taken from fio rather than from name, and Date_Upload, then appends
        /// Sender to parent.
        /// </summary>
        public eSender6(XmlDocument doc, XmlNode parent, string code, string name, string date_upload, string appointment, string fio, string email, string telephone)
        {
            Doc = doc;
            _code = code;
            _name = name;
            _date_upload = date_upload;
            _appointment = appointment;
            _fio = fio;
            _email = email;
            _telephone = telephone;
            Node = Doc.CreateElement("Sender");
            AddAttribute(Doc, Node, "Kod", _code, false);
            AddAttribute(Doc, Node, "Name", _fio, true);
            AddAttribute(Doc, Node, "Date_Upload", _date_upload, true);
            parent.AppendChild(Node);
        }
        /// <summary>
        /// Short form with Kod and Name taken from name; like the long form, it appends Sender to
        /// parent itself.
        /// </summary>
        public eSender6(XmlDocument doc, XmlNode parent, string code, string name)
        {
            Doc = doc;
            _code = code;
            _name = name;
            Node = Doc.CreateElement("Sender");
            AddAttribute(Doc, Node, "Kod", _code, false);
            AddAttribute(Doc, Node, "Name", _name, true);
            parent.AppendChild(Node);
        }

        string _code;
        string _name;
        string _date_upload;
        string _appointment;
        string _fio;
        string _email;
        string _telephone;
    }

    public class eRecipient6 : BaseXML9
    {
        /// <summary>
        /// Appends a Recipient element with Kod and Name to parent; Code and Name return the values
        /// that were passed in.
        /// </summary>
        public eRecipient6(XmlDocument doc, 
                           XmlNode parent, 
                           string code, 
                           string name)
        {
            Doc = doc;
            _code = code;
            _name = name;
            Node = Doc.CreateElement("Recipient");
            AddAttribute(Doc, Node, "Kod", _code, false);
            AddAttribute(Doc, Node, "Name", _name, false);
            parent.AppendChild(Node);
        }

        string _code;
        string _name;

        public string Code
        { get { return _code; } }
        public string Name
        { get { return _name; } }
    }

    public class eContractor6 : BaseXML9
    {
        /// <summary>
        /// Creates a Contractor element and passes it as the parent of an eVellenixl_Engineer6
        /// built from the remaining arguments. Contractor itself is not appended anywhere, so the
        /// caller attaches Node.
        /// </summary>
        public eContractor6(XmlDocument doc,
                            string f, 
                            string i, 
                            string o, 
                            string ogrnip, 
                            string snils,
                            string reestrnumber,
                            DateTime reestrdate,
                            string telephone,
                            string email,
                            string address,
                            string orgname,
                            string orgadress,
                            string dognum,
                            DateTime dogdate)
        {
            Doc = doc;
            Node = Doc.CreateElement("Contractor");
            Vellenixl_Engineer = new eVellenixl_Engineer6(Doc,
                                                          Node,
                                                          f,
                                                          i,
                                                          o,
                                                          ogrnip,
                                                          snils,
                                                          reestrnumber,
                                                          reestrdate,
                                                          telephone,
                                                          email,
                                                          address,
                                                          orgname,
                                                          orgadress,
                                                          dognum,
                                                          dogdate);

        }

        private eVellenixl_Engineer6 Vellenixl_Engineer;
    }

    public class tFIO6 : BaseXML9
    {
        /// <summary>
        /// The element name comes from type. Surname and First are always written, and Patronymic
        /// only when it is not the empty string; the element is appended to parent.
        /// </summary>
        public tFIO6(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic)
        {
            Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;
            Node = Doc.CreateElement(type);
            XmlNode node00 = Doc.CreateElement("Surname");
            node00.InnerText = Surname;
            XmlNode node01 = Doc.CreateElement("First");
            node01.InnerText = First;
            XmlNode node02 = Doc.CreateElement("Patronymic");
            node02.InnerText = Patronymic;
            Node.AppendChild(node00);
            Node.AppendChild(node01);
            if (Patronymic != string.Empty) Node.AppendChild(node02);
            parent.AppendChild(Node);
        }
        /// <summary>
        /// Same layout with an Appointment taken from appr, which is also left out when empty.
        /// </summary>
        public tFIO6(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic, string appr)
        {
            Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;
            Node = Doc.CreateElement(type);
            XmlNode node00 = Doc.CreateElement("Surname");
            node00.InnerText = Surname;
            XmlNode node01 = Doc.CreateElement("First");
            node01.InnerText = First;
            XmlNode node02 = Doc.CreateElement("Patronymic");
            node02.InnerText = Patronymic;
            XmlNode node03 = Doc.CreateElement("Appointment");
            node03.InnerText = appr;
            Node.AppendChild(node00);
            Node.AppendChild(node01);
            if (Patronymic != string.Empty) Node.AppendChild(node02);
            if (appr != string.Empty) Node.AppendChild(node03);
            parent.AppendChild(Node);
        }

        string _Surname;
        string _First;
        string _Patronymic;
    }

    public class eGeopoint_Opred6: BaseXML9
    {
        /// <summary>
        /// For each parcel and then for each of its parts, lists the distinct point methods found
        /// in their points. ok becomes true when at least one entry is written, and only then is
        /// GeopointsOpred attached to Parent.
        /// </summary>
        public eGeopoint_Opred6(XmlDocument doc,
                                   XmlNode Parent,
                                   ALLObjectInfoItem[] zc,
                                   string GUID,
                                   bool changeXY,
                                   out bool ok)
        {
            Doc = doc;

            ok = false;
            Node = Doc.CreateElement("GeopointsOpred");
            recArrayCODE dictGeopointOpredCode = new dictGeopointOpredCode();
            int num = 0;
            foreach (ALLObjectInfoItem a in zc)
            {
                // ls holds the methods already written for this parcel, so a method shared by many
                // points appears once.
                List<string> ls = new List<string>();
                num++;
                bool hasPolygon = false;
                geomPointItem[] geom = geomPointItem.GetObjectPoints(a.Id,true);
                // для контуров
                XmlNode nov = Doc.CreateElement("GeopointOpred");
                XmlNode novcn = Doc.CreateElement("VellenixlNumberDefinition");
                novcn.InnerText = a.zuVellenixlNumber;
                nov.AppendChild(novcn);
                foreach (geomPointItem geompnt in geom)
                {
                    // Each new method gets its own Methods wrapper holding one GeopointOpred, so
                    // three distinct methods give three Methods elements under the parcel's
                    // GeopointOpred.
                    XmlNode nov0 = Doc.CreateElement("Methods");
                    XmlNode nov1 = Doc.CreateElement("GeopointOpred");
                    string str = geompnt.pntMethod;
                    if (str != string.Empty)
                    {
                        if (!ls.Contains(str))
                        {
                            nov1.InnerText = str;
                            nov0.AppendChild(nov1);
                            nov.AppendChild(nov0);
                            ls.Add(str);
                            hasPolygon = true;
                        }
                    }
                }
                // A parcel with no methods is dropped completely, including its vellenixl number.
                if (hasPolygon)
                {
                    Node.AppendChild(nov);
                    ok = true;
                }

                // для частей
                ALLObjPartInfoItem[] objparts = a.GetPartList();
                int numPart = 0;
                foreach (ALLObjPartInfoItem p in objparts)
                {
                    List<string> ls1 = new List<string>();


                    numPart++;
                    bool hasPolygon1 = false;
                    geomPointItem[] geom1 = geomPointItem.GetObjectPartPoints(p.Id,true);
                    // для контуров
                    XmlNode nov1 = Doc.CreateElement("GeopointOpred");
                    XmlNode novcn1 = Doc.CreateElement("VellenixlNumberDefinition");
                    // A part entry is identified by the parcel number, a slash and the part record
                    // number; for example, N and 2 give "N/2".
                    novcn1.InnerText = a.zuVellenixlNumber+"/"+p.partNumberRecord;
                    nov1.AppendChild(novcn1);
                    foreach (geomPointItem geompnt in geom1)
                    {
                        XmlNode nov0 = Doc.CreateElement("Methods");
                        XmlNode nov1_0 = Doc.CreateElement("GeopointOpred");
                        string str = geompnt.pntMethod;
                        if (str != string.Empty)
                        {
                            if (!ls1.Contains(str))
                            {
                                nov1_0.InnerText = str;
                                nov0.AppendChild(nov1_0);
                                nov1.AppendChild(nov0);
                                ls1.Add(str);
                                hasPolygon1 = true;
                            }
                        }
                    }
                    // The same rule as for parcels applies: a part with no methods adds nothing.
                    if (hasPolygon1)
                    {
                        Node.AppendChild(nov1);
                        ok = true;
                    }
                }
            }
            if (ok)
                Parent.AppendChild(Node);
        }
    }

    public class eTochn_Geopoint6 : BaseXML9
    {
        /// <summary>
        /// Writes one TochnGeopointsParcel for each distinct non-empty point formula of each
        /// parcel; points with no formula, or with a formula already seen, add nothing.
        /// </summary>
        public eTochn_Geopoint6(XmlDocument doc,
                                   XmlNode Parent,
                                   ALLObjectInfoItem[] zc,
                                   out bool ok)
        {
            Doc = doc;
            Node = Doc.CreateElement("TochnGeopointsParcels");
            ok = false;
            foreach (ALLObjectInfoItem a in zc)
            {
                // b is reset for each parcel, so the same formula can appear once under every
                // parcel.
                List<string> b = new List<string>();
                geomPointItem[] geom = geomPointItem.GetObjectPoints(a.Id,true);

                foreach (geomPointItem geompnt in geom)
                {
                    // A row is created for every point but appended only when its formula is new;
                    // formulas F1, F1 and F2 give two rows.
                    XmlNode tg = Doc.CreateElement("TochnGeopointsParcel");
                    XmlNode tgCN = Doc.CreateElement("VellenixlNumberDefinition");
                    tgCN.InnerText = a.zuVellenixlNumber;
                    tg.AppendChild(tgCN);

                    string fr = geompnt.pntFormula;
                    // The formula must be neither empty nor null. Both comparisons are evaluated,
                    // and neither one dereferences the string.
                    if ((geompnt.pntFormula != string.Empty) & (geompnt.pntFormula != null))
                    {
                        if (!b.Contains(fr))
                        {
                            XmlNode tgFr = Doc.CreateElement("Formula");
                            tgFr.InnerText = fr;
                            tg.AppendChild(tgFr);
                            b.Add(fr);
                            Node.AppendChild(tg);
                            ok = true;
                        }
                    }
                }
            }
            // If no row was written, the container is dropped and ok stays false.
            if (ok)
                Parent.AppendChild(Node);
        }
    }

    public class eTochnPart_Geopoint6 : BaseXML9
    {
        public eTochnPart_Geopoint6(XmlDocument doc,
                                       XmlNode Parent,
                                       ALLObjectInfoItem[] zc,
                                       out bool ok)
        {
            Doc = doc;
            Node = Doc.CreateElement("TochnGeopointsSubParcels");
            ok = false;
            foreach (ALLObjectInfoItem a in zc)
            {
                // Part rows carry the parent parcel's vellenixl number plus
                // NumberRecordDefinition, unlike the "number/part" form used for methods.
                // Duplicate formulas are filtered per part, so each part can add its own rows.
                ALLObjPartInfoItem[] objparts = a.GetPartList();
                foreach (ALLObjPartInfoItem p in objparts)
                {
                    List<string> b = new List<string>();
                    geomPointItem[] geom = geomPointItem.GetObjectPartPoints(p.Id,true);
                    foreach (geomPointItem geompnt in geom)
                    {
                        XmlNode tg = Doc.CreateElement("TochnGeopointsSubParcel");
                        XmlNode tgCN = Doc.CreateElement("VellenixlNumberDefinition");
                        tgCN.InnerText = a.zuVellenixlNumber;
                        tg.AppendChild(tgCN);

                        string fr = geompnt.pntFormula;
                        if ((geompnt.pntFormula != string.Empty) & (geompnt.pntFormula != null))
                        {
                            if (!b.Contains(fr))
                            {
                                XmlNode tgFr = Doc.CreateElement("Formula");
                                tgFr.InnerText = fr;
                                tg.AppendChild(tgFr);
                                b.Add(fr);

                                // NumberRecordDefinition follows Formula, so each row reads parcel
                                // number, formula, then part record.
                                XmlNode tgNom = Doc.CreateElement("NumberRecordDefinition");
                                tgNom.InnerText = p.partNumberRecord;
                                tg.AppendChild(tgNom);

                                Node.AppendChild(tg);

                                ok = true;
                            }
                        }
                    }
                }
            }
            // The container is attached only when at least one part contributed a new formula.
            if (ok)
                Parent.AppendChild(Node);
        }
    }

    public class eTochnArea_Geopoint6 : BaseXML9
    {
        /// <summary>
        /// Writes one TochnAreaParcel, holding number, formula and area, for each parcel that has a
        /// formula. The row is built first and kept only if the formula check passes.
        /// </summary>
        public eTochnArea_Geopoint6(XmlDocument doc,
                                   XmlNode Parent,
                                   ALLObjectInfoItem[] zc,
                                   out bool ok)
        {
            Doc = doc;
            Node = Doc.CreateElement("TochnAreaParcels");
            ok = false;
            foreach (ALLObjectInfoItem a in zc)
            {
                XmlNode tg = Doc.CreateElement("TochnAreaParcel");
                XmlNode tgCN = Doc.CreateElement("VellenixlNumberDefinition");
                tgCN.InnerText = a.zuVellenixlNumber;
                tg.AppendChild(tgCN);
                XmlNode tgFr = Doc.CreateElement("Formula");
                tgFr.InnerText = a.zuFormula;
                tg.AppendChild(tgFr);
                XmlNode tgA = Doc.CreateElement("Area");
                XmlNode tgAValue = Doc.CreateElement("Area");
                XmlNode tgUnit = Doc.CreateElement("Unit");
                // The area is written without decimals, so 1234.4 becomes "1234"; the unit is a
                // fixed code string.
                tgAValue.InnerText = a.zuSquare.ToString("0");
                tgUnit.InnerText = "055";
                tgA.AppendChild(tgAValue);
                tgA.AppendChild(tgUnit);
                tg.AppendChild(tgA);

                if ((a.zuFormula != string.Empty) & (a.zuFormula != null))
                {
                    Node.AppendChild(tg);
                    ok = true;
                }
            }
            if (ok)
                Parent.AppendChild(Node);
        }
    }

    public class eTochnAreaPart_Geopoint6 : BaseXML9
    {
        /// <summary>
        /// Writes one TochnAreaSubParcel for each part that has a formula and is not marked
        /// partIsFull. Each row holds the parent parcel's number, the part's formula and record
        /// number, and the part's area.
        /// </summary>
        public eTochnAreaPart_Geopoint6(XmlDocument doc,
                                       XmlNode Parent,
                                       ALLObjectInfoItem[] zc,
                                       out bool ok)
        {
            Doc = doc;
            Node = Doc.CreateElement("TochnAreaSubParcels");
            ok = false;
            foreach (ALLObjectInfoItem a in zc)
            {
                ALLObjPartInfoItem[] objparts = a.GetPartList();
                foreach (ALLObjPartInfoItem p in objparts)
                {
                    XmlNode tg = Doc.CreateElement("TochnAreaSubParcel");
                    XmlNode tgCN = Doc.CreateElement("VellenixlNumberDefinition");
                    tgCN.InnerText = a.zuVellenixlNumber;
                    tg.AppendChild(tgCN);
                    XmlNode tgFr = Doc.CreateElement("Formula");
                    tgFr.InnerText = p.partFormula;
                    tg.AppendChild(tgFr);
                    XmlNode tgNum = Doc.CreateElement("NumberRecordDefinition");
                    tgNum.InnerText = p.partNumberRecord;
                    tg.AppendChild(tgNum);
                    XmlNode tgA = Doc.CreateElement("Area");
                    XmlNode tgAValue = Doc.CreateElement("Area");
                    XmlNode tgUnit = Doc.CreateElement("Unit");
                    // The part area arrives as text, and a decimal comma becomes a dot: "12,5" is
                    // written as "12.5". Unlike parcel areas, it is not rounded.
                    tgAValue.InnerText = p.dopSquareStr.Replace(',', '.');
                    tgUnit.InnerText = "055";
                    tgA.AppendChild(tgAValue);
                    tgA.AppendChild(tgUnit);
                    tg.AppendChild(tgA);

                    // Full parts are excluded, so a parcel whose only part is full contributes
                    // nothing here.
                    if ((p.partFormula != string.Empty) & (p.partFormula != null) & (!p.partIsFull))
                    {
                        Node.AppendChild(tg);
                        ok = true;
                    }
                }
            }
            // With no qualifying part anywhere, ok stays false and the empty container is not
            // attached.
            if (ok)
                Parent.AppendChild(Node);
        }
    }




}
