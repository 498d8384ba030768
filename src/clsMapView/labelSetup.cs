/*
 * Keeps label placements for map points and per-object view settings in memory and persists them
 * as an XML file. Two groups of parallel lists hold the data: one keyed by point id (label
 * position, base coordinates, point type, pointer flag, text) and one keyed by object id (scale,
 * extent, current offsets). Load and LoadXML rebuild both groups from a file, the first through
 * the XML DOM and the second by scanning text lines. Save merges the current object settings and a
 * layer's labelled points into the lists and rewrites the whole file. Lookups by id scan the lists
 * linearly, the last match wins, and a sentinel or caller default comes back when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Globalization;
using System.IO;
using grPointType = garveRo.grPointType;

namespace clsMapView
{
    public class LabelSetup
    {
        /// <summary>
        /// Label entries: lstId through lstText are parallel lists, so index i in each of the eight
        /// describes the same label. Every add or update in AddReq and the loaders touches all
        /// eight together to keep them aligned.
        /// </summary>
        private List<int> lstId = null;
        private List<int> lstObjectId = null;
        private List<int> lstX = null;
        private List<int> lstY = null;
        private List<double> lstbX = null;
        private List<double> lstbY = null;
        private List<int> lstTypePoint = null;
        private List<bool> lstPointer = null;
        private List<string> lstText = null;
        private List<int> lstScale = null;
        /// <summary>
        /// Map scale read from the MapScale element. It stays int.MinValue until a file supplies
        /// one, and neither loader resets it, so a file without it keeps the previous value. Scale
        /// returns it for objects with no entry.
        /// </summary>
        private int _scale = int.MinValue;

        /// <summary>
        /// Offsets last passed to Save; the constructor sets them to zero after loading.
        /// </summary>
        public int curdx = 0;
        public int curdy = 0;

        /// <summary>
        /// Per-object entries: lstObjectId, lstScale and these six lists are parallel by index.
        /// Loaders fill maxima with double.MinValue, minima with double.MaxValue and offsets with
        /// 0, because only ID and Scale are read back from a file. Save treats those sentinels as
        /// no value and omits the attribute.
        /// </summary>
        private List<double> lstXmax = null;
        private List<double> lstXmin = null;
        private List<double> lstYmax = null;
        private List<double> lstYmin = null;
        private List<int> lstCurDx = null;
        private List<int> lstCurDy = null;

        /// <summary>
        /// Loads at once, so the lists exist before any other call; a missing file gives empty
        /// lists rather than an error.
        /// </summary>
        public LabelSetup(string filename)
        {
            Load(filename);
            curdx = curdy = 0;
        }


        /// <summary>
        /// The attribute is created by the document that owns the node and then appended, which is
        /// what lets it attach to that node.
        /// </summary>
        private void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name, string value)
        {
            XmlAttribute xa = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            xa.Value = value;
        }

        /// <summary>
        /// Writes the whole store to filename after merging two inputs into it: the settings for
        /// one object, upserted by objectId, and every labelled point of aLayer, upserted through
        /// AddReq. Entries loaded earlier but absent from the layer are kept and written again.
        /// mapscale goes only to the file; _scale is left unchanged until the next load.
        /// </summary>
        public void Save(grLayer aLayer, int mapscale, string filename, int objectId, int objscale, int curdx, int curdy, double xmax, double xmin, double ymax, double ymin)
        {
            this.curdx = curdx;
            this.curdy = curdy;

            XmlDocument xmlFile = new XmlDocument();

            xmlFile.AppendChild(xmlFile.CreateXmlDeclaration("1.0", "windows-1251", null));
            XmlNode Root = xmlFile.CreateElement("OpenList");
            XmlNode XmlMapScale = xmlFile.CreateElement("MapScale");
            XmlNode XmlPoint = xmlFile.CreateElement("Point");

            AddAttribute(xmlFile, XmlPoint, "SCALE", mapscale.ToString());
            XmlMapScale.AppendChild(XmlPoint);
            Root.AppendChild(XmlMapScale);

            XmlNode XmlObjectScale = xmlFile.CreateElement("ObjectScale");
            // Every entry with this object id is updated, not just the first; a new entry is
            // appended only when none matched.
            bool Fnd = false;
            for (int i = 0; i < lstObjectId.Count; i++)
            {
                if (lstObjectId[i] == objectId)
                {
                    lstScale[i] = objscale;
                    lstXmax[i] = xmax;
                    lstYmax[i] = ymax;
                    lstXmin[i] = xmin;
                    lstYmin[i] = ymin;
                    lstCurDx[i] = curdx;
                    lstCurDy[i] = curdy;
                    Fnd = true;
                }
            }
            if (!Fnd)
            {
                lstObjectId.Add(objectId);
                lstScale.Add(objscale);
                lstXmax.Add(xmax);
                lstYmax.Add(ymax);
                lstXmin.Add(xmin);
                lstYmin.Add(ymin);
                lstCurDx.Add(curdx);
                lstCurDy.Add(curdy);
            }
            // Writes every object entry, including ones loaded from the file and not touched by
            // this call.
            for (int i = 0; i < lstObjectId.Count; i++)
            {
                XmlNode XmlObject = xmlFile.CreateElement("Object");
                AddAttribute(xmlFile, XmlObject, "ID", lstObjectId[i].ToString());
                AddAttribute(xmlFile, XmlObject, "Scale", lstScale[i].ToString());
                // Sentinel extents are left out, so an object saved with xmax double.MinValue gets
                // no Xmax attribute. Values use two decimals in the current culture, e.g. 1234.567
                // becomes 1234.57, or 1234,57 under a comma-decimal culture.
                if (lstXmax[i]!=double.MinValue) AddAttribute(xmlFile, XmlObject, "Xmax", lstXmax[i].ToString("0.00"));
                if (lstXmin[i] != double.MaxValue) AddAttribute(xmlFile, XmlObject, "Xmin", lstXmin[i].ToString("0.00"));
                if (lstYmax[i] != double.MinValue) AddAttribute(xmlFile, XmlObject, "Ymax", lstYmax[i].ToString("0.00"));
                if (lstYmin[i] != double.MaxValue) AddAttribute(xmlFile, XmlObject, "Ymin", lstYmin[i].ToString("0.00"));
                AddAttribute(xmlFile, XmlObject, "CurDx", lstCurDx[i].ToString());
                AddAttribute(xmlFile, XmlObject, "CurDy", lstCurDy[i].ToString());
                XmlObjectScale.AppendChild(XmlObject);
            }
            Root.AppendChild(XmlObjectScale);


            XmlNode XmlOpenListLayer = xmlFile.CreateElement("OpenListLayer");
            Root.AppendChild(XmlOpenListLayer);


            // Points whose ID is int.MinValue are skipped; the rest update or add an entry with
            // the label's current lX and lY as X and Y.
            foreach (grPoint p in aLayer._lstPoint)
            {
                if (p.ID != int.MinValue)                
                {
                    AddReq(p.ID, p.Label.lX, p.Label.lY, p);
                }
            }


            // bX and bY use the current culture's default double text, which may carry a comma
            // decimal separator; GetDoubleFromString accepts either separator when the file is
            // read back. Pointer is written as True or False, which Convert.ToBoolean reads back.
            for (int i = 0; i < lstId.Count; i++)
            {
                XmlNode XmlPointOld = xmlFile.CreateElement("Point");
                AddAttribute(xmlFile, XmlPointOld, "ID", lstId[i].ToString());
                AddAttribute(xmlFile, XmlPointOld, "X", lstX[i].ToString());
                AddAttribute(xmlFile, XmlPointOld, "Y", lstY[i].ToString());
                AddAttribute(xmlFile, XmlPointOld, "bX", lstbX[i].ToString());
                AddAttribute(xmlFile, XmlPointOld, "bY", lstbY[i].ToString());
                AddAttribute(xmlFile, XmlPointOld, "Type", lstTypePoint[i].ToString());
                AddAttribute(xmlFile, XmlPointOld, "Pointer", lstPointer[i].ToString());
                AddAttribute(xmlFile, XmlPointOld, "Text", lstText[i].ToString());
                XmlOpenListLayer.AppendChild(XmlPointOld);
            }

            // The declaration was appended first, so attaching the root now keeps the declaration
            // as the first node.
            xmlFile.AppendChild(Root);
            xmlFile.Save(filename);

        }

        /// <summary>
        /// Returns the index of the last entry that matches either by id or, when the point's ID is
        /// not int.MinValue, by exactly equal bX and bY plus equal label text; -1 when none
        /// matches. Example: a stored entry with ID 7 at bX 10.5, bY 20.0 and text A is found for a
        /// point with ID 9 and those same three values.
        /// </summary>
        public int FindId(grPoint point)
        {
            int i = -1;
            for (int id = 0; id < lstId.Count; id++)
            {
                if (lstId[id] == point.ID || (lstbX[id] == point.bX & lstbY[id] == point.bY & lstText[id] == point.Label.Text & point.ID != int.MinValue)) i = id;
            }
            return i;
        }

        /// <summary>
        /// Index of the last entry with this id, or -1; AddReq and GetNewLabelId rely on it.
        /// </summary>
        public int FindId(int Id)
        {
            int i = -1;
            for (int id = 0; id < lstId.Count; id++)
            {
                if (lstId[id] == Id) i = id;
            }
            return i;
        }

        /// <summary>
        /// Upserts the label for Id: x and y come from the arguments, while base coordinates, type,
        /// pointer flag and text come from point. The match is by id only, so the same point stored
        /// under another id gets a second entry.
        /// </summary>
        public void AddReq(int Id, int x, int y, grPoint point)
        {

            int idx = FindId(Id);
            if (idx == -1)
            {
                lstId.Add(Id);
                lstX.Add(x);
                lstY.Add(y);
                lstbX.Add(point.bX);
                lstbY.Add(point.bY);
                lstTypePoint.Add((int)point.PointType);
                lstPointer.Add(point.Label.Pointer);
                lstText.Add(point.Label.Text);
            }
            else
            {
                lstX[idx] = x;
                lstY[idx] = y;
                lstbX[idx] = point.bX;
                lstbY[idx] = point.bY;
                lstTypePoint[idx] = (int)point.PointType;
                lstPointer[idx] = point.Label.Pointer;
                lstText[idx] = point.Label.Text;
            }
        }

        /// <summary>
        /// Returns X of the last entry with this id, or int.MinValue when none has it. GetY, GetBX,
        /// GetBY, GetTypePoint and GetPointer below work the same way, each with its own fallback.
        /// </summary>
        public int GetX(int Id)
        {
            int r = int.MinValue;
            for (int id = 0; id < lstId.Count; id++)
            {
                if (lstId[id] == Id) r = lstX[id];
            }
            return r;
        }
        public int GetY(int Id)
        {
            int r = int.MinValue;
            for (int id = 0; id < lstId.Count; id++)
            {
                if (lstId[id] == Id) r = lstY[id];
            }
            return r;
        }
        public double GetBX(int Id)
        {
            double r = double.MinValue;
            for (int id = 0; id < lstId.Count; id++)
            {
                if (lstId[id] == Id) r = lstbX[id];
            }
            return r;
        }
        public double GetBY(int Id)
        {
            double r = double.MinValue;
            for (int id = 0; id < lstId.Count; id++)
            {
                if (lstId[id] == Id) r = lstbY[id];
            }
            return r;
        }
        /// <summary>
        /// The fallback is the caller's default cast to int. Loaded entries without a Type
        /// attribute hold int.MinValue and return that instead of the default.
        /// </summary>
        public int GetTypePoint(int Id, grPointType _default)
        {
            int r = (int)_default;
            for (int id = 0; id < lstId.Count; id++)
            {
                if (lstId[id] == Id) r = lstTypePoint[id];
            }
            return r;
        }
        public bool GetPointer(int Id)
        {
            bool r = false;
            for (int id = 0; id < lstId.Count; id++)
            {
                if (lstId[id] == Id) r = lstPointer[id];
            }
            return r;

        }
        /// <summary>
        /// Stored text is returned only for negative ids, such as those from GetNewLabelId; for an
        /// id of zero or above the default comes back even when an entry exists.
        /// </summary>
        public string GetText(int Id, string _default)
        {
            string r = _default;
            for (int id = 0; id < lstId.Count; id++)
            {
                if (lstId[id] == Id & Id < 0) r = lstText[id];
            }
            return r;

        }

        /// <summary>
        /// Scans the 100 ids from -2147483647 to -2147483548 and returns the first free id above the
        /// highest in use. With none in use r stays int.MinValue and the result is -2147483647; with
        /// -2147483640 in use the result is -2147483639. Gaps below the highest are not reused.
        /// </summary>
        public int GetNewLabelId()
        {
            int r = int.MinValue;
            for (int i = -2147483647; i <= -2147483548; i++)
            {
                if (FindId(i) != -1)
                {
                    r = i;
                }
            }
            r = r + 1;
            while (FindId(r) != -1) r++;
            return r;
        }

        /// <summary>
        /// Positional getters: Id here is a list index as returned by FindId, not a label id. An
        /// index outside the lists throws ArgumentOutOfRangeException, and the initial value of r
        /// is always replaced.
        /// </summary>
        public int GetXInd(int Id)
        {
            int r = int.MinValue;
            r = lstX[Id];
            return r;
        }

        public int GetYInd(int Id)
        {
            int r = int.MinValue;
            r = lstY[Id];
            return r;
        }

        public double GetBXInd(int Id)
        {
            double r = double.MinValue;
            r = lstbX[Id];
            return r;
        }

        public double GetBYInd(int Id)
        {
            double r = double.MinValue;
            r = lstbY[Id];
            return r;
        }

        public int GetTypePointInd(int Id, grPointType _default)
        {
            int r = (int)_default;
            r = lstTypePoint[Id];
            return r;

        }

        public bool GetPointerInd(int Id)
        {
            bool r = false;
            r = lstPointer[Id];
            return r;

        }

        /// <summary>
        /// Tries a dot first: commas become dots and the text is read with the invariant culture,
        /// so 12,5 and 12.5 both give 12.5. If that throws, dots become commas and the current
        /// culture is tried; a failure there propagates to the caller.
        /// </summary>
        public double GetDoubleFromString(String value)
        {
            String s_value = value;
            double d_value = 0;
            try
            {
                s_value = value.Replace(",", ".");
                d_value = Convert.ToDouble(s_value, CultureInfo.InvariantCulture);
            }
            catch
            {
                s_value = value.Replace(".", ",");
                d_value = Convert.ToDouble(s_value);
            }

            return d_value;

        }

        /// <summary>
        /// Scale of the last entry for this object, or the map scale from the file when the object
        /// has none.
        /// </summary>
        public int Scale(int objectId)
        {
            int scale = this._scale;
            for (int i = 0; i < lstObjectId.Count; i++)
            {
                if (lstObjectId[i] == objectId)
                {
                    scale = lstScale[i];
                }
            }
            return scale;
        }
        /// <summary>
        /// Offsets fall back to 0 for unknown objects; after a load every object has 0 here until
        /// Save stores a value.
        /// </summary>
        public int CurDx(int objectId)
        {
            int curdx = 0;
            for (int i = 0; i < lstObjectId.Count; i++)
            {
                if (lstObjectId[i] == objectId)
                {
                    curdx = lstCurDx[i];
                }
            }
            return curdx;
        }

        public int CurDy(int objectId)
        {
            int curdy = 0;
            for (int i = 0; i < lstObjectId.Count; i++)
            {
                if (lstObjectId[i] == objectId)
                {
                    curdy = lstCurDy[i];
                }
            }
            return curdy;
        }

        /// <summary>
        /// Extent getters fall back to the same sentinels Save uses to omit attributes:
        /// double.MaxValue for minima, double.MinValue for maxima. Since loaders never read
        /// extents, these return sentinels until Save stores real values in this instance.
        /// </summary>
        public double Xmin(int objectId)
        {
            double xmin = double.MaxValue;
            for (int i = 0; i < lstObjectId.Count; i++)
            {
                if (lstObjectId[i] == objectId)
                {
                    xmin = lstXmin[i];
                }
            }
            return xmin;
        }
        public double Ymin(int objectId)
        {
            double ymin = double.MaxValue;
            for (int i = 0; i < lstObjectId.Count; i++)
            {
                if (lstObjectId[i] == objectId)
                {
                    ymin = lstYmin[i];
                }
            }
            return ymin;
        }

        public double Xmax(int objectId)
        {
            double xmax = double.MinValue;
            for (int i = 0; i < lstObjectId.Count; i++)
            {
                if (lstObjectId[i] == objectId)
                {
                    xmax = lstXmax[i];
                }
            }
            return xmax;
        }
        public double Ymax(int objectId)
        {
            double ymax = double.MinValue;
            for (int i = 0; i < lstObjectId.Count; i++)
            {
                if (lstObjectId[i] == objectId)
                {
                    ymax = lstYmax[i];
                }
            }
            return ymax;
        }

        /// <summary>
        /// Line readers for LoadXML. Each requires a space before field= in the line, splits the
        /// line on spaces, takes the first token containing field= and returns the text between its
        /// first two quote marks. For example, ID on the line &lt;Object ID="5" Scale="2000" /&gt;
        /// gives 5. A missing field gives Int32.MinValue; an unparsable value throws.
        /// </summary>
        private Int32 GetValueInt(string field, string line)
        {
            if (line.Contains(" " + field + "="))
            {
                string[] ss = line.Split(' ');
                foreach (string s in ss)
                {
                    if (s.Contains(field + "="))
                    {
                        string[] ss1 = s.Split('"');
                        return Convert.ToInt32(ss1[1]);
                    }
                }
                return Int32.MinValue;
            }
            else return Int32.MinValue;
        }

        /// <summary>
        /// Same lookup as GetValueInt, returning the raw value or an empty string.
        /// </summary>
        private string GetValueStr(string field, string line)
        {
            if (line.Contains(" " + field + "="))
            {
                string[] ss = line.Split(' ');
                foreach (string s in ss)
                {
                    if (s.Contains(field + "="))
                    {
                        string[] ss1 = s.Split('"');
                        return ss1[1];
                    }
                }
                return string.Empty;
            }
            else return string.Empty;
        }

        /// <summary>
        /// Same lookup, converted with Convert.ToBoolean; false when absent.
        /// </summary>
        private Boolean GetValueBool(string field, string line)
        {
            if (line.Contains(" " + field + "="))
            {
                string[] ss = line.Split(' ');
                foreach (string s in ss)
                {
                    if (s.Contains(field + "="))
                    {
                        string[] ss1 = s.Split('"');
                        return Convert.ToBoolean(ss1[1]);
                    }
                }
                return false;
            }
            else return false;
        }

        /// <summary>
        /// Same lookup parsed by GetDoubleFromString; Double.MinValue when absent, matching the
        /// loaders' no-value sentinel for bX and bY.
        /// </summary>
        private double GetValueDouble(string field, string line)
        {
            if (line.Contains(" " + field + "="))
            {
                string[] ss = line.Split(' ');
                foreach (string s in ss)
                {
                    if (s.Contains(field + "="))
                    {
                        string[] ss1 = s.Split('"');
                        return GetDoubleFromString(ss1[1]);
                    }
                }
                return Double.MinValue; 
            }
            else return Double.MinValue;
        }

        /// <summary>
        /// Reads all point attributes from one line in a single pass over its space-separated
        /// tokens. Absent fields keep the defaults set first: int.MinValue, double.MinValue, false
        /// and an empty string.
        /// </summary>
        private void GetValuePoint(string line,
            out Int32 id, out Int32 x, out Int32 y, 
            out double bx, out double by, out Int32 type, 
            out Boolean pointer, out string text)
        {
            type = y = x = id = int.MinValue;
            bx = by = double.MinValue;
            pointer = false;
            text = string.Empty;

            string[] ss = line.Split(' ');
            foreach (string s in ss)
            {
                // Branch order matters: bX= and bY= are tested before X= and Y=, because a token
                // such as bX="12.5" also contains X= and would otherwise be parsed as an integer X
                // and throw.
                if (s.Contains("ID="))
                {
                    string[] ss1 = s.Split('"');
                    id = Convert.ToInt32(ss1[1]);
                }
                else if (s.Contains("bX="))
                {
                    string[] ss1 = s.Split('"');
                    bx = GetDoubleFromString(ss1[1]);
                }
                else if (s.Contains("bY="))
                {
                    string[] ss1 = s.Split('"');
                    by = GetDoubleFromString(ss1[1]);
                }
                else if (s.Contains("X="))
                {
                    string[] ss1 = s.Split('"');
                    x = Convert.ToInt32(ss1[1]);
                }
                else if (s.Contains("Y="))
                {
                    string[] ss1 = s.Split('"');
                    y = Convert.ToInt32(ss1[1]);
                }
                else if (s.Contains("Type="))
                {
                    string[] ss1 = s.Split('"');
                    type = Convert.ToInt32(ss1[1]);
                }
                else if (s.Contains("Pointer="))
                {
                    string[] ss1 = s.Split('"');
                    pointer = Convert.ToBoolean(ss1[1]);
                }
                else if (s.Contains("Text="))
                {
                    string[] ss1 = s.Split('"');
                    text = ss1[1];
                }
            }

        }

        /// <summary>
        /// Rebuilds both groups of lists from the XML file through the DOM. Fresh lists are created
        /// first, so earlier entries are dropped even when the file does not exist, and a missing
        /// file returns true with empty lists. Malformed XML or a missing required attribute
        /// throws; otherwise the result is true.
        /// </summary>
        public Boolean Load(string filename)
        {
            lstId = new List<int>();
            lstObjectId = new List<int>();
            lstX = new List<int>();
            lstY = new List<int>();
            lstbX = new List<double>();
            lstbY = new List<double>();
            lstTypePoint = new List<int>();
            lstPointer = new List<bool>();
            lstText = new List<string>();
            lstScale = new List<int>();
            lstXmax = new List<double>();
            lstXmin = new List<double>();
            lstYmax = new List<double>();
            lstYmin = new List<double>();
            lstCurDx = new List<int>();
            lstCurDy = new List<int>();



            lstId.Clear();
            lstX.Clear();
            lstY.Clear();
            lstbX.Clear();
            lstbY.Clear();
            lstTypePoint.Clear();
            lstPointer.Clear();
            lstText.Clear();
            lstObjectId.Clear();
            lstScale.Clear();
            if (File.Exists(filename))
            {
                XmlDocument xmlFile = new XmlDocument();
                xmlFile.Load(filename);


                XmlNodeList xmlPoint = xmlFile.GetElementsByTagName("MapScale");
                if (xmlPoint.Count > 0)
                {
                    // Each child of the first MapScale element overwrites _scale, so the last
                    // child's SCALE wins; a child without SCALE throws.
                    foreach (XmlNode xn in xmlPoint[0].ChildNodes)
                    {
                        _scale = Convert.ToInt32(xn.Attributes["SCALE"].Value);

                    }
                }

                XmlNodeList xmlObjectScale = xmlFile.GetElementsByTagName("ObjectScale");
                if (xmlObjectScale.Count > 0)
                {
                    foreach (XmlNode xn in xmlObjectScale[0].ChildNodes)
                    {
                        // Only ID and Scale are read here, so extents start as sentinels and
                        // offsets as zero.
                        lstObjectId.Add(Convert.ToInt32(xn.Attributes["ID"].Value));
                        lstScale.Add(Convert.ToInt32(xn.Attributes["Scale"].Value));
                        lstXmax.Add(double.MinValue);
                        lstXmin.Add(double.MaxValue);
                        lstYmax.Add(double.MinValue);
                        lstYmin.Add(double.MaxValue);
                        lstCurDx.Add(0);
                        lstCurDy.Add(0);
                    }
                }

                XmlNodeList xmlOpenListLayer = xmlFile.GetElementsByTagName("OpenListLayer");
                if (xmlOpenListLayer.Count > 0)
                {

                    foreach (XmlNode xn in xmlOpenListLayer[0].ChildNodes)
                    {
                        // ID, X and Y are required. The other attributes are optional and default
                        // to double.MinValue, int.MinValue, false or an empty string.
                        lstId.Add(Convert.ToInt32(xn.Attributes["ID"].Value));
                        lstX.Add(Convert.ToInt32(xn.Attributes["X"].Value));
                        lstY.Add(Convert.ToInt32(xn.Attributes["Y"].Value));
                        if (xn.Attributes["bX"] != null) lstbX.Add(GetDoubleFromString(xn.Attributes["bX"].Value)); else lstbX.Add(double.MinValue);
                        if (xn.Attributes["bY"] != null) lstbY.Add(GetDoubleFromString(xn.Attributes["bY"].Value)); else lstbY.Add(double.MinValue);
                        if (xn.Attributes["Type"] != null) lstTypePoint.Add(Convert.ToInt32(xn.Attributes["Type"].Value)); else lstTypePoint.Add(int.MinValue);
                        if (xn.Attributes["Pointer"] != null) lstPointer.Add(Convert.ToBoolean(xn.Attributes["Pointer"].Value)); else lstPointer.Add(false);
                        if (xn.Attributes["Text"] != null) lstText.Add(xn.Attributes["Text"].Value.ToString()); else lstText.Add(string.Empty);
                    }
                }


                return true;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the same lists by reading the file as text in code page 1251 instead of parsing
        /// it as XML. Each line is classified by substring: Point SCALE= sets the map scale, Object
        /// ID= adds an object entry and Point ID= adds a label entry. This expects one element per
        /// line, with the named attribute right after the element name as in the attribute order
        /// Save writes. The result is true whether or not the file exists.
        /// </summary>
        public Boolean LoadXML(string filename)
        {
            lstId = new List<int>();
            lstObjectId = new List<int>();
            lstX = new List<int>();
            lstY = new List<int>();
            lstbX = new List<double>();
            lstbY = new List<double>();
            lstTypePoint = new List<int>();
            lstPointer = new List<bool>();
            lstText = new List<string>();
            lstScale = new List<int>();
            lstXmax = new List<double>();
            lstXmin = new List<double>();
            lstYmax = new List<double>();
            lstYmin = new List<double>();
            lstCurDx = new List<int>();
            lstCurDy = new List<int>();


            lstId.Clear();
            lstX.Clear();
            lstY.Clear();
            lstbX.Clear();
            lstbY.Clear();
            lstTypePoint.Clear();
            lstPointer.Clear();
            lstText.Clear();
            lstObjectId.Clear();
            lstScale.Clear();

            if (File.Exists(filename))
            {
                
                StreamReader SR = null;

                CultureInfo cultureInfo = new CultureInfo("en-US");
                SR = new StreamReader(filename, Encoding.GetEncoding(1251), false);
                while (!SR.EndOfStream)
                {
                    string line = SR.ReadLine();

                    if (line.Contains("Point SCALE="))
                    {
                        _scale = GetValueInt("SCALE", line);
                    }
  
                    if (line.Contains("Object ID="))
                    {
                        // As in Load, only ID and Scale are taken; extents start as sentinels and
                        // offsets as zero.
                        lstObjectId.Add(GetValueInt("ID", line));
                        lstScale.Add(GetValueInt("Scale", line));
                        lstXmax.Add(double.MinValue);
                        lstXmin.Add(double.MaxValue);
                        lstYmax.Add(double.MinValue);
                        lstYmin.Add(double.MaxValue);
                        lstCurDx.Add(0);
                        lstCurDy.Add(0);
                    }

                    // GetValuePoint leaves missing attributes at the defaults Load uses for absent
                    // optional ones. The difference is that a missing ID, X or Y gives
                    // int.MinValue here instead of an exception.
                    if (line.Contains("Point ID="))
                    {
                        Int32 id, x, y, type;
                        double bx, by;
                        Boolean pointer;
                        string text;

                        GetValuePoint(line, out id, out x, out y, out bx, out by, out type, out pointer, out text);

                        lstId.Add(id);
                        lstX.Add(x);
                        lstY.Add(y);
                        lstbX.Add(bx);
                        lstbY.Add(by);
                        lstTypePoint.Add(type);
                        lstPointer.Add(pointer);
                        lstText.Add(text);

                    }


                }
                SR.Close();
            }

            return true;
        }
    }
}
