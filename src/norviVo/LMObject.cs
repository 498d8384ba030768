/*
 * Wraps one land object record, the DataRow returned by Req, and answers template field requests.
 * FillScalarResult turns a field name into a column value or composed text, and FillVectorResult
 * fills table rows for rights, parts or OMS points. Geometry, parent, parts subset, cadastral
 * numbers and OMS points are each fetched on first access and cached. Reading Points also computes
 * the centre and extents that CenterX, CenterY, Width and Height return. LMObjectLinks resolves a
 * projected object's source objects and its description number, and it must run FindSource before
 * GetOprDescNum, because the latter reads the block set there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using kiCommonType;
using aldeLia;
using allCommonTypeObmen;

namespace norviVo
{
  // представление объекта землеустроительного дела
  public class LMObject : LMBaseInt
  {
    /// <summary>
    /// Maps request field names to column names in Req. Two keys share cCadastrNum, so either name
    /// returns the same column.
    /// </summary>
    private Dictionary<string, string> _dictField;
    /// <summary>
    /// Row behind every column lookup. It is set to null here and nowhere else in this class, and
    /// every getter that indexes it dereferences it directly.
    /// </summary>
    private DataRow _req;
    private LMRight[] _rights;
    private LMObjPart[] _parts;
    /// <summary>
    /// Cache for PartsLoc. It stays null when Parts is null, so the lookup is then repeated on
    /// every read.
    /// </summary>
    private LMObjPart[] _partsloc;
    private LMObject[] _childs;
    /// <summary>
    /// Cache for Parent. It stays null when there is no parent id, so the row is checked again on
    /// every read.
    /// </summary>
    private LMObject _parent;
    private geomPointItem[] _points;
    private List<geomPointItem[]> _conts;
    private geomSegmentItem[] _segments;
    private actCadNumPlot _cnp;
    private actCadNumPlot[] _pcns;
    /// <summary>
    /// The centre sums are added to inside the Points getter and divided only once there. They are
    /// valid only after Points has been read and stay 0 for an object with no points.
    /// </summary>
    private double _xc;
    private double _yc;
    /// <summary>
    /// Bounding-box width and height, filled together with the centre by the Points getter.
    /// </summary>
    private double _wx;
    private double _wy;
    private LMOMSSimple[] _omssimple;

    public double squareе;

    public double Square
    {
      get
      {
        string sq = string.Empty;
        FillScalarResult("зу", "площадь", ref sq);
        if (sq == string.Empty)
          sq = "0";
        return Convert.ToDouble(sq);
      }
    }

    /// <summary>
    /// Lazy fields start as null or 0 so that each getter knows it must load. The field map is
    /// built anew for each instance.
    /// </summary>
    public LMObject(long id) : base(id)
    {
      // список полей
      _req = null;
      _parts = null;
      _partsloc = null;
      _childs = null;
      _parent = null;
      _rights = null;
      _points = null;
      _segments = null;
      _conts = null;
      _cnp = null;
      _pcns = null;
      _xc = 0;
      _yc = 0;
      _wx = 0;
      _wy = 0;
      _dictField = new Dictionary<string, string>
      {
        { "номер кв зу", "cRegNum" },
        { "дата кв зу", "dDateReg" },
        { "кадастровый номер", "cCadastrNum" },
        { "условный номер", "cCadastrNum" },
        { "предыдущий номер", "cPreviewNum" },
        { "площадь декларированная", "nDeclaredSquare" },
        { "площадь уточненная", "nAdjustSquare" },
        { "погрешность", "nInaccuracySquare" },
        { "разрешенное использование", "cPermission" },
        { "фактическое использование", "cActual" },
        { "система координат", "cCoordSystem" },
        { "особые отметки", "cSpecialMarks" },
        { "ориентир", "cNameGuide" },
        { "направление", "cDirection" },
        { "расстояние", "cDistances" },
        { "положение", "cSituationDKK" }
      };
    }

    /// <summary>
    /// Returns true when the field is recognised. Dictionary names are looked up first, then the
    /// named composites. An unknown field returns false and leaves vsr untouched. Some cases append
    /// with +=, so callers pass an empty string to avoid keeping earlier text.
    /// </summary>
    public override bool FillScalarResult(string prefix, string field, ref string vsr)
    {
      bool vc = true;

      if (_dictField.ContainsKey(field))
      {
        vsr = GetRowValue(Req, _dictField[field]);
        return vc;
      }
      else
        switch (field)
        {
          // nTypeName values 1 to 5 get a label. DBNull or any other value leaves vsr as passed in
          // while still returning true.
          case "наименование":
            // 1 - землепользование, 3 - условный, 4 - обособленный, 5 - ЗУ ОКСа
            if (Req["nTypeName"] != DBNull.Value)
            {
              switch (Convert.ToInt32(Req["nTypeName"]))
              {
                case 1:
                  vsr = "Землепользование";
                  break;
                case 2:
                  vsr = "Единное землепользование";
                  break;
                case 3:
                  vsr = "Условный";
                  break;
                case 4:
                  vsr = "Обособленный";
                  break;
                case 5:
                  vsr = "Землепользование";
                  break;
              }
            }
            break;

          case "использование":
            // The assignment inside the test keeps the permitted use unless it is blank or
            // whitespace, and only then falls back to actual use.
            if ((vsr = GetRowValue(Req, _dictField["разрешенное использование"])).Trim().Length == 0)
              vsr = GetRowValue(Req, _dictField["фактическое использование"]);

            break;

          case "площадь":
            // Same fallback as above: the adjusted area is used unless it is blank, otherwise the
            // declared area. Square depends on this order.
            if ((vsr = GetRowValue(Req, _dictField["площадь уточненная"])).Trim().Length == 0)
              vsr = GetRowValue(Req, _dictField["площадь декларированная"]);

            break;

          case "расположение":
            bool vbg = false;
            // A positive nGuidePlot means the guide lies on the plot. DBNull counts as off the
            // plot.
            if (Req["nGuidePlot"] != DBNull.Value)
              vbg = Convert.ToInt32(Req["nGuidePlot"]) > 0;

            vsr = vbg ? "на участке" : "вне участка";
            break;

          case "местоположение":
            string vds = Req["cNameGuide"].ToString();
            // vbg was declared in the previous case. Switch sections share one scope, so it must
            // be reassigned here before use.
            vbg = false;
            if (Req["nGuidePlot"] != DBNull.Value)
              vbg = Convert.ToInt32(Req["nGuidePlot"]) > 0;

            // There are three outcomes. A named guide on the plot gives a sentence naming it. A
            // named guide off the plot gives distance and direction. With no guide name, the plain
            // address is used if present. If none of these apply, vsr keeps its input.
            if (vds.Length > 0)
            {
              if (vbg)
              {
                vsr += "Местоположение установлено относительно ориентира \"" + vds + "\", расположенного в границах участка";
                if (Req["cAddress"] != DBNull.Value)
                  vsr += ", адрес ориентира: " + GetAddressView();
              }
              else
              {
                vsr += "Участок расположен на расстоянии " + Req["cDistances"].ToString() + " по направлению на " + Req["cDirection"].ToString() + " от ориентира \"" + vds + "\"";
                if (Req["cAddress"] != DBNull.Value)
                  vsr += ", адрес ориентира: " + GetAddressView();
              }
            }
            else if (Req["cAddress"] != DBNull.Value)
              vsr = GetAddressView();

            break;

          case "адрес":
            vsr = GetAddressView();
            break;
          case "адрес1":
            vsr = GetAddressView1();
            break;
          case "адрес2":
            vsr = GetAddressView2();
            break;
          case "адрес3":
            vsr = GetAddressView3();
            break;
          case "документ-основание к.з.":
            // Composes the basis document from its name, number and date columns through
            // LMDocument.GetDocInfo.
            vsr = LMDocument.GetDocInfo("cNameDocCat", "cNumDocCat", "dDateDocCat", Req);
            break;
          case "номер документа-основания к.з":
            vsr = Req["cNumDocCat"].ToString();
            break;
          case "документ-основание р.и.":
            vsr = LMDocument.GetDocInfo("cNameDocPerm", "cNumDocPerm", "dDateDocPerm", Req);
            break;
          case "номер документа-основания р.и.":
            vsr = Req["cNumDocPerm"].ToString();
            break;

          case "правообладатели":
            string vdx2 = "";
            // Joins the subjects of the rights with ", ", skipping blank entries and "-". For
            // example, "A", "-", "B" gives "A, B". Rights must not be null for the foreach.
            foreach (LMRight rt in Rights)
            {
              string vdx1 = rt.Req["cSubject"].ToString().Trim();
              if ((vdx1.Length > 0) && (vdx1 != "-"))
              {
                vsr += vdx2 + vdx1;
                vdx2 = ", ";
              }
            }
            break;

          default:
            vc = false;
            break;
        }

      return vc;
    }

    /// <summary>
    /// cAddress holds '\r'-separated pairs of value and type. Pairs starting at index 0 and 2 are
    /// written value-first ("A x."), later pairs type-first with no space ("y.C"). Blank values
    /// skip the whole pair, and an odd trailing element is dropped by the loop bound. For example,
    /// "A\rx\rB\ry" gives "A x., B y.".
    /// </summary>
    public string GetAddressView()
    {
      string addr = Req["cAddress"].ToString();
      char pnto = '.';
      string r = string.Empty;
      string rsep = string.Empty;
      string[] ar = addr.Split('\r');
      for (int i = 0; i < ar.Length - 1; i += 2)
        if (ar[i].Trim().Length > 0)
        {
          if (i <= 2)
            r += rsep + ar[i] + " " + (ar[i + 1].Trim().Length > 0 ? ar[i + 1] + pnto : string.Empty);
          else
            r += rsep + (ar[i + 1].Trim().Length > 0 ? ar[i + 1] + pnto : string.Empty) + ar[i];
          rsep = ", ";
        }

      // Element 18, when present, carries a second nested address. It is decoded and put in front
      // of the pair text, and the trailing ", " is then trimmed.
      string v01 = GetXMLADRViewP(addr);
      string v02 = GetSTRADRXMLP(v01);
      if (v02 != string.Empty)
        r = v02 + ", " + r;
      return r.TrimEnd(' ').TrimEnd(',');
    }

    /// <summary>
    /// Takes the 19th '\r' element, splits it on '#' and returns the third piece with '%' turned
    /// into '\r', so that GetSTRADRXMLP can split it. For example, "a#b#c%d" gives "c\rd". A null
    /// address, fewer than 19 elements or fewer than three pieces give an empty string.
    /// </summary>
    public static string GetXMLADRViewP(string address)
    {
      if (address == null)
        return string.Empty;
      string r = string.Empty;
      string t = string.Empty;
      string[] ar = address.Split('\r');
      if (ar.Length > 18)
      {
        string[] ax = ar[18].Split('#');
        if (ax.Length > 2)
          return ax[2].Replace("%", "\r");
        else
          return string.Empty;
      }
      return string.Empty;
    }

    /// <summary>
    /// Reads up to eight pairs, each guarded by a length check. The first two pairs are written as
    /// "first second" and the rest as "second.first". The first five pairs are written if either
    /// element is non-empty, the last three only if their even element is. For example, "c\rd"
    /// gives "c d". An empty input splits to one element and returns "".
    /// </summary>
    public static string GetSTRADRXMLP(string XMLARD)
    {
      string RW = string.Empty;
      string[] AR = XMLARD.Split('\r');
      if (AR.Length > 1)
      {
        if ((AR[1].Length > 0) || (AR[0].Length > 0)) RW = RW + AR[0] + " " + AR[1] + ", ";
      }

      if (AR.Length > 3)
      {
        if ((AR[3].Length > 0) || (AR[2].Length > 0)) RW = RW + AR[2] + " " + AR[3] + ", ";
      }

      if (AR.Length > 5)
      {
        if ((AR[5].Length > 0) || (AR[4].Length > 0)) RW = RW + AR[5] + "." + AR[4] + ", ";
      }

      if (AR.Length > 7)
      {
        if ((AR[7].Length > 0) || (AR[6].Length > 0)) RW = RW + AR[7] + "." + AR[6] + ", ";
      }

      if (AR.Length > 9)
      {
        if ((AR[9].Length > 0) || (AR[8].Length > 0)) RW = RW + AR[9] + "." + AR[8] + ", ";
      }

      if (AR.Length > 11)
      {
        if ((AR[10].Length > 0)) RW = RW + AR[11] + "." + AR[10] + ", ";
      }

      if (AR.Length > 13)
      {
        if ((AR[12].Length > 0)) RW = RW + AR[13] + "." + AR[12] + ", ";
      }

      if (AR.Length > 15)
      {
        if ((AR[14].Length > 0)) RW = RW + AR[15] + "." + AR[14] + ", ";
      }

      return RW.TrimEnd(' ').TrimEnd(',');
    }

    /// <summary>
    /// Uses only pairs starting at index 2, 4 and 6. The loop stops at Min(length - 1, 8), so
    /// elements 0, 1 and anything from 8 on are ignored. Unlike GetAddressView, type-first pairs
    /// get a space before the value, and the result has no nested prefix and is not trimmed.
    /// </summary>
    public string GetAddressView1()
    {
      char pnto = '.';
      string r = string.Empty;
      string rsep = string.Empty;
      string[] ar = Req["cAddress"].ToString().Split('\r');

      for (int i = 2; i < System.Math.Min(ar.Length - 1, 8); i += 2)
      {
        if (ar[i].Trim().Length > 0)
        {
          if (i <= 2)
            r += rsep + ar[i] + " " + (ar[i + 1].Trim().Length > 0 ? ar[i + 1] + pnto : string.Empty);
          else
            r += rsep + (ar[i + 1].Trim().Length > 0 ? ar[i + 1] + pnto : string.Empty) + " " + ar[i];
          rsep = ", ";
        }
      }

      return r;
    }

    /// <summary>
    /// Returns element 9 with a dot in front of element 8, for example "x." + "B". It needs at
    /// least ten elements, and otherwise returns empty.
    /// </summary>
    public string GetAddressView2()
    {
      char pnto = '.';
      string[] ar = Req["cAddress"].ToString().Split('\r');
      if (ar.Length > 9)
        return (ar[9].Trim().Length > 0 ? ar[9] + pnto : string.Empty) + ar[8];

      return string.Empty;
    }

    /// <summary>
    /// Same as GetAddressView2 for elements 10 and 11, so it needs at least twelve elements.
    /// </summary>
    public string GetAddressView3()
    {
      char pnto = '.';
      string[] ar = Req["cAddress"].ToString().Split('\r');
      if (ar.Length > 11)
        return (ar[11].Trim().Length > 0 ? ar[11] + pnto : string.Empty) + ar[10];

      return string.Empty;
    }

    /// <summary>
    /// An unknown prefix returns false without adding any row to vvr.
    /// </summary>
    public override bool FillVectorResult(string prefix, string[] fields, VarVectorResult vvr)
    {
      bool vc = true;

      switch (prefix)
      {
        case "права":
          vc = FillRights(fields, vvr);
          break;
        case "чзу":
          vc = FillParts(fields, vvr);
          break;
        case "омс":
          vc = FillOMS(fields, vvr);
          break;
        default:
          vc = false;
          break;
      }

      return vc;
    }

    /// <summary>
    /// Builds one row per right. Each column is asked of the right first, and falls back to this
    /// object's fields, so object values can repeat on every rights row. vc is overwritten by each
    /// fallback call, and the loop stops after a row ending with vc false. Rows already added stay
    /// in vvr.
    /// </summary>
    private bool FillRights(string[] fields, VarVectorResult vvr)
    {
      bool vc = true;
      for (int i = 0; i < Rights.Length; i++)
      {
        string[] sts = vvr.AddEmptyRow();
        for (int j = 0; j < fields.Length; j++)
        {
          sts[j] = String.Empty;
          if (!Rights[i].FillScalarResult("право", fields[j], ref sts[j]))
            vc = FillScalarResult("зу", fields[j], ref sts[j]);
        }
        if (!vc)
          break;
      }
      return vc;
    }

    /// <summary>
    /// Unlike FillRights, &amp;= keeps the first failure. The failing row is still completed and
    /// stays in vvr, then the loop stops.
    /// </summary>
    private bool FillParts(string[] fields, VarVectorResult vvr)
    {
      bool vc = true;
      for (int i = 0; i < Parts.Length; i++)
      {
        string[] sts = vvr.AddEmptyRow();
        for (int j = 0; j < fields.Length; j++)
        {
          sts[j] = String.Empty;
          vc &= Parts[i].FillScalarResult("чзу", fields[j], ref sts[j]);
        }
        if (!vc)
          break;
      }
      return vc;
    }

    /// <summary>
    /// "0.##" drops trailing zeros, so 5 prints "5" and 12.3 prints "12.3", using the current
    /// culture's decimal separator. An unknown field leaves its cell empty, fails the call and
    /// stops after that row.
    /// </summary>
    private bool FillOMS(string[] fields, VarVectorResult vvr)
    {
      bool vc = true;
      for (int i = 0; i < OMSSimple.Length; i++)
      {
        string[] sts = vvr.AddEmptyRow();
        for (int j = 0; j < fields.Length; j++)
        {
          switch (fields[j])
          {
            case "наименование":
              sts[j] = OMSSimple[i].Name;
              break;
            case "x":
              sts[j] = OMSSimple[i].X.ToString("0.##");
              break;
            case "y":
              sts[j] = OMSSimple[i].Y.ToString("0.##");
              break;
            default:
              sts[j] = string.Empty;
              vc = false;
              break;
          }
        }
        if (!vc)
          break;
      }
      return vc;
    }

    /// <summary>
    /// Treats the first contour as the outer boundary and subtracts every later one. Areas 100, 10
    /// and 5 give "85". An empty list gives empty arrays and a result of "0".
    /// </summary>
    public static void GetSquareCalc(List<geomPointItem[]> conts, out VarVectorResult[] sts, out string[] sqs, out string[] pers, out string sqres)
    {
      sts = new VarVectorResult[conts.Count];
      sqs = new string[conts.Count];
      pers = new string[conts.Count];
      double ds, dp;
      double dsr = 0;
      for (int i = 0; i < conts.Count; i++)
      {
        CalcSquareCont(conts[i], out sts[i], out ds, out dp);
        sqs[i] = ds.ToString("0.##");
        pers[i] = dp.ToString("0.##");
        if (i == 0) dsr = ds;
        else dsr -= ds;
      }
      sqres = dsr.ToString("0.##");
    }

    /// <summary>
    /// A shoelace pass over the closed ring, with p as the previous point, n as the current one and
    /// yp as the next one. Each row records X, the difference of the neighbouring X values, that
    /// difference times Y, Y, the neighbouring Y difference and that difference times X. The halved
    /// absolute sum of the third column is the area. The perimeter adds each previous-to-current
    /// edge. For the unit square (0,0), (1,0), (1,1), (0,1), the s1 values are 0, 0, 1 and 1,
    /// giving an area of 1 and a perimeter of 4. An empty array throws on points[-1].
    /// </summary>
    private static void CalcSquareCont(geomPointItem[] points, out VarVectorResult st, out double square, out double per)
    {
      st = new VarVectorResult(7, true);
      var p = points[points.Length - 1];
      var n = points[0];
      geomPointItem yp = null;
      // The header row holds the point count and the first point. After the loop, yp is points[0],
      // so the closing row at the end repeats the first point.
      st.AddRow(new string[] { points.Length.ToString(), n.pntX.ToString("0.##"), string.Empty, string.Empty, n.pntY.ToString("0.##"), string.Empty, string.Empty });
      square = 0;
      per = 0;
      double per2 = 0;
      for (int i = 0; i < points.Length; i++)
      {
        yp = (i + 1 >= points.Length) ? points[0] : points[i + 1];
        double dx = p.pntX - yp.pntX;
        double dy = yp.pntY - p.pntY;
        double s1 = dx * n.pntY;
        double s2 = dy * n.pntX;

        st.AddRow(new string[] { (i + 1).ToString(), n.pntX.ToString("0.##"), dx.ToString("0.##"), s1.ToString("0.##"), n.pntY.ToString("0.##"), dy.ToString("0.##"), s2.ToString("0.##") });
        per += Math.Sqrt((n.pntX - p.pntX) * (n.pntX - p.pntX) + (n.pntY - p.pntY) * (n.pntY - p.pntY));
        square += s1;
        per2 += s2;
        p = n;
        n = yp;
      }

      square = Math.Abs(square) * 0.5;
      st.AddRow(new string[] { "1", yp.pntX.ToString("0.##"), string.Empty, string.Empty, yp.pntY.ToString("0.##"), string.Empty, string.Empty });
    }

    /// <summary>
    /// Fills a five-column table from the object's points: number, X, Y, error and kind. It then
    /// fills one table per part, in the same order as arrPartDesc, which takes the part's cNumCh.
    /// Parts must not be null.
    /// </summary>
    public void GetCoordCatSurvey(out VarVectorResult vvrObj, out string cadnum, out string axes, out VarVectorResult[] vvrParts, out string[] arrPartDesc)
    {
      vvrObj = new VarVectorResult(5, true);
      cadnum = Req["cCadastrNum"].ToString();
      axes = Req["cCoordSystem"].ToString();
      foreach (var gpnt in Points)
      {
        vvrObj.AddRow(new string[] { gpnt.pntNumView, gpnt.pntX.ToString("0.##"), gpnt.pntY.ToString("0.##"), gpnt.pntError.ToString("0.##"), gpnt.pntKindText });
      }

      vvrParts = new VarVectorResult[Parts.Length];
      arrPartDesc = new string[Parts.Length];
      int i = 0;
      foreach (var p in Parts)
      {
        arrPartDesc[i] = p.Req["cNumCh"].ToString();
        vvrParts[i] = new VarVectorResult(5, true);
        foreach (var gpnt in p.Points)
        {
          vvrParts[i].AddRow(new string[] { gpnt.pntNumView, gpnt.pntX.ToString("0.##"), gpnt.pntY.ToString("0.##"), gpnt.pntError.ToString("0.##"), gpnt.pntKindText });
        }
        i++;
      }
    }

    public DataRow Req
    {
      get { return _req; }
    }

    public LMRight[] Rights
    {
      get { return _rights; }
    }

    public LMObjPart[] Parts
    {
      get { return _parts; }
    }

    /// <summary>
    /// For type 3 or 4 objects that have a parent, returns the parent's parts whose nPlotZuId
    /// equals this Id. Otherwise it returns the object's own Parts. An empty match is still cached.
    /// </summary>
    public LMObjPart[] PartsLoc
    {
      get
      {
        if (_partsloc == null)
        {
          if ((Name == 3 || Name == 4) && Parent != null)
          {
            List<LMObjPart> lstp = new List<LMObjPart>();
            foreach (LMObjPart p in Parent.Parts)
              if (p.Req["nPlotZuId"] != DBNull.Value)
                if (Convert.ToInt32(p.Req["nPlotZuId"]) == Id)
                  lstp.Add(p);
            _partsloc = lstp.ToArray();
          }
          else
            _partsloc = Parts;
        }
        return _partsloc;
      }
    }

    public LMObject[] Childs
    {
      get { return _childs; }
    }

    /// <summary>
    /// Builds a fresh LMObject from nParentZuId on first read and reuses it after that.
    /// </summary>
    public LMObject Parent
    {
      get
      {
        if (_parent == null)
          if (Req["nParentZuId"] != DBNull.Value)
            _parent = new LMObject(Convert.ToInt32(Req["nParentZuId"]));
        return _parent;
      }
    }

    public double ErrorSquare
    {
      get { return NullConvertorMS.DBToDouble(Req["nInaccuracySquare"]); }
    }

    /// <summary>
    /// double.MinValue from the converter is treated as no value and shown as an empty string.
    /// </summary>
    public string ErrorSquareStr
    {
      get
      {
        double d = NullConvertorMS.DBToDouble(Req["nInaccuracySquare"]);
        if (d == double.MinValue)
          return string.Empty;
        else
          return d.ToString();
      }
    }

    /// <summary>
    /// The first read loads the points and, in one pass, marks each point as enough when its error
    /// is positive and no more than Error. It also sums the coordinates for the arithmetic mean of
    /// the vertices and tracks the min and max. With category 2 (Error 0.1), an error of 0.05
    /// passes and an error of 0 does not.
    /// </summary>
    public geomPointItem[] Points
    {
      get
      {
        if (_points == null)
        {
          _points = geomPointItem.GetObjectPoints(_id, false);
          double xm = 0;
          double x1 = 0;
          double ym = 0;
          double y1 = 0;
          if (_points.Length > 0)
          {
            xm = x1 = _points[0].pntX;
            ym = y1 = _points[0].pntY;
            double pE = Error;
            foreach (geomPointItem p in _points)
            {
              p.pntEnough = (p.pntError > 0) ? p.pntError <= pE : false;
              _xc += p.pntX;
              _yc += p.pntY;
              xm = Math.Min(xm, p.pntX);
              ym = Math.Min(ym, p.pntY);
              x1 = Math.Max(x1, p.pntX);
              y1 = Math.Max(y1, p.pntY);
            }
            _xc /= _points.Length;
            _yc /= _points.Length;

            _wx = x1 - xm;
            _wy = y1 - ym;
          }
        }

        return _points;
      }
    }

    public List<geomPointItem[]> Conts
    {
      get
      {
        if (_conts == null)
        {
          // Built from Points, so reading Conts also triggers the centre and extent computation.
          _conts = geomPointItem.GetContours(Points);
        }

        return _conts;
      }
    }

    public geomSegmentItem[] Segments
    {
      get
      {
        if (_segments == null)
        {
          _segments = geomSegmentItem.GetObjectSegments(_id, false);
          // Segments get twice the point tolerance. In category 3 that is 1.0, so a segError of
          // 0.8 passes. A positive adjusted area marks every segment as enough regardless of its
          // error.
          double pE = Error * 2.0;
          bool adjust = false;
          if (Req["nAdjustSquare"] != DBNull.Value)
            adjust = Convert.ToDouble(Req["nAdjustSquare"]) > 0;
          foreach (geomSegmentItem s in _segments)
          {
            if (adjust)
              s.Enough = true;
            else
            {
              s.Enough = (s.segError > 0) ? s.segError <= pE : false;
            }
          }
        }

        return _segments;
      }
    }

    // наименование объекта
    public new int Name
    {
      get
      {
        // Returns int.MinValue when the type is absent. PartsLoc and GetOprDescNum test this value
        // against 3 and 4.
        if (Req["nTypeName"] != DBNull.Value)
          return Convert.ToInt32(Req["nTypeName"]);
        return int.MinValue;
      }
    }

    // КАД НОМЕР
    public string CadNumStr
    {
      get
      {
        return Req["cCadastrNum"].ToString();
      }
    }

    // категория земель
    public int Category
    {
      get
      {
        // Returns int.MinValue when absent, which Error maps to its default tolerance.
        if (Req["nCategoryId"] != DBNull.Value)
          return Convert.ToInt32(Req["nCategoryId"]);
        else
          return int.MinValue;
      }
    }

    public bool Guide
    {
      get
      {
        bool r = false;
        if (Req["nGuidePlot"] != DBNull.Value)
          r = Convert.ToInt32(Req["nGuidePlot"]) > 0;
        return r;
      }
    }

    public actCadNumPlot CadNum
    {
      get
      {
        // Parsed once from cCadastrNum and reused after that.
        if (_cnp == null)
          _cnp = new actCadNumPlot(Req["cCadastrNum"].ToString());
        return _cnp;
      }
    }

    public actCadNumPlot[] PrevCadNums
    {
      get
      {
        // LMObjectLinks falls back to CadNum when this list is empty.
        if (_pcns == null)
          _pcns = actCadNumPlot.ParseList(Req["cPreviewNum"].ToString());
        return _pcns;
      }
    }

    public string PrevCadNumsStr
    {
      get
      {
        return Req["cPreviewNum"].ToString();
      }
    }

    public double Error
    {
      get
      {
        // Maps the category to a point tolerance. Any other category, including a missing one,
        // gives double.MaxValue, so every positive point error passes the check.
        switch (Category)
        {
          case 1:
          case 4:
            return 2.5;
          case 2:
            return 0.1;
          case 3:
            return 0.5;
          case 5:
          case 6:
          case 7:
            return 5.0;
          default:
            return double.MaxValue;
        }
      }
    }

    public double CenterX
    {
      get
      {
        // Points is read only for its side effect of filling the centre and size fields. Without
        // this read the getter would return 0 before first use.
        geomPointItem[] vp = Points;
        return _xc;
      }
    }

    public double CenterY
    {
      get
      {
        geomPointItem[] vp = Points;
        return _yc;
      }
    }

    public double Width
    {
      get
      {
        geomPointItem[] vp = Points;
        return _wx;
      }
    }

    public double Height
    {
      get
      {
        geomPointItem[] vp = Points;
        return _wy;
      }
    }

    public LMOMSSimple[] OMSSimple
    {
      get
      {
        if (_omssimple == null)
        {
          // Collects OMS and OMSO measure points for this Id. The first point with a given name
          // wins and later duplicates are dropped.
          geomMeasureItem[] miarr = geomMeasureItem.GetMeasures(int.MinValue, Id);
          Dictionary<string, LMOMSSimple> dct = new Dictionary<string, LMOMSSimple>();
          foreach (geomMeasureItem mi in miarr)
          {
            if (mi.measTypePoint == geomMeasurePointType.PointOMS ||
                mi.measTypePoint == geomMeasurePointType.PointOMSO)
            {
              if (!dct.ContainsKey(mi.measPointName))
                dct.Add(mi.measPointName, new LMOMSSimple(mi.measPointName, mi.measX, mi.measY));
            }
          }
          _omssimple = new LMOMSSimple[dct.Count];
          dct.Values.CopyTo(_omssimple, 0);
        }
        return _omssimple;
      }
    }

    public int Operation
    {
      get
      {
        // DBNull converts to an empty string, which Convert.ToInt32 rejects with a
        // FormatException.
        return Convert.ToInt32(Req["nOperation"].ToString());
      }
    }
  }

  public class LMObjectLinks
  {
    private LMObject _objprj;
    private LMObject[] _objsrc;
    private actCadNumBlock _cnb;
    private string _descnum;
    private bool _adjust = false;
    private bool _formpart = false;

    /// <summary>
    /// Loads the projected object and takes its previous numbers, falling back to its own number,
    /// so the list always has at least one entry. FindSource then sets the sources and the block,
    /// and GetOprDescNum reads that block.
    /// </summary>
    public LMObjectLinks(LMFile file, long nObjPrjId, bool allsrc)
    {
      if (file == null)
        throw new ArgumentNullException("Дело не может быть null при создании связки");
      _objprj = new LMObject(nObjPrjId);

      actCadNumPlot[] vcnps = _objprj.PrevCadNums;
      if (vcnps.Length == 0)
        vcnps = new actCadNumPlot[] { _objprj.CadNum };


      FindSource(file, vcnps, allsrc);
      GetOprDescNum();
    }

    /// <summary>
    /// With allsrc set, takes every object in the file plus its direct children, one level deep.
    /// Otherwise it looks up one object per number, in number order. Either way the block comes
    /// from the first number.
    /// </summary>
    private void FindSource(LMFile file, actCadNumPlot[] cnps, bool allsrc)
    {
      if (allsrc)
      {
        List<LMObject> lst = new List<LMObject>();
        lst.Clear();
        for (int i = 0; i < file.Objects.Length; i++)
        {
          lst.Add(file.Objects[i]);
          for (int j = 0; j < file.Objects[i].Childs.Length; j++)
          {
            lst.Add(file.Objects[i].Childs[j]);
          }
        }
        _objsrc = lst.ToArray();
        _cnb = cnps[0].NumBlock;
      }
      else
      {
        try
        {
          _objsrc = new LMObject[cnps.Length];
          _cnb = cnps[0].NumBlock;
          for (int i = 0; i < cnps.Length; i++)
          {
            _objsrc[i] = file.FindObject(cnps[i]);
          }
        }
        catch
        {
          List<LMObject> lst = new List<LMObject>();
          lst.Clear();
          _objsrc = lst.ToArray();
          _cnb = cnps[0].NumBlock;
        }
      }
    }

    /// <summary>
    /// Throws when the projected parcel has no vellenixl number. Type 3 and 4 parcels inside a
    /// parent use the parent's number instead.
    /// </summary>
    private void GetOprDescNum()
    {
      // Each branch sets at most one of _formpart and _adjust. A number in parentheses such as
      // "(x)" is kept whole and marks adjust. Any other comma list is trimmed and rejoined, so "a
      // ,b" becomes "a, b", and neither flag is set.
      string stt = _objprj.CadNumStr.Trim();
      if (stt.Length == 0)
        throw new ArgumentException("Номер проектируемого объекта не задан!");
      if ((_objprj.Name == 3 || _objprj.Name == 4) && _objprj.Parent != null)
      {
        _descnum = _objprj.Parent.CadNumStr;
        if (_objprj.Parent.PrevCadNumsStr.Trim().Length == 0)
          _formpart = true;
        else
          _adjust = true;
      }
      else if (_objprj.PrevCadNumsStr.Trim().Length == 0)
      {
        _descnum = stt;
        _formpart = true;
      }
      else
      {
        if (stt.Length > 1)
          if (stt[0] == '(' && stt[stt.Length - 1] == ')')
          {
            _descnum = stt;
            _adjust = true;
            return;
          }
        _adjust = false;
        string[] slsn = stt.Split(',');
        string rsep = string.Empty;
        _descnum = string.Empty;
        foreach (string tt in slsn)
        {
          string ttt = tt.Trim();
          _descnum += rsep + ((_cnb.Num == "00:00:000000") ? string.Empty : string.Empty) + ttt;
          rsep = ", ";
        }
      }
    }

    public LMObject ObjPrj
    {
      get { return _objprj; }
    }

    public LMObject[] ObjSrc
    {
      get { return _objsrc; }
    }

    public string DescNum
    {
      get { return _descnum; }
    }

    public actCadNumBlock NumBlock
    {
      get { return _cnb; }
    }

    public bool Adjust
    {
      get { return _adjust; }
    }

    public bool FormPart
    {
      get { return _formpart; }
    }
  }
}
