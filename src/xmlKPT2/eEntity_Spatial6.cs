/*
 * Builds XML elements that describe the geometry of an object or object part. Each constructor
 * creates an EntitySpatial element, or a Contours element in the last one, inside the given
 * document. It fills that element with SpatialElement rings made of SpelementUnit point entries
 * and, in most overloads, a Borders list of edges, then appends the result to Parent. Points come
 * from the object or part point store or from a geomContourItem. Several overloads first merge in
 * deleted points of a matching object found through obj.FileParent, so those points appear with
 * old coordinates only. The point loop must run before the border loop, because border point
 * numbers come from the point count of the first ring.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using lEntity = kiCommonType;

namespace xmlKPT2
{
  /// <summary>
  /// Сведения о пространственном объекте
  /// </summary>
  public class eEntity_Spatial6 : BaseXML6
  {
    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="doc">XML документ</param>
    /// <param name="Parent">Родительский узел</param>
    /// <param name="obj">Объект отчуждения</param>
    /// <param name="part">Образуемый объект</param>
    /// <param name="GUID">GUID примечания</param>
    public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, lEntity.ALLObjectInfoItem obj, lEntity.ALLObjPartInfoItem part, string GUID, bool changeXY, bool border, bool newcontur, bool nnew)
    {
      // Each unit in this overload carries a single Ordinate with current coordinates and no old
      // ones. Doc keeps the document and Node keeps the EntitySpatial element being built.
      Doc = doc;
      // Сведения о пространственном объекте
      Node = doc.CreateElement("EntitySpatial");
      // obj is used when present; otherwise the part's owning Object supplies the zone code and
      // the coordinate system name. So at least one of obj and part must be non-null.
      AddAttribute(doc, Node, "CsCode", (obj ?? part.Object).oksKeyCodeZON, false);
      AddAttribute(doc, Node, "Name", (obj ?? part.Object).zuSystemCoord, false);

      XmlNode SpatialElement = doc.CreateElement("SpatialElement");

      // Пространственные данные
      aldeLia.geomPointItem[] arrP = obj != null ? aldeLia.geomPointItem.GetObjectPoints(obj.Id, true) : aldeLia.geomPointItem.GetObjectPartPoints(part.Id, true);
      // Points are copied into a list with pntIsDel cleared. Because the foreach assigns to the
      // point objects themselves, the flag is cleared on the objects the store returned. In this
      // overload every point of the object therefore counts as present.
      List<aldeLia.geomPointItem> arrPC = new List<aldeLia.geomPointItem>();
      foreach (aldeLia.geomPointItem g in arrP)
      {
        g.pntIsDel = false;
        arrPC.Add(g);
      }

      lEntity.ALLObjectInfoItem objpart = null;
      // The matching object is the one in obj's parent file with the same vellenixl number.
      if (obj != null)
        objpart = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

      // State shared across the point loop: firstPoint means the next point opens a ring and must
      // also be saved as its closing copy, and SpelementUnit holds that copy. prepend switches
      // from prepending to appending once the first ring is closed. IndexMainP keeps the size of
      // the first ring for the border numbering below.
      bool firstPoint = true;
      XmlNode SpelementUnit = null;
      bool prepend = false;
      int IndexMainP = 0;
      int PointCount = 0;

      foreach (aldeLia.geomPointItem i in arrPC.ToArray())
      {
        // PointCount is the 1-based position of the current point; its value at the first pntStart
        // point becomes IndexMainP.
        PointCount++;

        // The first point of each ring is written twice: once here into SpelementUnit, which is
        // held until the ring closes, and once below as an ordinary unit. That gives the ring the
        // same point at both ends.
        if (firstPoint)
        {
          SpelementUnit = doc.CreateElement("SpelementUnit");
          AddAttribute(doc, SpelementUnit, "TypeUnit", "Точка", false);
          XmlNode Ordinate = doc.CreateElement("Ordinate");
          // With changeXY the stored Y goes to the X attribute and the stored X goes to Y. Values
          // are formatted with two decimals, and a comma produced by the current culture is
          // replaced by a dot. For example, 1234.5 becomes "1234.50" whether or not the culture
          // uses a decimal comma.
          if (changeXY)
          {
            AddAttribute(doc, Ordinate, "X", i.pntY.ToString("0.00").Replace(',', '.'), false);
            AddAttribute(doc, Ordinate, "Y", i.pntX.ToString("0.00").Replace(',', '.'), false);
          }
          else
          {
            AddAttribute(doc, Ordinate, "X", i.pntX.ToString("0.00").Replace(',', '.'), false);
            AddAttribute(doc, Ordinate, "Y", i.pntY.ToString("0.00").Replace(',', '.'), false);
          }
          AddAttribute(doc, Ordinate, "NumGeopoint", i.OldNum, false);
          AddAttribute(doc, Ordinate, "DeltaGeopoint", i.pntError.ToString("0.00").Replace(',', '.'), false);
          // PointPref is "н" only when the first character of OldNumView is the Cyrillic letter н;
          // otherwise an empty value goes to AddAttributeIfNotEmpty. Indexing [0] needs OldNumView
          // to be a non-empty string.
          AddAttributeIfNotEmpty(doc, Ordinate, "PointPref", i.OldNumView[0] == (int)'н' ? "н" : "");
          AddAttribute(doc, Ordinate, "GeopointOpred", i.pntMethod, false);//19.09 добавлйен метод (состав ЕГРН)
          AddAttributeIfNotEmpty(doc, Ordinate, "Formula", i.pntFormula);//19.09 добавлйен формула (состав ЕГРН)
          SpelementUnit.AppendChild(Ordinate);
          firstPoint = false;
        }

        XmlNode SpelementUnitLOOP = doc.CreateElement("SpelementUnit");
        AddAttribute(doc, SpelementUnitLOOP, "TypeUnit", "Точка", false);

        XmlNode OrdinateLOOP = doc.CreateElement("Ordinate");
        if (changeXY)
        {
          AddAttribute(doc, OrdinateLOOP, "X", i.pntY.ToString("0.00").Replace(',', '.'), false);
          AddAttribute(doc, OrdinateLOOP, "Y", i.pntX.ToString("0.00").Replace(',', '.'), false);
        }
        else
        {
          AddAttribute(doc, OrdinateLOOP, "X", i.pntX.ToString("0.00").Replace(',', '.'), false);
          AddAttribute(doc, OrdinateLOOP, "Y", i.pntY.ToString("0.00").Replace(',', '.'), false);
        }
        AddAttribute(doc, OrdinateLOOP, "NumGeopoint", i.OldNum, false);
        AddAttribute(doc, OrdinateLOOP, "DeltaGeopoint", i.pntError.ToString("0.00").Replace(',', '.'), false);
        AddAttributeIfNotEmpty(doc, OrdinateLOOP, "PointPref", i.OldNumView[0] == (int)'н' ? "н" : "");//если н- выводим единичку(н)
        AddAttribute(doc, OrdinateLOOP, "GeopointOpred", i.pntMethod, false);//19.09 добавлйен метод (состав ЕГРН)
        AddAttributeIfNotEmpty(doc, OrdinateLOOP, "Formula", i.pntFormula);//19.09 добавлйен формула (состав ЕГРН)

        // A point with pntIsDel set gets a unit holding only TypeUnit. Since this overload cleared
        // the flag on every point, each unit here gets its Ordinate.
        if (!i.pntIsDel)
          SpelementUnitLOOP.AppendChild(OrdinateLOOP);
        //начало контура на вверх, все остальные - вниз
        if (prepend)
          SpatialElement.AppendChild(SpelementUnitLOOP);
        else
          SpatialElement.PrependChild(SpelementUnitLOOP);

        // A pntStart point ends the current ring. Trace for a first ring A, B, C with C flagged:
        // prepending gives C, B, A, and then the saved copy of A is prepended, giving A, C, B, A.
        // For a later ring D, E, F, appending gives D, E, F, then the copy of D.
        if ((i.pntStatus & lEntity.geomPointStatus.pntStart) == lEntity.geomPointStatus.pntStart)
        {
          // IndexMainP is set only once, at the first pntStart point. For the ring A, B, C it
          // becomes 3.
          if (IndexMainP == 0)
            IndexMainP = PointCount;
          //Начало контура не #.
          if (SpelementUnit != null)
          {
            if (prepend)
              SpatialElement.AppendChild(SpelementUnit);
            else
              SpatialElement.PrependChild(SpelementUnit);
          }
          // The finished ring is attached to Node and a fresh SpatialElement begins. Only rings
          // ended by a pntStart point reach Node.
          Node.AppendChild(SpatialElement);
          SpatialElement = doc.CreateElement("SpatialElement");
          firstPoint = true;
          // From here on units and closing copies are appended, so only the first ring is written
          // in reverse order.
          prepend = true;
        }
      }

      // Borders is always built but is attached to Node only when border is true.
      XmlNode Borders = doc.CreateElement("Borders");
      // границы земельных участков
      lEntity.geomSegmentItem[] arrP1 = obj != null ? lEntity.geomSegmentItem.GetObjectSegments(obj.Id, true) : lEntity.geomSegmentItem.GetObjectPartSegments(part.Id, true);
      // p1 is the 1-based edge index within the current ring. s1 is the 1-based ring number
      // written as Spatial. han stays true only while edges of the first ring are being processed.
      int p1 = 1;
      int s1 = 1;
      Boolean han = true;
      foreach (lEntity.geomSegmentItem i1 in arrP1)
      {
        XmlNode Border = doc.CreateElement("Border");
        if (han)
        {
          // First-ring edges are renumbered to match the reversed point order. With IndexMainP 3:
          // p1=1 gives Point1 3 and Point2 1, p1=2 gives 2 and 3, and p1=3 gives 1 and 2. Because
          // these borders are prepended, they come out as 1-2, 2-3, 3-1.
          AddAttribute(doc, Border, "Point1", (IndexMainP - p1 + 1).ToString(), false);
          if (p1 == 1)
            AddAttribute(doc, Border, "Point2", (1).ToString(), false);
          else
            AddAttribute(doc, Border, "Point2", (IndexMainP - p1 + 2).ToString(), false);

        }
        else
        {
          // Later rings keep stored order: Point1 is p1 and Point2 is p1+1. The exception is the
          // edge whose BegStatus has pntStart, which closes back to point 1. For example, four
          // edges give 1-2, 2-3, 3-4, 4-1.
          AddAttribute(doc, Border, "Point1", p1.ToString(), false);
          if ((i1.BegStatus & lEntity.geomPointStatus.pntStart) == lEntity.geomPointStatus.pntStart)
            AddAttribute(doc, Border, "Point2", (1).ToString(), false);
          else
            AddAttribute(doc, Border, "Point2", (p1 + 1).ToString(), false);
        }
        AddAttribute(doc, Border, "Spatial", s1.ToString(), false);
        // LandDispute is considered only when obj exists and its objType casts to -1. The
        // AgreeStringKpt value then goes through AddAttributeIfNotEmpty.
        if (obj != null && (int)obj.objType == -1)//если это Объект ЭОКС
        {
          AddAttributeIfNotEmpty(doc, Border, "LandDispute", (i1).AgreeStringKpt);
        }
        XmlNode Edge = doc.CreateElement("Edge");
        XmlNode Length = doc.CreateElement("Length");
        // Length uses the same two-decimal, dot-separated format as the coordinates. For example,
        // 5.5 becomes "5.50".
        Length.InnerText = i1.segHzProlozh.ToString("0.00").Replace(',', '.');
        XmlNode Definition = doc.CreateElement("Definition");
        // PB turns a null or empty description into "-", but Definition is attached only when
        // segDescr is not the empty string. So an empty description omits the element, while a
        // null one produces a Definition of "-".
        Definition.InnerText = PB(i1.segDescr);
        Edge.AppendChild(Length);
        if (i1.segDescr != string.Empty)
          Edge.AppendChild(Definition);
        Border.AppendChild(Edge);

        // Prepending the first ring's borders reverses them, so they match the reversed point
        // order of the first SpatialElement.
        if (han)
          Borders.PrependChild(Border);
        else
          Borders.AppendChild(Border);

        p1++;
        // The ring switch happens after the edge has been written, so the edge with pntStart is
        // the last edge of its ring. The next edge starts at p1 1 with Spatial increased by one.
        if ((i1.BegStatus & lEntity.geomPointStatus.pntStart) == lEntity.geomPointStatus.pntStart)
        {
          s1++;
          p1 = 1;
          han = false;
        }
      }
      // Node is appended to Parent even when no point or segment was found, in which case it
      // carries only its two attributes.
      if (border)
        Node.AppendChild(Borders);
      Parent.AppendChild(Node);

    }

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="doc">XML документ</param>
    /// <param name="Parent">Родительский узел</param>
    /// <param name="obj">Объект отчуждения</param>
    /// <param name="part">Образуемый объект</param>
    /// <param name="GUID">GUID примечания</param>
    public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, lEntity.ALLObjectInfoItem obj, lEntity.ALLObjPartInfoItem part, string GUID, bool changeXY, bool border, bool newcontur)
    {
      // Follows the same flow as the constructor above, but units may carry an OldOrdinate as well
      // as a NewOrdinate. Deleted points of the matching object are merged in first so they show
      // their former position.
      Doc = doc;
      // Сведения о пространственном объекте
      Node = doc.CreateElement("EntitySpatial");
      AddAttribute(doc, Node, "CsCode", (obj ?? part.Object).oksKeyCodeZON, false);
      AddAttribute(doc, Node, "Name", (obj ?? part.Object).zuSystemCoord, false);

      XmlNode SpatialElement = doc.CreateElement("SpatialElement");

      // Пространственные данные
      aldeLia.geomPointItem[] arrP = obj != null ? aldeLia.geomPointItem.GetObjectPoints(obj.Id, true) : aldeLia.geomPointItem.GetObjectPartPoints(part.Id, true);
      List<aldeLia.geomPointItem> arrPC = new List<aldeLia.geomPointItem>();
      foreach (aldeLia.geomPointItem g in arrP)
      {
        g.pntIsDel = false;
        arrPC.Add(g);
      }

      lEntity.ALLObjectInfoItem objpart = null;
      // When obj is null there is no matching object, and the merge below is skipped.
      if (obj != null)
        objpart = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

      //Линия обхода
      if (objpart != null)
      {
        List<aldeLia.geomPointItem> arrPC1 = new List<aldeLia.geomPointItem>();
        // Of objpart's points, only those with pntIsDel set are merged into arrPC. Each one is
        // placed after the arrPC point that matches its nearest surviving neighbour.
        aldeLia.geomPointItem[] arrP12 = aldeLia.geomPointItem.GetObjectPoints(objpart.Id, true);
        if (arrP12.Length > 0)
        {
          for (int l = 0; l < arrP12.Length; l++)
          {
            aldeLia.geomPointItem p = arrP12[l];
            aldeLia.geomPointItem fafter = null;
            // Every point of objpart gets the status pntEnd before the deleted check, whether or
            // not it is merged.
            p.pntStatus = lEntity.geomPointStatus.pntEnd;
            if (p.pntIsDel)
            {
              // fafter ends up as the last non-deleted point before l, which is the nearest one
              // preceding it. For example, with kept, deleted, deleted at positions 0, 1 and 2,
              // both deleted points get position 0 as fafter.
              for (int k = 0; k < l; k++)
              {
                if (!arrP12[k].pntIsDel)
                  fafter = arrP12[k];
              }
              // When nothing before l survives, the scan from l to the end keeps the last
              // surviving point of the array. So fafter is null only if every point of objpart is
              // deleted.
              if (fafter == null)
              {
                for (int k = l; k < arrP12.Length; k++)
                {
                  if (!arrP12[k].pntIsDel)
                    fafter = arrP12[k];
                }
              }
              if (fafter != null)
              {
                for (int k = 0; k < arrPC.Count; k++)
                {
                  // An arrPC point matches when its pntUtPointId equals fafter.Id or when EqualsXY
                  // reports the same position. p is inserted right after every match, and since
                  // Count is read again on each pass, the inserted entry is scanned as well.
                  if (arrPC[k].pntUtPointId == fafter.Id || arrPC[k].EqualsXY(fafter))
                  {
                    // If the match does not carry pntStart, p simply follows it. Otherwise the
                    // match is restamped pntNormal, or pntEnd when it already had pntEnd, and p is
                    // stamped pntIdle before it is inserted.
                    if ((arrPC[k].pntStatus & lEntity.geomPointStatus.pntStart) != lEntity.geomPointStatus.pntStart)
                      arrPC.Insert(k + 1, p);
                    else
                    {
                      if ((arrPC[k].pntStatus & lEntity.geomPointStatus.pntEnd) != lEntity.geomPointStatus.pntEnd)
                        arrPC[k].pntStatus = lEntity.geomPointStatus.pntNormal;
                      else
                        arrPC[k].pntStatus = lEntity.geomPointStatus.pntEnd;
                      p.pntStatus = lEntity.geomPointStatus.pntIdle;
                      arrPC.Insert(k + 1, p);
                    }
                  }
                }
              }
              else
              {
                // With no surviving point to anchor on, p goes to index 1, right after the first
                // point of arrPC. This requires arrPC to hold at least one point.
                arrPC.Insert(1, p);
              }
            }
          }
        }
      }

      bool firstPoint = true;
      XmlNode SpelementUnit = null;
      bool prepend = false;
      int IndexMainP = 0;
      int PointCount = 0;

      foreach (aldeLia.geomPointItem i in arrPC.ToArray())
      {
        // Only non-deleted points are counted, so IndexMainP and the border numbers ignore merged
        // deleted points.
        if (!i.pntIsDel)
          PointCount++;
        if (firstPoint)
        {
          SpelementUnit = doc.CreateElement("SpelementUnit");
          AddAttribute(doc, SpelementUnit, "TypeUnit", "Точка", false);
          // Old coordinates are written only when newcontur is false and the point number does not
          // start with the Cyrillic letter н.
          if (!newcontur)
          {
            if (i.OldNumView[0] != (int)'н')
            {
              XmlNode OldOrdinate = doc.CreateElement("OldOrdinate");
              if (changeXY)
              {
                AddAttribute(doc, OldOrdinate, "X", i.OldY.ToString("0.00").Replace(',', '.'), false);
                AddAttribute(doc, OldOrdinate, "Y", i.OldX.ToString("0.00").Replace(',', '.'), false);
              }
              else
              {
                AddAttribute(doc, OldOrdinate, "X", i.OldX.ToString("0.00").Replace(',', '.'), false);
                AddAttribute(doc, OldOrdinate, "Y", i.OldY.ToString("0.00").Replace(',', '.'), false);
              }
              // The closing copy labels its OldOrdinate with OldNumView, while the per-point unit
              // below uses OldNum.
              AddAttribute(doc, OldOrdinate, "NumGeopoint", i.OldNumView, false);
              SpelementUnit.AppendChild(OldOrdinate);
            }
          }
          XmlNode NewOrdinate = doc.CreateElement("NewOrdinate");
          if (changeXY)
          {
            AddAttribute(doc, NewOrdinate, "X", i.pntY.ToString("0.00").Replace(',', '.'), false);
            AddAttribute(doc, NewOrdinate, "Y", i.pntX.ToString("0.00").Replace(',', '.'), false);
          }
          else
          {
            AddAttribute(doc, NewOrdinate, "X", i.pntX.ToString("0.00").Replace(',', '.'), false);
            AddAttribute(doc, NewOrdinate, "Y", i.pntY.ToString("0.00").Replace(',', '.'), false);
          }
          AddAttribute(doc, NewOrdinate, "NumGeopoint", i.OldNum, false);
          AddAttribute(doc, NewOrdinate, "DeltaGeopoint", i.pntError.ToString("0.00").Replace(',', '.'), false);
          AddAttributeIfNotEmpty(doc, NewOrdinate, "PointPref", i.OldNumView[0] == (int)'н' ? "н" : "");
          AddAttribute(doc, NewOrdinate, "GeopointOpred", i.pntMethod, false);//19.09 добавлйен метод (состав ЕГРН)
          AddAttributeIfNotEmpty(doc, NewOrdinate, "Formula", i.pntFormula);//19.09 добавлйен формула (состав ЕГРН)
          SpelementUnit.AppendChild(NewOrdinate);
          firstPoint = false;
        }

        XmlNode SpelementUnitLOOP = doc.CreateElement("SpelementUnit");
        AddAttribute(doc, SpelementUnitLOOP, "TypeUnit", "Точка", false);
        if (!newcontur)
        {
          if (i.OldNumView[0] != (int)'н')
          {
            XmlNode OldOrdinate = doc.CreateElement("OldOrdinate");
            if (changeXY)
            {
              AddAttribute(doc, OldOrdinate, "X", i.OldY.ToString("0.00").Replace(',', '.'), false);
              AddAttribute(doc, OldOrdinate, "Y", i.OldX.ToString("0.00").Replace(',', '.'), false);
            }
            else
            {
              AddAttribute(doc, OldOrdinate, "X", i.OldX.ToString("0.00").Replace(',', '.'), false);
              AddAttribute(doc, OldOrdinate, "Y", i.OldY.ToString("0.00").Replace(',', '.'), false);
            }
            AddAttribute(doc, OldOrdinate, "NumGeopoint", i.OldNum, false);
            SpelementUnitLOOP.AppendChild(OldOrdinate);
          }
        }

        XmlNode NewOrdinateLOOP = doc.CreateElement("NewOrdinate");
        if (changeXY)
        {
          AddAttribute(doc, NewOrdinateLOOP, "X", i.pntY.ToString("0.00").Replace(',', '.'), false);
          AddAttribute(doc, NewOrdinateLOOP, "Y", i.pntX.ToString("0.00").Replace(',', '.'), false);
        }
        else
        {
          AddAttribute(doc, NewOrdinateLOOP, "X", i.pntX.ToString("0.00").Replace(',', '.'), false);
          AddAttribute(doc, NewOrdinateLOOP, "Y", i.pntY.ToString("0.00").Replace(',', '.'), false);
        }
        AddAttribute(doc, NewOrdinateLOOP, "NumGeopoint", i.OldNum, false);
        AddAttribute(doc, NewOrdinateLOOP, "DeltaGeopoint", i.pntError.ToString("0.00").Replace(',', '.'), false);
        AddAttributeIfNotEmpty(doc, NewOrdinateLOOP, "PointPref", i.OldNumView[0] == (int)'н' ? "н" : "");
        AddAttribute(doc, NewOrdinateLOOP, "GeopointOpred", i.pntMethod, false);//19.09 добавлйен метод (состав ЕГРН)
        AddAttributeIfNotEmpty(doc, NewOrdinateLOOP, "Formula", i.pntFormula);//19.09 добавлйен формула (состав ЕГРН)

        // Merged deleted points keep pntIsDel true, so their unit holds at most an OldOrdinate,
        // showing the former position without a new one.
        if (!i.pntIsDel)
          SpelementUnitLOOP.AppendChild(NewOrdinateLOOP);
        //начало контура на вверх, все остальные - вниз
        if (prepend)
          SpatialElement.AppendChild(SpelementUnitLOOP);
        else
          SpatialElement.PrependChild(SpelementUnitLOOP);

        // Ring closing and ordering work exactly as in the first constructor: the first ring is
        // reversed, and each ring gets the copy of its first point.
        if ((i.pntStatus & lEntity.geomPointStatus.pntStart) == lEntity.geomPointStatus.pntStart)
        {
          if (IndexMainP == 0)
            IndexMainP = PointCount;
          //Начало контура не #.
          if (SpelementUnit != null)
          {
            if (prepend)
              SpatialElement.AppendChild(SpelementUnit);
            else
              SpatialElement.PrependChild(SpelementUnit);
          }
          Node.AppendChild(SpatialElement);
          SpatialElement = doc.CreateElement("SpatialElement");
          firstPoint = true;
          prepend = true;
        }
      }

      // Segments come straight from the store for obj or part, so the merge of deleted points does
      // not change the borders. The numbering is the same as in the first constructor.
      XmlNode Borders = doc.CreateElement("Borders");
      // границы земельных участков
      lEntity.geomSegmentItem[] arrP1 = obj != null ? lEntity.geomSegmentItem.GetObjectSegments(obj.Id, true) : lEntity.geomSegmentItem.GetObjectPartSegments(part.Id, true);
      int p1 = 1;
      int s1 = 1;
      Boolean han = true;
      foreach (lEntity.geomSegmentItem i1 in arrP1)
      {
        XmlNode Border = doc.CreateElement("Border");
        if (han)
        {
          AddAttribute(doc, Border, "Point1", (IndexMainP - p1 + 1).ToString(), false);
          if (p1 == 1)
            AddAttribute(doc, Border, "Point2", (1).ToString(), false);
          else
            AddAttribute(doc, Border, "Point2", (IndexMainP - p1 + 2).ToString(), false);

        }
        else
        {
          AddAttribute(doc, Border, "Point1", p1.ToString(), false);
          if ((i1.BegStatus & lEntity.geomPointStatus.pntStart) == lEntity.geomPointStatus.pntStart)
            AddAttribute(doc, Border, "Point2", (1).ToString(), false);
          else
            AddAttribute(doc, Border, "Point2", (p1 + 1).ToString(), false);
        }
        AddAttribute(doc, Border, "Spatial", s1.ToString(), false);
        // obj is null-checked here because part may be the source of all data.
        if (obj != null && (int)obj.objType == -1)//если это Объект ЭОКС
        {
          AddAttributeIfNotEmpty(doc, Border, "LandDispute", (i1).AgreeStringKpt);
        }
        XmlNode Edge = doc.CreateElement("Edge");
        XmlNode Length = doc.CreateElement("Length");
        Length.InnerText = i1.segHzProlozh.ToString("0.00").Replace(',', '.');
        XmlNode Definition = doc.CreateElement("Definition");
        Definition.InnerText = PB(i1.segDescr);
        Edge.AppendChild(Length);
        if (i1.segDescr != string.Empty)
          Edge.AppendChild(Definition);
        Border.AppendChild(Edge);

        if (han)
          Borders.PrependChild(Border);
        else
          Borders.AppendChild(Border);

        p1++;
        if ((i1.BegStatus & lEntity.geomPointStatus.pntStart) == lEntity.geomPointStatus.pntStart)
        {
          s1++;
          p1 = 1;
          han = false;
        }
      }
      if (border)
        Node.AppendChild(Borders);
      Parent.AppendChild(Node);

    }

    /// <summary>
    /// Returns "-" for a null or empty value and the value unchanged otherwise. For example, PB("")
    /// is "-" and PB("fence") is "fence".
    /// </summary>
    public string PB(string value)
    {
      if (value == null)
        return "-";
      if (value == string.Empty)
        return "-";
      else
        return value;
    }
    /// <summary>
    /// Takes its points and segments from the single contour co instead of the store. obj is
    /// dereferenced for CsCode and Name before any null check, so it must be non-null.
    /// </summary>
    public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, lEntity.geomContourItem co, string GUID, bool changeXY, bool border, bool newcontur, lEntity.ALLObjectInfoItem obj)
    {
      Doc = doc;
      // Сведения о пространственном объекте
      Node = doc.CreateElement("EntitySpatial");
      AddAttribute(doc, Node, "CsCode", obj.oksKeyCodeZON, false);
      AddAttribute(doc, Node, "Name", obj.zuSystemCoord, false);

      XmlNode SpatialElement = doc.CreateElement("SpatialElement");

      // Пространственные данные
      List<aldeLia.geomPointItem> arrP = new List<aldeLia.geomPointItem>();
      List<lEntity.geomSegmentItem> arrS = new List<lEntity.geomSegmentItem>();
      // pntIsDel is cleared on the point objects held by co, so later readers of co.Points see the
      // cleared flag.
      foreach (aldeLia.geomPointItem g in co.Points)
      {
        g.pntIsDel = false;
        arrP.Add(g);
      }
      foreach (lEntity.geomSegmentItem s in co.Segments)
        arrS.Add(s);
      lEntity.ALLObjectInfoItem objpart = null;
      if (obj != null)
      {
        objpart = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
      }
      // The merge of deleted points runs only when a matching object exists and newcontur is
      // false.
      if (objpart != null & !newcontur)
      {
        List<aldeLia.geomPointItem> arrPC1 = new List<aldeLia.geomPointItem>();
        aldeLia.geomPointItem[] arrP1 = aldeLia.geomPointItem.GetObjectPoints(objpart.Id, true);
        if (arrP1.Length > 0)
        {
          for (int l = 0; l < arrP1.Length; l++)
          {
            aldeLia.geomPointItem p = arrP1[l];
            aldeLia.geomPointItem fafter = null;
            if (l == 283)
            {
              p.pntStatus = lEntity.geomPointStatus.pntEnd;
            }
            p.pntStatus = lEntity.geomPointStatus.pntEnd;
            if (p.pntIsDel)
            {
              for (int k = 0; k < l; k++)
              {
                if (!arrP1[k].pntIsDel)
                  fafter = arrP1[k];
              }
              if (fafter == null)
              {
                for (int k = l; k < arrP1.Length; k++)
                {
                  if (!arrP1[k].pntIsDel)
                    fafter = arrP1[k];
                }
              }
              if (fafter != null)
              {
                // count is fixed before any insertion, so only the first count entries are
                // scanned. Inserted points are not rechecked, and entries pushed past that index
                // by insertions are not checked either.
                int count = arrP.Count;
                for (int k = 0; k < count; k++)
                {
                  if (arrP[k].pntUtPointId == fafter.Id || arrP[k].EqualsXY(fafter))
                  {
                    if ((arrP[k].pntStatus & lEntity.geomPointStatus.pntStart) != lEntity.geomPointStatus.pntStart)
                      arrP.Insert(k + 1, p);
                    else
                    {
                      if ((arrP[k].pntStatus & lEntity.geomPointStatus.pntEnd) != lEntity.geomPointStatus.pntEnd)
                        arrP[k].pntStatus = lEntity.geomPointStatus.pntNormal;
                      else
                        arrP[k].pntStatus = lEntity.geomPointStatus.pntEnd;
                      p.pntStatus = lEntity.geomPointStatus.pntIdle;
                      arrP.Insert(k + 1, p);
                    }
                  }
                }
              }
            }
          }
        }
      }
      bool firstPoint = true;
      XmlNode SpelementUnit = null;
      bool prepend = false;
      int IndexMainP = 0;
      int PointCount = 0;

      foreach (aldeLia.geomPointItem i in arrP)
      {
        // Here PointCount counts every point, deleted ones included, so IndexMainP is the full
        // size of the first ring.
        PointCount++;
        if (firstPoint)
        {
          SpelementUnit = doc.CreateElement("SpelementUnit");
          AddAttribute(doc, SpelementUnit, "TypeUnit", "Точка", false);
          if (!newcontur)
          {
            if (i.OldNumView[0] != (int)'н')
            {
              XmlNode OldOrdinate = doc.CreateElement("OldOrdinate");
              if (changeXY)
              {
                AddAttribute(doc, OldOrdinate, "X", i.OldY.ToString("0.00").Replace(',', '.'), false);
                AddAttribute(doc, OldOrdinate, "Y", i.OldX.ToString("0.00").Replace(',', '.'), false);
              }
              else
              {
                AddAttribute(doc, OldOrdinate, "X", i.OldX.ToString("0.00").Replace(',', '.'), false);
                AddAttribute(doc, OldOrdinate, "Y", i.OldY.ToString("0.00").Replace(',', '.'), false);
              }
              AddAttribute(doc, OldOrdinate, "NumGeopoint", i.OldNum, false);
              SpelementUnit.AppendChild(OldOrdinate);
            }
          }
          XmlNode NewOrdinate = doc.CreateElement("NewOrdinate");
          if (changeXY)
          {
            AddAttribute(doc, NewOrdinate, "X", i.pntY.ToString("0.00").Replace(',', '.'), false);
            AddAttribute(doc, NewOrdinate, "Y", i.pntX.ToString("0.00").Replace(',', '.'), false);
          }
          else
          {
            AddAttribute(doc, NewOrdinate, "X", i.pntX.ToString("0.00").Replace(',', '.'), false);
            AddAttribute(doc, NewOrdinate, "Y", i.pntY.ToString("0.00").Replace(',', '.'), false);
          }
          AddAttribute(doc, NewOrdinate, "NumGeopoint", i.OldNum, false);
          AddAttribute(doc, NewOrdinate, "DeltaGeopoint", i.pntError.ToString("0.00").Replace(',', '.'), false);
          AddAttributeIfNotEmpty(doc, NewOrdinate, "PointPref", i.OldNumView[0] == (int)'н' ? "н" : "");
          AddAttribute(doc, NewOrdinate, "GeopointOpred", i.pntMethod, false);
          AddAttributeIfNotEmpty(doc, NewOrdinate, "Formula", i.pntFormula);
          SpelementUnit.AppendChild(NewOrdinate);
          firstPoint = false;
        }

        XmlNode SpelementUnitLOOP = doc.CreateElement("SpelementUnit");
        AddAttribute(doc, SpelementUnitLOOP, "TypeUnit", "Точка", false);
        // Old coordinates follow the same rule as before: newcontur must be false and the number
        // must not start with н.
        if (!newcontur)
        {
          if (i.OldNumView[0] != (int)'н')
          {
            XmlNode OldOrdinate = doc.CreateElement("OldOrdinate");
            if (changeXY)
            {
              AddAttribute(doc, OldOrdinate, "X", i.OldY.ToString("0.00").Replace(',', '.'), false);
              AddAttribute(doc, OldOrdinate, "Y", i.OldX.ToString("0.00").Replace(',', '.'), false);
            }
            else
            {
              AddAttribute(doc, OldOrdinate, "X", i.OldX.ToString("0.00").Replace(',', '.'), false);
              AddAttribute(doc, OldOrdinate, "Y", i.OldY.ToString("0.00").Replace(',', '.'), false);
            }
            AddAttribute(doc, OldOrdinate, "NumGeopoint", i.OldNum, false);
            SpelementUnitLOOP.AppendChild(OldOrdinate);
          }
        }

        XmlNode NewOrdinateLOOP = doc.CreateElement("NewOrdinate");
        if (changeXY)
        {
          AddAttribute(doc, NewOrdinateLOOP, "X", i.pntY.ToString("0.00").Replace(',', '.'), false);
          AddAttribute(doc, NewOrdinateLOOP, "Y", i.pntX.ToString("0.00").Replace(',', '.'), false);
        }
        else
        {
          AddAttribute(doc, NewOrdinateLOOP, "X", i.pntX.ToString("0.00").Replace(',', '.'), false);
          AddAttribute(doc, NewOrdinateLOOP, "Y", i.pntY.ToString("0.00").Replace(',', '.'), false);
        }
        AddAttribute(doc, NewOrdinateLOOP, "NumGeopoint", i.OldNum, false);
        AddAttribute(doc, NewOrdinateLOOP, "DeltaGeopoint", i.pntError.ToString("0.00").Replace(',', '.'), false);
        AddAttributeIfNotEmpty(doc, NewOrdinateLOOP, "PointPref", i.OldNumView[0] == (int)'н' ? "н" : "");
        AddAttribute(doc, NewOrdinateLOOP, "GeopointOpred", i.pntMethod, false);
        AddAttributeIfNotEmpty(doc, NewOrdinateLOOP, "Formula", i.pntFormula);

        if (!i.pntIsDel)
          SpelementUnitLOOP.AppendChild(NewOrdinateLOOP);
        //начало контура на вверх, все остальные - вниз
        if (prepend)
          SpatialElement.AppendChild(SpelementUnitLOOP);
        else
          SpatialElement.PrependChild(SpelementUnitLOOP);

        // The first ring is closed and reversed as in the first constructor, and IndexMainP feeds
        // the border numbers below.
        if ((i.pntStatus & lEntity.geomPointStatus.pntStart) == lEntity.geomPointStatus.pntStart)
        {
          if (IndexMainP == 0)
            IndexMainP = PointCount;
          //Начало контура не #.
          if (SpelementUnit != null)
          {
            if (prepend)
              SpatialElement.AppendChild(SpelementUnit);
            else
              SpatialElement.PrependChild(SpelementUnit);
          }
          Node.AppendChild(SpatialElement);
          SpatialElement = doc.CreateElement("SpatialElement");
          firstPoint = true;
          prepend = true;
        }
      }

      XmlNode Borders = doc.CreateElement("Borders");
      // границы земельных участков
      int p1 = 1;
      int s1 = 1;
      Boolean han = true;
      // Segments are taken from co.Segments in the order the contour holds them and are numbered
      // like the store-based borders above.
      foreach (lEntity.geomSegmentItem i1 in arrS)
      {
        XmlNode Border = doc.CreateElement("Border");
        if (han)
        {
          AddAttribute(doc, Border, "Point1", (IndexMainP - p1 + 1).ToString(), false);
          if (p1 == 1)
            AddAttribute(doc, Border, "Point2", (1).ToString(), false);
          else
            AddAttribute(doc, Border, "Point2", (IndexMainP - p1 + 2).ToString(), false);

        }
        else
        {
          AddAttribute(doc, Border, "Point1", p1.ToString(), false);
          if ((i1.BegStatus & lEntity.geomPointStatus.pntStart) == lEntity.geomPointStatus.pntStart)
            AddAttribute(doc, Border, "Point2", (1).ToString(), false);
          else
            AddAttribute(doc, Border, "Point2", (p1 + 1).ToString(), false);
        }
        AddAttribute(doc, Border, "Spatial", s1.ToString(), false);
        // obj.objType is read without a null check for every segment.
        if ((int)obj.objType == -1)//если это Объект ЭОКС
        {
          AddAttributeIfNotEmpty(doc, Border, "LandDispute", (i1).AgreeStringKpt);
        }
        XmlNode Edge = doc.CreateElement("Edge");
        XmlNode Length = doc.CreateElement("Length");
        Length.InnerText = i1.segHzProlozh.ToString("0.00").Replace(',', '.');
        XmlNode Definition = doc.CreateElement("Definition");
        Definition.InnerText = PB(i1.segDescr);
        Edge.AppendChild(Length);
        if (i1.segDescr != string.Empty)
          Edge.AppendChild(Definition);
        Border.AppendChild(Edge);

        if (han)
          Borders.PrependChild(Border);
        else
          Borders.AppendChild(Border);

        p1++;
        if ((i1.BegStatus & lEntity.geomPointStatus.pntStart) == lEntity.geomPointStatus.pntStart)
        {
          s1++;
          p1 = 1;
          han = false;
        }
      }
      if (border)
        Node.AppendChild(Borders);
      Parent.AppendChild(Node);

    }

    /// <summary>
    /// Uses the same merge and ring building as the constructor above, but each unit carries one
    /// Ordinate element with current coordinates only, even for merged points.
    /// </summary>
    public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, lEntity.geomContourItem co, string GUID, bool changeXY, bool border, bool newcontur, lEntity.ALLObjectInfoItem obj, bool onlyord)
    {
      Doc = doc;
      // Сведения о пространственном объекте
      Node = doc.CreateElement("EntitySpatial");
      AddAttribute(doc, Node, "CsCode", obj.oksKeyCodeZON, false);
      AddAttribute(doc, Node, "Name", obj.zuSystemCoord, false);

      XmlNode SpatialElement = doc.CreateElement("SpatialElement");

      // Пространственные данные
      List<aldeLia.geomPointItem> arrP = new List<aldeLia.geomPointItem>();
      List<lEntity.geomSegmentItem> arrS = new List<lEntity.geomSegmentItem>();
      foreach (aldeLia.geomPointItem g in co.Points)
      {
        g.pntIsDel = false;
        arrP.Add(g);
      }
      foreach (lEntity.geomSegmentItem s in co.Segments)
        arrS.Add(s);
      lEntity.ALLObjectInfoItem objpart = null;
      if (obj != null)
      {
        objpart = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
      }
      // Deleted points are still merged. With no old coordinates written, they show up as units
      // without an Ordinate.
      if (objpart != null & !newcontur)
      {
        List<aldeLia.geomPointItem> arrPC1 = new List<aldeLia.geomPointItem>();
        aldeLia.geomPointItem[] arrP1 = aldeLia.geomPointItem.GetObjectPoints(objpart.Id, true);
        if (arrP1.Length > 0)
        {
          for (int l = 0; l < arrP1.Length; l++)
          {
            aldeLia.geomPointItem p = arrP1[l];
            aldeLia.geomPointItem fafter = null;

            p.pntStatus = lEntity.geomPointStatus.pntEnd;
            if (p.pntIsDel)
            {
              for (int k = 0; k < l; k++)
              {
                if (!arrP1[k].pntIsDel)
                  fafter = arrP1[k];
              }
              if (fafter == null)
              {
                for (int k = l; k < arrP1.Length; k++)
                {
                  if (!arrP1[k].pntIsDel)
                    fafter = arrP1[k];
                }
              }
              if (fafter != null)
              {
                for (int k = 0; k < arrP.Count; k++)
                {
                  if (arrP[k].pntUtPointId == fafter.Id || arrP[k].EqualsXY(fafter))
                  {
                    if ((arrP[k].pntStatus & lEntity.geomPointStatus.pntStart) != lEntity.geomPointStatus.pntStart)
                      arrP.Insert(k + 1, p);
                    else
                    {
                      if ((arrP[k].pntStatus & lEntity.geomPointStatus.pntEnd) != lEntity.geomPointStatus.pntEnd)
                        arrP[k].pntStatus = lEntity.geomPointStatus.pntNormal;
                      else
                        arrP[k].pntStatus = lEntity.geomPointStatus.pntEnd;
                      p.pntStatus = lEntity.geomPointStatus.pntIdle;
                      arrP.Insert(k + 1, p);
                    }
                  }
                }
              }
            }
          }
        }
      }
      bool firstPoint = true;
      XmlNode SpelementUnit = null;
      bool prepend = false;
      int IndexMainP = 0;
      int PointCount = 0;

      foreach (aldeLia.geomPointItem i in arrP)
      {
        PointCount++;
        if (firstPoint)
        {
          SpelementUnit = doc.CreateElement("SpelementUnit");
          AddAttribute(doc, SpelementUnit, "TypeUnit", "Точка", false);
          // Despite the variable name, the element written is Ordinate, not NewOrdinate.
          XmlNode NewOrdinate = doc.CreateElement("Ordinate");
          if (changeXY)
          {
            AddAttribute(doc, NewOrdinate, "X", i.pntY.ToString("0.00").Replace(',', '.'), false);
            AddAttribute(doc, NewOrdinate, "Y", i.pntX.ToString("0.00").Replace(',', '.'), false);
          }
          else
          {
            AddAttribute(doc, NewOrdinate, "X", i.pntX.ToString("0.00").Replace(',', '.'), false);
            AddAttribute(doc, NewOrdinate, "Y", i.pntY.ToString("0.00").Replace(',', '.'), false);
          }
          AddAttribute(doc, NewOrdinate, "NumGeopoint", i.OldNum, false);
          AddAttribute(doc, NewOrdinate, "DeltaGeopoint", i.pntError.ToString("0.00").Replace(',', '.'), false);
          AddAttributeIfNotEmpty(doc, NewOrdinate, "PointPref", i.OldNumView[0] == (int)'н' ? "н" : "");
          AddAttribute(doc, NewOrdinate, "GeopointOpred", i.pntMethod, false);
          AddAttributeIfNotEmpty(doc, NewOrdinate, "Formula", i.pntFormula);
          SpelementUnit.AppendChild(NewOrdinate);
          firstPoint = false;
        }

        XmlNode SpelementUnitLOOP = doc.CreateElement("SpelementUnit");
        AddAttribute(doc, SpelementUnitLOOP, "TypeUnit", "Точка", false);


        XmlNode NewOrdinateLOOP = doc.CreateElement("Ordinate");
        if (changeXY)
        {
          AddAttribute(doc, NewOrdinateLOOP, "X", i.pntY.ToString("0.00").Replace(',', '.'), false);
          AddAttribute(doc, NewOrdinateLOOP, "Y", i.pntX.ToString("0.00").Replace(',', '.'), false);
        }
        else
        {
          AddAttribute(doc, NewOrdinateLOOP, "X", i.pntX.ToString("0.00").Replace(',', '.'), false);
          AddAttribute(doc, NewOrdinateLOOP, "Y", i.pntY.ToString("0.00").Replace(',', '.'), false);
        }
        AddAttribute(doc, NewOrdinateLOOP, "NumGeopoint", i.OldNum, false);
        AddAttribute(doc, NewOrdinateLOOP, "DeltaGeopoint", i.pntError.ToString("0.00").Replace(',', '.'), false);
        AddAttributeIfNotEmpty(doc, NewOrdinateLOOP, "PointPref", i.OldNumView[0] == (int)'н' ? "н" : "");
        AddAttribute(doc, NewOrdinateLOOP, "GeopointOpred", i.pntMethod, false);
        AddAttributeIfNotEmpty(doc, NewOrdinateLOOP, "Formula", i.pntFormula);

        // A merged deleted point gets a unit with only its TypeUnit attribute.
        if (!i.pntIsDel)
          SpelementUnitLOOP.AppendChild(NewOrdinateLOOP);
        //начало контура на вверх, все остальные - вниз
        if (prepend)
          SpatialElement.AppendChild(SpelementUnitLOOP);
        else
          SpatialElement.PrependChild(SpelementUnitLOOP);

        // The ring closes on pntStart as in the first constructor, with the first ring reversed
        // and each ring closed by a copy of its first point.
        if ((i.pntStatus & lEntity.geomPointStatus.pntStart) == lEntity.geomPointStatus.pntStart)
        {
          if (IndexMainP == 0)
            IndexMainP = PointCount;
          //Начало контура не #.
          if (SpelementUnit != null)
          {
            if (prepend)
              SpatialElement.AppendChild(SpelementUnit);
            else
              SpatialElement.PrependChild(SpelementUnit);
          }
          Node.AppendChild(SpatialElement);
          SpatialElement = doc.CreateElement("SpatialElement");
          firstPoint = true;
          prepend = true;
        }
      }

      // Borders are numbered from IndexMainP and the contour's segments, exactly as in the contour
      // overload above.
      XmlNode Borders = doc.CreateElement("Borders");
      // границы земельных участков
      int p1 = 1;
      int s1 = 1;
      Boolean han = true;
      foreach (lEntity.geomSegmentItem i1 in arrS)
      {
        XmlNode Border = doc.CreateElement("Border");
        if (han)
        {
          AddAttribute(doc, Border, "Point1", (IndexMainP - p1 + 1).ToString(), false);
          if (p1 == 1)
            AddAttribute(doc, Border, "Point2", (1).ToString(), false);
          else
            AddAttribute(doc, Border, "Point2", (IndexMainP - p1 + 2).ToString(), false);

        }
        else
        {
          AddAttribute(doc, Border, "Point1", p1.ToString(), false);
          if ((i1.BegStatus & lEntity.geomPointStatus.pntStart) == lEntity.geomPointStatus.pntStart)
            AddAttribute(doc, Border, "Point2", (1).ToString(), false);
          else
            AddAttribute(doc, Border, "Point2", (p1 + 1).ToString(), false);
        }
        AddAttribute(doc, Border, "Spatial", s1.ToString(), false);
        if ((int)obj.objType == -1)//если это Объект ЭОКС
        {
          AddAttributeIfNotEmpty(doc, Border, "LandDispute", (i1).AgreeStringKpt);
        }
        XmlNode Edge = doc.CreateElement("Edge");
        XmlNode Length = doc.CreateElement("Length");
        Length.InnerText = i1.segHzProlozh.ToString("0.00").Replace(',', '.');
        XmlNode Definition = doc.CreateElement("Definition");
        Definition.InnerText = PB(i1.segDescr);
        Edge.AppendChild(Length);
        if (i1.segDescr != string.Empty)
          Edge.AppendChild(Definition);
        Border.AppendChild(Edge);

        if (han)
          Borders.PrependChild(Border);
        else
          Borders.AppendChild(Border);

        p1++;
        if ((i1.BegStatus & lEntity.geomPointStatus.pntStart) == lEntity.geomPointStatus.pntStart)
        {
          s1++;
          p1 = 1;
          han = false;
        }
      }
      if (border)
        Node.AppendChild(Borders);
      Parent.AppendChild(Node);

    }

    /// <summary>
    /// Writes one contour with Underground and SuNmb attributes and with support for circles. No
    /// Borders element is written.
    /// </summary>
    public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, lEntity.geomContourItem co, string GUID, bool changeXY, bool border, bool newcontur, lEntity.ALLObjectInfoItem obj, bool onlyord, bool oks)
    {
      Doc = doc;
      // Сведения о пространственном объекте
      Node = doc.CreateElement("EntitySpatial");
      // A non-empty cnNumZone or cnSystemCoordinat on the contour overrides obj's values. obj is
      // read only when the contour's value is the empty string.
      AddAttribute(doc, Node, "CsCode", co.cnNumZone != string.Empty ? co.cnNumZone : obj.oksKeyCodeZON, false);
      AddAttribute(doc, Node, "Name", co.cnSystemCoordinat != string.Empty ? co.cnSystemCoordinat : obj.zuSystemCoord, false);

      XmlNode SpatialElement = doc.CreateElement("SpatialElement");
      // Underground is "0" by default, "1" for CableLine contours and "2" for NotInner contours.
      // Every SpatialElement created later repeats this value.
      string typeSu = "0";
      if (co.cnTypeContour == lEntity.geomContourType.CableLine)
        typeSu = "1";
      if (co.cnTypeContour == lEntity.geomContourType.NotInner)
        typeSu = "2";
      AddAttribute(doc, SpatialElement, "Underground", typeSu, false);
      // Пространственные данные
      List<aldeLia.geomPointItem> arrP = new List<aldeLia.geomPointItem>();
      List<lEntity.geomSegmentItem> arrS = new List<lEntity.geomSegmentItem>();
      foreach (aldeLia.geomPointItem g in co.Points)
      {
        g.pntIsDel = false;
        arrP.Add(g);
      }
      foreach (lEntity.geomSegmentItem s in co.Segments)
        arrS.Add(s);
      lEntity.ALLObjectInfoItem objpart = null;
      if (obj != null)
      {
        objpart = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
      }
      if (objpart != null & !newcontur)
      {
        List<aldeLia.geomPointItem> arrPC1 = new List<aldeLia.geomPointItem>();
        aldeLia.geomPointItem[] arrP1 = aldeLia.geomPointItem.GetObjectPoints(objpart.Id, true);
        if (arrP1.Length > 0)
        {
          for (int l = 0; l < arrP1.Length; l++)
          {
            aldeLia.geomPointItem p = arrP1[l];
            aldeLia.geomPointItem fafter = null;
            p.pntStatus = lEntity.geomPointStatus.pntEnd;
            if (p.pntIsDel)
            {
              for (int k = 0; k < l; k++)
              {
                if (!arrP1[k].pntIsDel)
                  fafter = arrP1[k];
              }
              if (fafter == null)
              {
                for (int k = l; k < arrP1.Length; k++)
                {
                  if (!arrP1[k].pntIsDel)
                    fafter = arrP1[k];
                }
              }
              if (fafter != null)
              {
                for (int k = 0; k < arrP.Count; k++)
                {
                  if (arrP[k].pntUtPointId == fafter.Id || arrP[k].EqualsXY(fafter))
                  {
                    if ((arrP[k].pntStatus & lEntity.geomPointStatus.pntStart) != lEntity.geomPointStatus.pntStart)
                      arrP.Insert(k + 1, p);
                    else
                    {
                      if ((arrP[k].pntStatus & lEntity.geomPointStatus.pntEnd) != lEntity.geomPointStatus.pntEnd)
                        arrP[k].pntStatus = lEntity.geomPointStatus.pntNormal;
                      else
                        arrP[k].pntStatus = lEntity.geomPointStatus.pntEnd;
                      p.pntStatus = lEntity.geomPointStatus.pntIdle;
                      arrP.Insert(k + 1, p);
                    }
                  }
                }
              }
            }
          }
        }
      }
      bool firstPoint = true;
      XmlNode SpelementUnit = null;
      bool prepend = false;
      int IndexMainP = 0;
      int PointCount = 0;
      // psu is the 1-based position of the point in arrP, deleted or not, and is written as SuNmb.
      int psu = 0;

      foreach (aldeLia.geomPointItem i in arrP)
      {
        psu++;
        PointCount++;
        if (firstPoint)
        {
          SpelementUnit = doc.CreateElement("SpelementUnit");

          // Circle contours label their units Окружность and add a radius R to NewOrdinate. Other
          // contour kinds use Точка.
          if (co.cnVidContour == lEntity.geomContourVid.Circle)
          {
            AddAttribute(doc, SpelementUnit, "TypeUnit", "Окружность", false);
          }
          else
            AddAttribute(doc, SpelementUnit, "TypeUnit", "Точка", false);
          // The closing copy keeps the SuNmb of its ring's first point. A first ring of three
          // points comes out as 1, 3, 2, 1, and a later ring of three as 4, 5, 6, 4.
          AddAttribute(doc, SpelementUnit, "SuNmb", psu.ToString(), false);

          XmlNode NewOrdinate = doc.CreateElement("NewOrdinate");
          if (changeXY)
          {
            AddAttribute(doc, NewOrdinate, "X", i.pntY.ToString("0.00").Replace(',', '.'), false);
            AddAttribute(doc, NewOrdinate, "Y", i.pntX.ToString("0.00").Replace(',', '.'), false);
          }
          else
          {
            AddAttribute(doc, NewOrdinate, "X", i.pntX.ToString("0.00").Replace(',', '.'), false);
            AddAttribute(doc, NewOrdinate, "Y", i.pntY.ToString("0.00").Replace(',', '.'), false);
          }
          AddAttribute(doc, NewOrdinate, "NumGeopoint", i.OldNum, false);
          AddAttribute(doc, NewOrdinate, "DeltaGeopoint", i.pntError.ToString("0.00").Replace(',', '.'), false);
          AddAttributeIfNotEmpty(doc, NewOrdinate, "PointPref", i.OldNumView[0] == (int)'н' ? "н" : "");
          AddAttribute(doc, NewOrdinate, "GeopointOpred", i.pntMethod, false);
          AddAttributeIfNotEmpty(doc, NewOrdinate, "Formula", i.pntFormula);
          if (co.cnVidContour == lEntity.geomContourVid.Circle)
          {
            AddAttributeIfNotEmpty(doc, NewOrdinate, "R", i.pntRadius.ToString("0.00").Replace(',', '.'));
          }
          SpelementUnit.AppendChild(NewOrdinate);
          firstPoint = false;
        }

        XmlNode SpelementUnitLOOP = doc.CreateElement("SpelementUnit");
        if (co.cnVidContour == lEntity.geomContourVid.Circle)
        {
          AddAttribute(doc, SpelementUnitLOOP, "TypeUnit", "Окружность", false);
        }
        else
          AddAttribute(doc, SpelementUnitLOOP, "TypeUnit", "Точка", false);
        AddAttribute(doc, SpelementUnitLOOP, "SuNmb", psu.ToString(), false);

        XmlNode NewOrdinateLOOP = doc.CreateElement("NewOrdinate");
        if (changeXY)
        {
          AddAttribute(doc, NewOrdinateLOOP, "X", i.pntY.ToString("0.00").Replace(',', '.'), false);
          AddAttribute(doc, NewOrdinateLOOP, "Y", i.pntX.ToString("0.00").Replace(',', '.'), false);
        }
        else
        {
          AddAttribute(doc, NewOrdinateLOOP, "X", i.pntX.ToString("0.00").Replace(',', '.'), false);
          AddAttribute(doc, NewOrdinateLOOP, "Y", i.pntY.ToString("0.00").Replace(',', '.'), false);
        }
        AddAttribute(doc, NewOrdinateLOOP, "NumGeopoint", i.OldNum, false);
        AddAttribute(doc, NewOrdinateLOOP, "DeltaGeopoint", i.pntError.ToString("0.00").Replace(',', '.'), false);
        AddAttributeIfNotEmpty(doc, NewOrdinateLOOP, "PointPref", i.OldNumView[0] == (int)'н' ? "н" : "");
        AddAttribute(doc, NewOrdinateLOOP, "GeopointOpred", i.pntMethod, false);
        AddAttributeIfNotEmpty(doc, NewOrdinateLOOP, "Formula", i.pntFormula);
        if (co.cnVidContour == lEntity.geomContourVid.Circle)
        {
          AddAttributeIfNotEmpty(doc, NewOrdinateLOOP, "R", i.pntRadius.ToString("0.00").Replace(',', '.'));
        }

        if (!i.pntIsDel)
          SpelementUnitLOOP.AppendChild(NewOrdinateLOOP);
        //начало контура на вверх, все остальные - вниз
        if (prepend)
          SpatialElement.AppendChild(SpelementUnitLOOP);
        else
          SpatialElement.PrependChild(SpelementUnitLOOP);

        // A ring also closes when the current point is the last element of arrP. So trailing
        // points without pntStart still reach Node.
        if ((i.pntStatus & lEntity.geomPointStatus.pntStart) == lEntity.geomPointStatus.pntStart || i == arrP.Last())
        {
          if (IndexMainP == 0)
            IndexMainP = PointCount;
          //Начало контура не #.
          if (SpelementUnit != null && co.cnVidContour == lEntity.geomContourVid.Closed)
          {
            // This branch is reached only for Closed contours. Open lines and circles keep only
            // their own points, without a closing copy.
            if (prepend)
              SpatialElement.AppendChild(SpelementUnit);
            else
              SpatialElement.PrependChild(SpelementUnit);
          }
          Node.AppendChild(SpatialElement);
          SpatialElement = doc.CreateElement("SpatialElement");
          // The new SpatialElement gets the same Underground value. The one created after the
          // final ring is not attached.
          AddAttribute(doc, SpatialElement, "Underground", typeSu, false);
          firstPoint = true;
          prepend = true;
        }
      }
      // Node goes to Parent with only its SpatialElement children.
      Parent.AppendChild(Node);
    }

    /// <summary>
    /// Store-based counterpart of the second constructor, adding the contour attributes. Points and
    /// segments come from obj or part, deleted points of the matching object are merged, and units
    /// carry OldOrdinate, NewOrdinate, SuNmb and, for circles, R.
    /// </summary>
    public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, lEntity.geomContourItem co, lEntity.ALLObjectInfoItem obj, lEntity.ALLObjPartInfoItem part, string GUID, bool changeXY, bool border, bool newcontur)
    {
      Doc = doc;
      // Сведения о пространственном объекте
      Node = doc.CreateElement("EntitySpatial");
      // Zone and system come from co when set, otherwise from obj. obj is read without a null
      // check in that fallback and for each border.
      AddAttribute(doc, Node, "CsCode", co.cnNumZone != string.Empty ? co.cnNumZone : obj.oksKeyCodeZON, false);
      AddAttribute(doc, Node, "Name", co.cnSystemCoordinat != string.Empty ? co.cnSystemCoordinat : obj.zuSystemCoord, false);

      XmlNode SpatialElement = doc.CreateElement("SpatialElement");
      string typeSu = "0";
      if (co.cnTypeContour == lEntity.geomContourType.CableLine)
        typeSu = "1";
      if (co.cnTypeContour == lEntity.geomContourType.NotInner)
        typeSu = "2";
      AddAttribute(doc, SpatialElement, "Underground", typeSu, false);
      // Пространственные данные
      aldeLia.geomPointItem[] arrP = obj != null ? aldeLia.geomPointItem.GetObjectPoints(obj.Id, true) : aldeLia.geomPointItem.GetObjectPartPoints(part.Id, true);
      List<aldeLia.geomPointItem> arrPC = new List<aldeLia.geomPointItem>();
      foreach (aldeLia.geomPointItem g in arrP)
      {
        g.pntIsDel = false;
        arrPC.Add(g);
      }

      // As in the second constructor, the matching object is looked up only when obj is non-null.
      // The merge below uses its deleted points.
      lEntity.ALLObjectInfoItem objpart = null;
      if (obj != null)
        objpart = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);

      //Линия обхода
      if (objpart != null)
      {
        List<aldeLia.geomPointItem> arrPC1 = new List<aldeLia.geomPointItem>();
        aldeLia.geomPointItem[] arrP11 = aldeLia.geomPointItem.GetObjectPoints(objpart.Id, true);
        if (arrP11.Length > 0)
        {
          for (int l = 0; l < arrP11.Length; l++)
          {
            aldeLia.geomPointItem p = arrP11[l];
            aldeLia.geomPointItem fafter = null;
            p.pntStatus = lEntity.geomPointStatus.pntEnd;
            if (p.pntIsDel)
            {
              for (int k = 0; k < l; k++)
              {
                if (!arrP11[k].pntIsDel)
                  fafter = arrP11[k];
              }
              if (fafter == null)
              {
                for (int k = l; k < arrP11.Length; k++)
                {
                  if (!arrP11[k].pntIsDel)
                    fafter = arrP11[k];
                }
              }
              if (fafter != null)
              {
                for (int k = 0; k < arrPC.Count; k++)
                {
                  if (arrPC[k].pntUtPointId == fafter.Id || arrPC[k].EqualsXY(fafter))
                  {
                    if ((arrPC[k].pntStatus & lEntity.geomPointStatus.pntStart) != lEntity.geomPointStatus.pntStart)
                      arrPC.Insert(k + 1, p);
                    else
                    {
                      if ((arrPC[k].pntStatus & lEntity.geomPointStatus.pntEnd) != lEntity.geomPointStatus.pntEnd)
                        arrPC[k].pntStatus = lEntity.geomPointStatus.pntNormal;
                      else
                        arrPC[k].pntStatus = lEntity.geomPointStatus.pntEnd;
                      p.pntStatus = lEntity.geomPointStatus.pntIdle;
                      arrPC.Insert(k + 1, p);
                    }
                  }
                }
              }
              else
              {
                // When the matching object has no surviving point, p is placed right after the
                // first point, as in the second constructor.
                arrPC.Insert(1, p);
              }
            }
          }
        }
      }

      bool firstPoint = true;
      XmlNode SpelementUnit = null;
      bool prepend = false;
      int IndexMainP = 0;
      int PointCount = 0;
      int psu = 0;

      foreach (aldeLia.geomPointItem i in arrPC.ToArray())
      {
        // psu counts every point, but PointCount counts only non-deleted ones, so SuNmb and the
        // border numbers can diverge after a merge. For example, A, deleted X, B, C gets SuNmb 1,
        // 2, 3, 4, but PointCount ends at 3.
        psu++;
        if (!i.pntIsDel)
          PointCount++;
        if (firstPoint)
        {
          SpelementUnit = doc.CreateElement("SpelementUnit");
          if (co.cnVidContour == lEntity.geomContourVid.Circle)
          {
            AddAttribute(doc, SpelementUnit, "TypeUnit", "Окружность", false);
          }
          else
            AddAttribute(doc, SpelementUnit, "TypeUnit", "Точка", false);
          AddAttribute(doc, SpelementUnit, "SuNmb", psu.ToString(), false);
          if (!newcontur)
          {
            if (i.OldNumView[0] != (int)'н')
            {
              XmlNode OldOrdinate = doc.CreateElement("OldOrdinate");
              if (changeXY)
              {
                AddAttribute(doc, OldOrdinate, "X", i.OldY.ToString("0.00").Replace(',', '.'), false);
                AddAttribute(doc, OldOrdinate, "Y", i.OldX.ToString("0.00").Replace(',', '.'), false);
              }
              else
              {
                AddAttribute(doc, OldOrdinate, "X", i.OldX.ToString("0.00").Replace(',', '.'), false);
                AddAttribute(doc, OldOrdinate, "Y", i.OldY.ToString("0.00").Replace(',', '.'), false);
              }
              AddAttribute(doc, OldOrdinate, "NumGeopoint", i.OldNumView, false);
              // For circles the old coordinate gets pntRadius, the same radius value as the new
              // one.
              if (co.cnVidContour == lEntity.geomContourVid.Circle)
              {
                AddAttributeIfNotEmpty(doc, OldOrdinate, "R", i.pntRadius.ToString("0.00").Replace(',', '.'));
              }
              SpelementUnit.AppendChild(OldOrdinate);
            }
          }
          XmlNode NewOrdinate = doc.CreateElement("NewOrdinate");
          if (changeXY)
          {
            AddAttribute(doc, NewOrdinate, "X", i.pntY.ToString("0.00").Replace(',', '.'), false);
            AddAttribute(doc, NewOrdinate, "Y", i.pntX.ToString("0.00").Replace(',', '.'), false);
          }
          else
          {
            AddAttribute(doc, NewOrdinate, "X", i.pntX.ToString("0.00").Replace(',', '.'), false);
            AddAttribute(doc, NewOrdinate, "Y", i.pntY.ToString("0.00").Replace(',', '.'), false);
          }
          AddAttribute(doc, NewOrdinate, "NumGeopoint", i.OldNum, false);
          AddAttribute(doc, NewOrdinate, "DeltaGeopoint", i.pntError.ToString("0.00").Replace(',', '.'), false);
          AddAttributeIfNotEmpty(doc, NewOrdinate, "PointPref", i.OldNumView[0] == (int)'н' ? "н" : "");
          AddAttribute(doc, NewOrdinate, "GeopointOpred", i.pntMethod, false);//19.09 добавлйен метод (состав ЕГРН)
          AddAttributeIfNotEmpty(doc, NewOrdinate, "Formula", i.pntFormula);//19.09 добавлйен формула (состав ЕГРН)
          if (co.cnVidContour == lEntity.geomContourVid.Circle)
          {
            AddAttributeIfNotEmpty(doc, NewOrdinate, "R", i.pntRadius.ToString("0.00").Replace(',', '.'));
          }
          SpelementUnit.AppendChild(NewOrdinate);
          firstPoint = false;
        }

        XmlNode SpelementUnitLOOP = doc.CreateElement("SpelementUnit");
        if (co.cnVidContour == lEntity.geomContourVid.Circle)
        {
          AddAttribute(doc, SpelementUnitLOOP, "TypeUnit", "Окружность", false);
        }
        else
          AddAttribute(doc, SpelementUnitLOOP, "TypeUnit", "Точка", false);
        AddAttribute(doc, SpelementUnitLOOP, "SuNmb", psu.ToString(), false);
        if (!newcontur)
        {
          if (i.OldNumView[0] != (int)'н')
          {
            XmlNode OldOrdinate = doc.CreateElement("OldOrdinate");
            if (changeXY)
            {
              AddAttribute(doc, OldOrdinate, "X", i.OldY.ToString("0.00").Replace(',', '.'), false);
              AddAttribute(doc, OldOrdinate, "Y", i.OldX.ToString("0.00").Replace(',', '.'), false);
            }
            else
            {
              AddAttribute(doc, OldOrdinate, "X", i.OldX.ToString("0.00").Replace(',', '.'), false);
              AddAttribute(doc, OldOrdinate, "Y", i.OldY.ToString("0.00").Replace(',', '.'), false);
            }
            AddAttribute(doc, OldOrdinate, "NumGeopoint", i.OldNum, false);
            if (co.cnVidContour == lEntity.geomContourVid.Circle)
            {
              AddAttributeIfNotEmpty(doc, OldOrdinate, "R", i.pntRadius.ToString("0.00").Replace(',', '.'));
            }
            SpelementUnitLOOP.AppendChild(OldOrdinate);
          }
        }

        XmlNode NewOrdinateLOOP = doc.CreateElement("NewOrdinate");
        if (changeXY)
        {
          AddAttribute(doc, NewOrdinateLOOP, "X", i.pntY.ToString("0.00").Replace(',', '.'), false);
          AddAttribute(doc, NewOrdinateLOOP, "Y", i.pntX.ToString("0.00").Replace(',', '.'), false);
        }
        else
        {
          AddAttribute(doc, NewOrdinateLOOP, "X", i.pntX.ToString("0.00").Replace(',', '.'), false);
          AddAttribute(doc, NewOrdinateLOOP, "Y", i.pntY.ToString("0.00").Replace(',', '.'), false);
        }
        AddAttribute(doc, NewOrdinateLOOP, "NumGeopoint", i.OldNum, false);
        AddAttribute(doc, NewOrdinateLOOP, "DeltaGeopoint", i.pntError.ToString("0.00").Replace(',', '.'), false);
        AddAttributeIfNotEmpty(doc, NewOrdinateLOOP, "PointPref", i.OldNumView[0] == (int)'н' ? "н" : "");
        AddAttribute(doc, NewOrdinateLOOP, "GeopointOpred", i.pntMethod, false);//19.09 добавлйен метод (состав ЕГРН)
        AddAttributeIfNotEmpty(doc, NewOrdinateLOOP, "Formula", i.pntFormula);//19.09 добавлйен формула (состав ЕГРН)
        if (co.cnVidContour == lEntity.geomContourVid.Circle)
        {
          AddAttributeIfNotEmpty(doc, NewOrdinateLOOP, "R", i.pntRadius.ToString("0.00").Replace(',', '.'));
        }

        if (!i.pntIsDel)
          SpelementUnitLOOP.AppendChild(NewOrdinateLOOP);
        //начало контура на вверх, все остальные - вниз
        if (prepend)
          SpatialElement.AppendChild(SpelementUnitLOOP);
        else
          SpatialElement.PrependChild(SpelementUnitLOOP);

        // A ring closes on pntStart or on the final element of arrPC. Only Closed contours get the
        // copy of the first point.
        if ((i.pntStatus & lEntity.geomPointStatus.pntStart) == lEntity.geomPointStatus.pntStart || i == arrPC.Last())
        {
          if (IndexMainP == 0)
            IndexMainP = PointCount;
          //Начало контура не #.
          if (SpelementUnit != null && co.cnVidContour == lEntity.geomContourVid.Closed)
          {
            if (prepend)
              SpatialElement.AppendChild(SpelementUnit);
            else
              SpatialElement.PrependChild(SpelementUnit);
          }
          Node.AppendChild(SpatialElement);
          SpatialElement = doc.CreateElement("SpatialElement");
          AddAttribute(doc, SpatialElement, "Underground", typeSu, false);
          firstPoint = true;
          prepend = true;
        }
      }

      // Borders are numbered exactly as in the first constructor, from IndexMainP, which here
      // counts only non-deleted points of the first ring.
      XmlNode Borders = doc.CreateElement("Borders");
      // границы земельных участков
      lEntity.geomSegmentItem[] arrP1 = obj != null ? lEntity.geomSegmentItem.GetObjectSegments(obj.Id, true) : lEntity.geomSegmentItem.GetObjectPartSegments(part.Id, true);
      int p1 = 1;
      int s1 = 1;
      Boolean han = true;
      foreach (lEntity.geomSegmentItem i1 in arrP1)
      {
        XmlNode Border = doc.CreateElement("Border");
        if (han)
        {
          AddAttribute(doc, Border, "Point1", (IndexMainP - p1 + 1).ToString(), false);
          if (p1 == 1)
            AddAttribute(doc, Border, "Point2", (1).ToString(), false);
          else
            AddAttribute(doc, Border, "Point2", (IndexMainP - p1 + 2).ToString(), false);

        }
        else
        {
          AddAttribute(doc, Border, "Point1", p1.ToString(), false);
          if ((i1.BegStatus & lEntity.geomPointStatus.pntStart) == lEntity.geomPointStatus.pntStart)
            AddAttribute(doc, Border, "Point2", (1).ToString(), false);
          else
            AddAttribute(doc, Border, "Point2", (p1 + 1).ToString(), false);
        }
        AddAttribute(doc, Border, "Spatial", s1.ToString(), false);
        // obj.objType is read without a null check for each segment, even when part supplied the
        // segments.
        if ((int)obj.objType == -1)//если это Объект ЭОКС
        {
          AddAttributeIfNotEmpty(doc, Border, "LandDispute", (i1).AgreeStringKpt);
        }
        XmlNode Edge = doc.CreateElement("Edge");
        XmlNode Length = doc.CreateElement("Length");
        Length.InnerText = i1.segHzProlozh.ToString("0.00").Replace(',', '.');
        XmlNode Definition = doc.CreateElement("Definition");
        Definition.InnerText = PB(i1.segDescr);
        Edge.AppendChild(Length);
        if (i1.segDescr != string.Empty)
          Edge.AppendChild(Definition);
        Border.AppendChild(Edge);

        if (han)
          Borders.PrependChild(Border);
        else
          Borders.AppendChild(Border);

        p1++;
        if ((i1.BegStatus & lEntity.geomPointStatus.pntStart) == lEntity.geomPointStatus.pntStart)
        {
          s1++;
          p1 = 1;
          han = false;
        }
      }
      if (border)
        Node.AppendChild(Borders);
      Parent.AppendChild(Node);

    }
    /// <summary>
    /// Writes a set of contours from conts and compares them with oldconts by cnNumberRecord. Ok
    /// reports whether any point ring was written, and Parent receives Node only when Ok is true.
    /// </summary>
    public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, lEntity.geomContourItem[] conts, lEntity.geomContourItem[] oldconts, string GUID, string coordname, string CsCode, bool changeXY,  out bool Ok)
    {
      Doc = doc;
      List<string> arrO = new List<string>();
      // arrO is filled only when oldconts has more than one entry. With zero or one old contour,
      // no contour in conts is treated as existing.
      if (oldconts.Length > 1)
      {
        foreach (lEntity.geomContourItem c0 in oldconts)
        {
          arrO.Add(c0.cnNumberRecord);
        }
      }

      List<string> arr = new List<string>();
      // arr is filled only when conts has more than one entry, which is also the only case in
      // which it is read.
      if (conts.Length > 1)
      {
        foreach (lEntity.geomContourItem c0 in conts)
        {
          arr.Add(c0.cnNumberRecord);
        }
      }

      // Several contours go under a Contours root with one wrapper element per contour. A single
      // contour, or none, writes its rings straight into an EntitySpatial root.
      bool Many = conts.Length > 1;
      if (Many)
        Node = doc.CreateElement("Contours");
      else
      {
        Node = doc.CreateElement("EntitySpatial");
        // Сведения о пространственном объекте
        if (conts.Length > 0)
        {
          // A single contour's own zone and system name override the CsCode and coordname
          // arguments. With no contours, only the arguments are written.
          AddAttribute(doc, Node, "CsCode", conts[0].cnNumZone != string.Empty ? conts[0].cnNumZone : CsCode, false);
          AddAttribute(doc, Node, "Name", conts[0].cnSystemCoordinat != string.Empty ? conts[0].cnSystemCoordinat : coordname, true);
        }
        else
        {
          AddAttribute(doc, Node, "CsCode", CsCode, false);
          AddAttribute(doc, Node, "Name", coordname, true);
        }
      }

      List<aldeLia.geomPointItem> arrP = new List<aldeLia.geomPointItem>();
      List<lEntity.geomSegmentItem> arrS = new List<lEntity.geomSegmentItem>();
      Ok = false;
      foreach (lEntity.geomContourItem co in conts)
      {
        // A contour whose cnNumberRecord is among the old ones becomes ExistContour with a
        // NumberRecord attribute. Any other becomes NewContour, with the same number stored as
        // Definition.
        bool isdel = arrO.Contains(co.cnNumberRecord);
        XmlNode Cont = doc.CreateElement(isdel ? "ExistContour" : "NewContour");
        AddAttribute(doc, Cont, isdel ? "NumberRecord" : "Definition", co.cnNumberRecord, true);

        // Node1 carries this contour's zone and system, falling back to CsCode and coordname. It
        // is attached only when there are several contours.
        XmlNode Node1 = doc.CreateElement("EntitySpatial");
        //резинки, добавляем инф-ию о системе координат!!!!           
        AddAttribute(doc, Node1, "CsCode", co.cnNumZone != string.Empty ? co.cnNumZone : CsCode, false);
        AddAttribute(doc, Node1, "Name", co.cnSystemCoordinat != string.Empty ? co.cnSystemCoordinat : coordname, true);

        // FillContours is called before cnEasyContours is read. Each entry of cnEasyContours then
        // produces one SpatialElement.
        co.FillContours();

        foreach (aldeLia.geomEasyContour c in co.cnEasyContours)
        {
          // Ok becomes true as soon as any easy contour exists, even one that has no points.
          Ok = true;
          XmlNode SpatialElement = doc.CreateElement("SpatialElement");
          string typeSu = "0";
          if (co.cnTypeContour == lEntity.geomContourType.CableLine)
            typeSu = "1";
          if (co.cnTypeContour == lEntity.geomContourType.NotInner)
            typeSu = "2";
          AddAttribute(doc, SpatialElement, "Underground", typeSu, false);

          // arrP is cleared and refilled for each easy contour, so no points carry over between
          // rings.
          arrP.Clear();
          foreach (aldeLia.geomPointItem g in c.PointArray)
            arrP.Add(g);

          // Closed contours repeat the first point at the end. Points 1, 2, 3 give units with
          // SuNmb 1, 2, 3, 4, where the fourth is point 1 again. This requires PointArray to be
          // non-empty.
          if (co.cnVidContour == lEntity.geomContourVid.Closed)   //замкнутый контур.          
          {
            arrP.Add(c.PointArray[0]);
          }

          int psu = 1;
          // Units are appended in stored order with no reversal, and NumGeopoint comes from pntNum
          // rather than OldNum.
          foreach (aldeLia.geomPointItem i in arrP)
          {
            XmlNode SpelementUnit = doc.CreateElement("SpelementUnit");

            if (co.cnVidContour == lEntity.geomContourVid.Circle)
            {
              AddAttribute(doc, SpelementUnit, "TypeUnit", "Окружность", false);
            }
            else
              AddAttribute(doc, SpelementUnit, "TypeUnit", "Точка", false);

            AddAttribute(doc, SpelementUnit, "SuNmb", psu.ToString(), false);

            XmlNode Ordinate = doc.CreateElement("Ordinate");
            AddAttribute(doc, Ordinate, "NumGeopoint", i.pntNum, false);

            if (!changeXY)
            {
              AddAttribute(doc, Ordinate, "X", i.pntX.ToString("0.00").Replace(',', '.'), false);
              AddAttribute(doc, Ordinate, "Y", i.pntY.ToString("0.00").Replace(',', '.'), false);
            }
            else
            {
              AddAttribute(doc, Ordinate, "X", i.pntY.ToString("0.00").Replace(',', '.'), false);
              AddAttribute(doc, Ordinate, "Y", i.pntX.ToString("0.00").Replace(',', '.'), false);
            }
            AddAttribute(doc, Ordinate, "DeltaGeopoint", i.pntError.ToString("0.00").Replace(',', '.'), false);
            SpelementUnit.AppendChild(Ordinate);

            // For circles the radius is a child element R of SpelementUnit, not an attribute of
            // Ordinate as in the other constructors.
            if (co.cnVidContour == lEntity.geomContourVid.Circle)
            {
              XmlNode RC = doc.CreateElement("R");
              RC.InnerText = i.pntRadius.ToString("0.00").Replace(',', '.');
              SpelementUnit.AppendChild(RC);
            }
            psu++;
            SpatialElement.AppendChild(SpelementUnit);
          }
          // With a single contour, the SpatialElements go directly under Node, and Cont and Node1
          // stay unattached.
          if (!Many)
          {
            Node.AppendChild(SpatialElement);
          }
          else
          {
            Node1.AppendChild(SpatialElement);
          }
          psu = 1;
        }
        if (Many)
        {
          Cont.AppendChild(Node1);
          Node.AppendChild(Cont);
        }
      }

      // Old contours absent from conts become DeleteAllBorder entries listing their points as
      // OldOrdinate, with no closing repeat. This happens only when there are several contours.
      if (Many)
      {
        foreach (lEntity.geomContourItem co in oldconts)
        {
          // arr holds every record number of conts here, because Many guarantees it was filled.
          bool isdel = !arr.Contains(co.cnNumberRecord);
          if (isdel)
          {
            XmlNode Cont = doc.CreateElement("DeleteAllBorder");
            AddAttribute(doc, Cont, "NumberRecord", co.cnNumberRecord, true);
            co.FillContours();
            bool isdel2 = false;
            foreach (aldeLia.geomEasyContour c in co.cnEasyContours)
            {
              foreach (aldeLia.geomPointItem i in c.PointArray)
              {
                // Each old point writes its current pntX and pntY as OldOrdinate, swapped when
                // changeXY is set. Circles add a child R.
                XmlNode OldOrd = doc.CreateElement("OldOrdinate");
                isdel2 = true;
                if (!changeXY)
                {
                  AddAttribute(doc, OldOrd, "X", i.pntX.ToString("0.00").Replace(',', '.'), false);
                  AddAttribute(doc, OldOrd, "Y", i.pntY.ToString("0.00").Replace(',', '.'), false);
                }
                else
                {
                  AddAttribute(doc, OldOrd, "X", i.pntY.ToString("0.00").Replace(',', '.'), false);
                  AddAttribute(doc, OldOrd, "Y", i.pntX.ToString("0.00").Replace(',', '.'), false);
                }
                AddAttribute(doc, OldOrd, "NumGeopoint", i.pntNum, false);
                if (co.cnVidContour == lEntity.geomContourVid.Circle)
                {
                  XmlNode RC = doc.CreateElement("R");
                  RC.InnerText = i.pntRadius.ToString("0.00").Replace(',', '.');
                  OldOrd.AppendChild(RC);
                }
                Cont.AppendChild(OldOrd);
              }
            }
            // A DeleteAllBorder entry is attached only if its contour produced at least one point.
            if (isdel2)
              Node.AppendChild(Cont);
          }
        }
      }
      // If no easy contour was written, for example when conts is empty, Ok stays false and
      // nothing is added to Parent.
      if (Ok)
        Parent.AppendChild(Node);
    }
  }
}
