/*
 * Keeps label positions and per-object view settings in parallel lists, reads them from an XML
 * file and writes them back. The constructor calls Load, which rebuilds every list from the file's
 * MapScale, ObjectScale and OpenListLayer sections. Callers then read values by label id, by list
 * index or by object id. Save merges one object's scale, bounds and offsets, plus every labelled
 * point of a layer, into the lists through AddReq. It then writes the whole list state out again,
 * so labels loaded from the file but absent from the layer are kept. Lookups scan the lists
 * linearly and the last match wins.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using kiCommonType;
using System.Xml;

namespace garveRo
{
    public class LabelSetup
    {
        /// <summary>
        /// Label lists kept in step: index i in lstId, lstX, lstY, lstbX, lstbY, lstTypePoint,
        /// lstPointer, lstText and lstAngle describes one label. Every add or update must touch all
        /// nine together, as AddReq and Load do.
        /// </summary>
        private List<long> lstId = null;
        private List<long> lstObjectId = null;
        private List<int> lstX = null;
        private List<int> lstY = null;

        /// <summary>
        /// bX and bY are stored as doubles and written with the current culture's ToString, which
        /// is why loading goes through GetDoubleFromString.
        /// </summary>
        private List<double> lstbX = null;
        private List<double> lstbY = null;

        private List<int> lstTypePoint = null;
        private List<bool> lstPointer = null;

        private List<string> lstText = null;
        private List<int> lstAngle = null;

        private List<int> lstScale = null;

        /// <summary>
        /// Map-wide scale read from the MapScale section. Scale returns it for objects that have no
        /// entry of their own, and it stays int.MinValue when the file lacks that section.
        /// </summary>
        private int _scale = int.MinValue;

        /// <summary>
        /// Offsets reset to 0 by the constructor and overwritten by Save with the values it is
        /// given.
        /// </summary>
        public int curdx = 0;
        public int curdy = 0;

        /// <summary>
        /// Object bounds, parallel to lstObjectId. double.MinValue in a max list and
        /// double.MaxValue in a min list mean no value is known, and Save leaves such entries out
        /// of the file.
        /// </summary>
        private List<double> lstXmax = null;
        private List<double> lstXmin = null;
        private List<double> lstYmax = null;
        private List<double> lstYmin = null;

        /// <summary>
        /// Per-object offsets parallel to lstObjectId. Load fills them with 0 because it does not
        /// read CurDx or CurDy back.
        /// </summary>
        private List<int> lstCurDx = null;
        private List<int> lstCurDy = null;

        /// <summary>
        /// Loading runs first, so a missing file just leaves every list empty. Pass loadpoint false
        /// to read only the map and object scales and skip the label entries.
        /// </summary>
        public LabelSetup(string filename, bool loadpoint = true)
        {
         
            Load(filename, loadpoint);
            
            curdx = curdy = 0;
        }


        /// <summary>
        /// Creates the attribute through the owning document and appends it to the node. Appending
        /// a name the node already has replaces that attribute.
        /// </summary>
        private void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name, string value)
        {
            XmlAttribute xa = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            xa.Value = value;
        }

        /// <summary>
        /// The object record and the layer's points are merged into the lists before anything is
        /// written, so the file reflects the in-memory state after the merge. Example: saving
        /// object 7 with scale 500 and then again with 1000 leaves one Object entry with Scale
        /// 1000.
        /// </summary>
        public void Save(grLayer aLayer, int mapscale, string filename, long objectId, int objscale, int curdx, int curdy, double xmax, double xmin, double ymax, double ymin)
       {
           
            this.curdx = curdx;
            this.curdy = curdy;

            XmlDocument xmlDoc = new XmlDocument();
            // The declaration names windows-1251, and XmlDocument.Save writes the file in the
            // encoding its declaration names.
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "windows-1251", null));

            XmlNode xrnParent = xmlDoc.CreateElement("OpenList");
            
            XmlNode xrnMapScale = xmlDoc.CreateElement("MapScale");
                XmlNode xrnScalePoint = xmlDoc.CreateElement("Point");
                AddAttribute(xmlDoc, xrnScalePoint, "SCALE", mapscale.ToString());
                xrnMapScale.AppendChild(xrnScalePoint);
            xrnParent.AppendChild(xrnMapScale);


            XmlNode xrnObjectScale = xmlDoc.CreateElement("ObjectScale");
            
            // Updates every entry with this object id rather than stopping at the first. f records
            // whether any entry matched, so a new object row is appended only when none did.
            bool f = false;
            for(int i=0;i<lstObjectId.Count;i++)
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

                    f = true;
                }
            }
            if (!f)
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

            // Writes one Object element per tracked object, including those only loaded from the
            // file and not touched by this call.
            for (int i = 0; i < lstObjectId.Count; i++)
            {
                XmlNode xrnPointObject = xmlDoc.CreateElement("Object");
                    AddAttribute(xmlDoc, xrnPointObject, "ID", lstObjectId[i].ToString());
                    AddAttribute(xmlDoc, xrnPointObject, "Scale", lstScale[i].ToString());

                    // если значение реальной точки экрана не определилось, то
                    // не пишем значения в файл

                    if (lstXmax[i] != double.MinValue) AddAttribute(xmlDoc, xrnPointObject, "Xmax", lstXmax[i].ToString("0.00"));
                    if (lstXmin[i] != double.MaxValue) AddAttribute(xmlDoc, xrnPointObject, "Xmin", lstXmin[i].ToString("0.00"));
                    if (lstYmax[i] != double.MinValue) AddAttribute(xmlDoc, xrnPointObject, "Ymax", lstYmax[i].ToString("0.00"));
                    if (lstYmin[i] != double.MaxValue) AddAttribute(xmlDoc, xrnPointObject, "Ymin", lstYmin[i].ToString("0.00"));

                    AddAttribute(xmlDoc, xrnPointObject, "CurDx", lstCurDx[i].ToString());
                    AddAttribute(xmlDoc, xrnPointObject, "CurDy", lstCurDy[i].ToString());

                xrnObjectScale.AppendChild(xrnPointObject);
            }
            xrnParent.AppendChild(xrnObjectScale);

            XmlNode xrnPList = xmlDoc.CreateElement("OpenListLayer");
            xrnParent.AppendChild(xrnPList);


            // Points whose ID is int.MinValue are skipped. All others are merged by id, with their
            // label's current lX and lY as the stored position.
            foreach (grPoint point in aLayer._lstPoint)
            {
                if (point.ID != int.MinValue)
                {
                    AddReq(point.ID, point.Label.lX, point.Label.lY, point);
                }
            }

            // Every label in the lists is written, so entries loaded from the file whose points
            // are not in the layer survive the save.
            for (int i = 0; i < lstId.Count; i++)
            {
                XmlNode xrnPoint = xmlDoc.CreateElement("Point");
                AddAttribute(xmlDoc, xrnPoint, "ID", lstId[i].ToString());
                AddAttribute(xmlDoc, xrnPoint, "X", lstX[i].ToString());
                AddAttribute(xmlDoc, xrnPoint, "Y", lstY[i].ToString());
                // Written with the current culture, so the decimal separator may be a comma. Load
                // reads it back through GetDoubleFromString, which accepts either separator.
                AddAttribute(xmlDoc, xrnPoint, "bX", lstbX[i].ToString());
                AddAttribute(xmlDoc, xrnPoint, "bY", lstbY[i].ToString());

                AddAttribute(xmlDoc, xrnPoint, "Type", lstTypePoint[i].ToString());

                AddAttribute(xmlDoc, xrnPoint, "Pointer", lstPointer[i].ToString());

                AddAttribute(xmlDoc, xrnPoint, "Text", lstText[i].ToString());

                AddAttribute(xmlDoc, xrnPoint, "Angle", lstAngle[i].ToString());

                xrnPList.AppendChild(xrnPoint);
            }

            xmlDoc.AppendChild(xrnParent);
            xmlDoc.Save(filename);
        }

        /// <summary>
        /// Returns the last index whose id equals point.ID, or whose bX, bY and text all match the
        /// point when the point's ID is not int.MinValue. Returns -1 when nothing matches. A label
        /// whose id differs but whose position and text are unchanged is still found.
        /// </summary>
        public int FindId(grPoint point)
        {
            int res = -1;
            
            for (int i = 0; i < lstId.Count;i++)
                {
                    if (lstId[i] == point.ID || (lstbX[i] == point.bX && lstbY[i] == point.bY && lstText[i] == point.Label.Text && point.ID!=int.MinValue)) res = i;
                }
           
            return res;
        }

        /// <summary>
        /// Scans all entries and keeps the last match, so with duplicate ids the highest index is
        /// returned. -1 means the id is absent, which AddReq treats as a new label.
        /// </summary>
        public int FindId(long Id)
        {
            int res = -1;

            for (int i = 0; i < lstId.Count; i++)
            {
                if (lstId[i] == Id) res = i;
            }

            return res;
        }

        /// <summary>
        /// Upserts one label. A new id appends one value to each of the nine label lists, and a
        /// known id overwrites them in place, so the lists stay the same length.
        /// </summary>
        public void AddReq(long Id, int x, int y, grPoint point)
        {
            int i = FindId(Id);
            if (i == -1)
            {
                lstId.Add(Id);  
                lstX.Add(x);
                lstY.Add(y);

                lstbX.Add(point.bX);
                lstbY.Add(point.bY);

                lstTypePoint.Add((int)point.PointType);

                lstPointer.Add(point.Label.Pointer);
                lstText.Add(point.Label.Text);

                lstAngle.Add(Convert.ToInt32(point.Label.angle));
            }
            else
            {
                lstX[i] = x;
                lstY[i] = y;

                lstbX[i] = point.bX;
                lstbY[i] = point.bY;

                lstTypePoint[i] = (int)point.PointType;

                lstPointer[i] = point.Label.Pointer;
                lstText[i] = point.Label.Text;

                lstAngle[i] = Convert.ToInt32(point.Label.angle);
            }
        }

        /// <summary>
        /// Id-based getters: each scans the whole list and returns the value of the last entry with
        /// that id. When the id is absent each returns a fallback: int.MinValue for X and Y,
        /// double.MinValue for bX and bY, the caller's default for the type, false for Pointer and
        /// 0 for the angle.
        /// </summary>
        public int GetX(int Id)
        {
            
            int x = int.MinValue;

                for (int i = 0; i < lstId.Count; i++)
                {
                    if (lstId[i] == Id) x = lstX[i];
                }
            
            return x;
        }

        public int GetY(int Id)
        {
            
            int y = int.MinValue;

                for (int i = 0; i < lstId.Count; i++)
                {
                    if (lstId[i] == Id) y = lstY[i];
                }
           
            return y;
        }

        public double GetBX(int Id)
        {

            double bx = double.MinValue;

            for (int i = 0; i < lstId.Count; i++)
            {
                if (lstId[i] == Id) bx = lstbX[i];
            }

            return bx;
        }

        public double GetBY(int Id)
        {

            double by = double.MinValue;

            for (int i = 0; i < lstId.Count; i++)
            {
                if (lstId[i] == Id) by = lstbY[i];
            }

            return by;
        }

        /// <summary>
        /// The default comes back as an int, so the caller casts the result to grPointType, as
        /// AddNew does.
        /// </summary>
        public int GetTypePoint(int Id, grPointType _default)
        {

            int t = (int)_default;

                for (int i = 0; i < lstId.Count; i++)
                {
                    if (lstId[i] == Id) t = lstTypePoint[i];
                }
            
            return t;
        }

        public bool GetPointer(int Id)
        {

            bool p = false;

                for (int i = 0; i < lstId.Count; i++)
                {
                    if (lstId[i] == Id) p = lstPointer[i];
                }
            
            return p;
        }

        public int GetAngle(int Id)
        {

            int a = 0;

                for (int i = 0; i < lstId.Count; i++)
                {
                    if (lstId[i] == Id) a = lstAngle[i];
                }
            
            return a;
        }

        /// <summary>
        /// Stored text is returned only for negative ids, such as the int.MinValue-based ids from
        /// GetNewLabelId. For any id of 0 or more the caller's default comes back even when the
        /// label exists.
        /// </summary>
        public string GetText(int Id, string _default)
        {

            string t = _default;

                for (int i = 0; i < lstId.Count; i++)
                {
                    if (lstId[i] == Id && Id<0) t = lstText[i];
                }
            
            return t;
        }

        /// <summary>
        /// Scans ids int.MinValue+1 through int.MinValue+100 and returns the first free id above the
        /// highest in use. If none is used, the result is int.MinValue+1. If the last slot is taken,
        /// the result falls outside the range that AddNew reads back.
        /// </summary>
        public int GetNewLabelId()
        {
            int id = int.MinValue;

            for (int i = int.MinValue + 1; i <= int.MinValue + 100; i++)
            {
                if (FindId(i) != -1)
                {
                    id = i;
                }
            }

            // Steps past the highest used id in the scanned range and past any used ids beyond it.
            // Example: with int.MinValue+1 and int.MinValue+3 in use, id becomes int.MinValue+3
            // and the result is int.MinValue+4, leaving +2 unused.
            id = id + 1;
            while (FindId(id) != -1) id++;
            return id;
        }

        /// <summary>
        /// Index-based getters: Id here is a list position, such as a FindId result, not a label
        /// id. A position outside the lists throws ArgumentOutOfRangeException, and the initial
        /// value is always overwritten.
        /// </summary>
        public int GetXInd(int Id)
        {
            int x = int.MinValue;

            x = lstX[Id];

            return x;
        }

        public int GetYInd(int Id)
        {
            int y = int.MinValue;

            y = lstY[Id];

            return y;
        }

        public double GetBXInd(int Id)
        {
            double bx = double.MinValue;

            bx = lstbX[Id];

            return bx;
        }

        public double GetBYInd(int Id)
        {
            double by = double.MinValue;

            by = lstbY[Id];

            return by;
        }

        public int GetTypePointInd(int Id, grPointType _default)
        {
            int t = (int)_default;

            t = lstTypePoint[Id];
                
            return t;
        }

        public bool GetPointerInd(int Id)
        {
            bool p = false;

            p = lstPointer[Id];

            return p;
        }

        public int GetAngleInd(int Id)
        {
            int a = 0;

            a = lstAngle[Id];
                
            return a;
        }

        /// <summary>
        /// Tries a dot separator first, then a comma, so files written under either culture setting
        /// load. Text that cannot be parsed yields 0 instead of throwing.
        /// </summary>
        public double GetDoubleFromString(string value)
        {
            string val = value;
            double db = 0;
            
            try
            {
                // Example: "12,50" becomes "12.50" and parses as 12.5 under the invariant culture.
                val = value.Replace(",", ".");
                db = Convert.ToDouble(val, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                try
                {
                    // Reached only when the invariant parse fails. This retry uses the current
                    // culture with a comma as the separator.
                    val = value.Replace(".", ",");
                    db = Convert.ToDouble(val);
                }
                catch
                {
                    db = 0;
                }
            }
            
            return db;
        }

        /// <summary>
        /// The last matching object entry wins. Objects without an entry get the map-wide _scale.
        /// </summary>
        public int Scale(long objectId)
        {
            int s = _scale;
            
            for (int i = 0; i < lstObjectId.Count; i++)
            {
                if (lstObjectId[i] == objectId)
                {
                    s = lstScale[i];
                }
            }
            
            return s;
        }

        /// <summary>
        /// Returns 0 for unknown objects and, after a fresh Load, for every object, since Load
        /// fills offsets with 0.
        /// </summary>
        public int CurDx(long objectId)
        {
            int cdx = 0;

            for (int i = 0; i < lstObjectId.Count; i++)
            {
                if (lstObjectId[i] == objectId)
                {
                    cdx = lstCurDx[i];
                }
            }

            return cdx;
        }

        public int CurDy(long objectId)
        {
            int cdy = 0;

            for (int i = 0; i < lstObjectId.Count; i++)
            {
                if (lstObjectId[i] == objectId)
                {
                    cdy = lstCurDy[i];
                }
            }

            return cdy;
        }

        /// <summary>
        /// Unknown objects get double.MaxValue for the minimums and double.MinValue for the
        /// maximums, the same sentinels Save treats as no value.
        /// </summary>
        public double Xmin(long objectId)
        {
            double x = double.MaxValue;

            for (int i = 0; i < lstObjectId.Count; i++)
            {
                if (lstObjectId[i] == objectId)
                {
                    x = lstXmin[i];
                }

            }

            return x;
        }

        public double Ymin(long objectId)
        {
            double y = double.MaxValue;

            for (int i = 0; i < lstObjectId.Count; i++)
            {
                if (lstObjectId[i] == objectId)
                {
                    y = lstYmin[i];
                }

            }

            return y;
        }

        public double Xmax(long objectId)
        {
            double x = double.MinValue;

            for (int i = 0; i < lstObjectId.Count; i++)
            {
                if (lstObjectId[i] == objectId)
                {
                    x = lstXmax[i];
                }

            }

            return x;
        }

        public double Ymax(long objectId)
        {
            double y = double.MinValue;

            for (int i = 0; i < lstObjectId.Count; i++)
            {
                if (lstObjectId[i] == objectId)
                {
                    y = lstYmax[i];
                }

            }

            return y;
        }

        /// <summary>
        /// Rebuilds labels with ids int.MinValue+1 through int.MinValue+99 on the small map
        /// control's layer. Each found id adds one grPoint built from the stored values, with the
        /// fallbacks the Get methods supply. Every Get call rescans the lists, so each label costs
        /// several full scans.
        /// </summary>
        public void AddNewSmall(_ctrlMapSmall actrl)
        {
            for (int i = int.MinValue + 1; i < int.MinValue + 100; i++)
            {
                if (FindId(i) != -1)
                    actrl.objDataSmall._lstPoint.Add(new grPoint(i, GetBX(i), GetBY(i), GetText(i, "Новая надпись"), (grPointType)GetTypePoint(i, grPointType.ptInVisible), false, false, System.Drawing.Color.Black, System.Drawing.Color.Black, actrl.panMap, GetX(i), GetY(i), GetBX(i), GetBY(i),GetPointer(i)));
            }
        }

        /// <summary>
        /// Same scan as AddNewSmall, adding the labels to the main map control's layer instead.
        /// </summary>
        public void AddNew(_ctrlMap actrl)
        {
            for (int i = int.MinValue + 1; i < int.MinValue + 100; i++)
            {
                if (FindId(i) != -1)
                    actrl.objZU_ISX._lstPoint.Add(new grPoint(i, GetBX(i), GetBY(i), GetText(i, "Новая надпись"), (grPointType)GetTypePoint(i, grPointType.ptInVisible), false, false, System.Drawing.Color.Black, System.Drawing.Color.Black, actrl.panMap, GetX(i), GetY(i), GetBX(i), GetBY(i), GetPointer(i)));
            }
        }
        
        /// <summary>
        /// Attribute scanner for one raw XML line. The line must contain " field=" with a leading
        /// space. The line is then split on spaces, and the first token containing field= yields
        /// the text between its first pair of double quotes. Example: for field Scale and a line
        /// holding Scale="500", the result is 500. The string, bool and double variants work the
        /// same way and fall back to an empty string, false and double.MinValue.
        /// </summary>
        private int GetValueInt(string field, string line)
        {
            if (line.Contains(" " + field + "="))
            {
                string[] s1 = line.Split(' ');
                foreach (string s in s1)
                {
                    if (s.Contains(field + "="))
                    {
                        string[] s2 = s.Split('\"');
                        return Convert.ToInt32(s2[1]);
                    }
                }
                // A line that passes the leading-space check but has no matching token also gives
                // int.MinValue, as an absent field does.
                return int.MinValue;
            }
            else
            {
                return int.MinValue;
            }
        }

        private string GetValueStr(string field, string line)
        {
            if (line.Contains(" " + field + "="))
            {
                string[] s1 = line.Split(' ');
                foreach (string s in s1)
                {
                    if (s.Contains(field + "="))
                    {
                        string[] s2 = s.Split('\"');
                        return s2[1];
                    }
                }
                return string.Empty;
            }
            else
            {
                return string.Empty;
            }
        }

        private bool GetValueBool(string field, string line)
        {
            if (line.Contains(" " + field + "="))
            {
                string[] s1 = line.Split(' ');
                foreach (string s in s1)
                {
                    if (s.Contains(field + "="))
                    {
                        string[] s2 = s.Split('\"');
                        return Convert.ToBoolean(s2[1]);
                    }
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        private double GetValueDouble(string field, string line)
        {   
            if (line.Contains(" " + field + "="))
            {
                    string[] s1 = line.Split(' ');
                    foreach (string s in s1)
                    {
                        if (s.Contains(field + "="))
                        {
                            string[] s2 = s.Split('\"');
                            return GetDoubleFromString(s2[1]);
                        }
                    }
                return double.MinValue;
            }
            else
            {
                return double.MinValue;
            }
        }

        /// <summary>
        /// Parses every attribute of one point line in a single pass, leaving int.MinValue,
        /// double.MinValue, false or an empty string for fields not found. The branch order matters
        /// because tokens are matched by substring. bX= and bY= are tested before X= and Y=,
        /// otherwise a token like bX="5.5" would be read as X and Convert.ToInt32 would throw.
        /// </summary>
        private void GetValuePoint(string line, out int id, out int x, out int y, out double bx, out double by, out int type, out bool pointer, out string text)
        {
            string[] s1;
            int i = type = y = x = id = int.MinValue;
            bx = by = double.MinValue;
            pointer = false; text = string.Empty;
            
            s1 = line.Split(' ');
            foreach (string s in s1)
            {
                if (s.Contains("ID="))
                {
                    string[] s2 = s.Split('\"');
                    id = Convert.ToInt32(s2[1]);
                }
                else if (s.Contains("bX="))
                {
                    string[] s2 = s.Split('\"');
                    bx = GetDoubleFromString(s2[1]);
                }
                else if (s.Contains("bY="))
                {
                    string[] s2 = s.Split('\"');
                    by = GetDoubleFromString(s2[1]);
                }
                else if (s.Contains("X="))
                {
                    string[] s2 = s.Split('\"');
                    x = Convert.ToInt32(s2[1]);
                }
                else if (s.Contains("Y="))
                {
                    string[] s2 = s.Split('\"');
                    y = Convert.ToInt32(s2[1]);
                }
                else if (s.Contains("Type="))
                {
                    string[] s2 = s.Split('\"');
                    type = Convert.ToInt32(s2[1]);
                }
                else if (s.Contains("Pointer="))
                {
                    string[] s2 = s.Split('\"');
                    pointer = Convert.ToBoolean(s2[1]);
                }
                else if (s.Contains("Text="))
                {
                    string[] s2 = s.Split('\"');
                    text = s2[1];
                }

            }
        }

        /// <summary>
        /// Discards all previous state by creating new lists, then fills them from the file if it
        /// exists, so a missing file leaves everything empty. The result is true on every path that
        /// returns.
        /// </summary>
        public bool Load(string filename, bool loadpoint)
        {

                lstId = new List<long>();
                lstObjectId = new List<long>();

                lstX = new List<int>();
                lstY = new List<int>();

                lstbX = new List<double>();
                lstbY = new List<double>();

                lstTypePoint = new List<int>();
                lstPointer = new List<bool>();
                lstText = new List<string>();

                lstAngle = new List<int>();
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
                lstAngle.Clear();
                lstObjectId.Clear();
                lstScale.Clear();

            if (File.Exists(filename))
            {
                
                XmlDocument doc = new XmlDocument();
                // With no resolver, the document does not fetch external DTDs or entities while
                // loading.
                doc.XmlResolver = null;
                doc.Load(filename);
           

            XmlNodeList MapScaleList = doc.GetElementsByTagName("MapScale");
            if (MapScaleList.Count > 0)
            {
                // Each child overwrites _scale, so the last child of the first MapScale element
                // decides the value. Save writes exactly one such child.
                foreach (XmlNode xn in MapScaleList[0].ChildNodes)
                {
                    _scale = Convert.ToInt32(xn.Attributes["SCALE"].Value);
                }
            }

            XmlNodeList ObjectScaleList = doc.GetElementsByTagName("ObjectScale");
            if (ObjectScaleList.Count > 0)
            { 
                // Only ID and Scale are read back. Bounds start as the no-value sentinels and
                // offsets as 0, so Xmin, CurDx and the like return those until Save updates the
                // object.
                foreach (XmlNode xn in ObjectScaleList[0].ChildNodes)
                {
                    // Object IDs are parsed as Int64, matching how they are stored.
                    lstObjectId.Add(Convert.ToInt64(xn.Attributes["ID"].Value));
                    lstScale.Add(Convert.ToInt32(xn.Attributes["Scale"].Value));

                    lstXmax.Add(double.MinValue);
                    lstXmin.Add(double.MaxValue);
                    lstYmax.Add(double.MinValue);
                    lstYmin.Add(double.MaxValue);

                    lstCurDx.Add(0);
                    lstCurDy.Add(0);
                }
            }

            XmlNodeList pList = doc.GetElementsByTagName("OpenListLayer");
            if (pList.Count > 0)
            {
                foreach (XmlNode xn in pList[0].ChildNodes)
                {


                        // With loadpoint false the label lists stay empty, though object scales
                        // are still loaded.
                        if (loadpoint)
                        {
                            // ID, X and Y must be present on every child. The other attributes are
                            // optional and fall back to double.MinValue for bX and bY,
                            // int.MinValue for Type, false for Pointer, empty text and angle 0.
                            lstId.Add(Convert.ToInt64(xn.Attributes["ID"].Value));
                            lstX.Add(Convert.ToInt32(xn.Attributes["X"].Value));
                            lstY.Add(Convert.ToInt32(xn.Attributes["Y"].Value));

                            if (xn.Attributes["bX"] != null) lstbX.Add(GetDoubleFromString(xn.Attributes["bX"].Value));
                            else lstbX.Add(double.MinValue);

                            if (xn.Attributes["bY"] != null) lstbY.Add(GetDoubleFromString(xn.Attributes["bY"].Value));
                            else lstbY.Add(double.MinValue);

                            if (xn.Attributes["Type"] != null) lstTypePoint.Add(Convert.ToInt32(xn.Attributes["Type"].Value));
                            else lstTypePoint.Add(int.MinValue);

                            if (xn.Attributes["Pointer"] != null) lstPointer.Add(Convert.ToBoolean(xn.Attributes["Pointer"].Value));
                            else lstPointer.Add(false);
                            if (xn.Attributes["Text"] != null) lstText.Add(xn.Attributes["Text"].Value.ToString());
                            else lstText.Add(string.Empty);

                            if (xn.Attributes["Angle"] != null) lstAngle.Add(Convert.ToInt32(xn.Attributes["Angle"].Value.ToString()));
                            else lstAngle.Add(0);
                        }
                   

                }
            }

            }

            return true;
        }
    }
}
