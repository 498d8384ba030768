/*
 * Builds the SpecifyRelatedParcel XML for one parcel and appends it to Parent. It compares the
 * parcel's current spatial contours with those of the object found in the same file under the
 * parcel's vellenixl number. All work happens in the constructor, which picks one output shape.
 * When the Dyrka parameter is "true", it writes per-part ChangeBorder listings. When the parcel
 * now has two or more contours but the matched object had fewer than two, it writes an eContours6
 * definition. When any current point is flagged deleted, it writes AllBorder and DeleteAllBorder
 * replacements; otherwise it writes point-by-point ChangeBorder elements. Old ordinates come from
 * the file's source points matched by pntUtPointId, or from old-contour points flagged pntIsDel,
 * and every coordinate is written with two decimals, a dot separator, and X and Y swapped when
 * changeXY is set.
 */
using System;
using System.Xml;
using kiCommonType;
using aldeLia;
using System.Collections.Generic;
using alvaVel;
using xmlType;

namespace xmlMP
{
  /// <summary>
  /// Writes one or more SpecifyRelatedParcel elements under Parent for the parcel in obj, comparing
  /// its current spatial contours with those of the registered object that has the same vellenixl
  /// number.
  /// </summary>
  public class eDefParcel6: BaseXML6
  {
    /// <summary>
    /// Reads the global kiParamItem.param_Dyrka string; only the exact, case-sensitive value "true"
    /// selects the per-part branch, so "True", an empty string or null all give false.
    /// </summary>
    public bool GetDyrkaParam()
    {
      bool Result = false;
      Result = kiParamItem.param_Dyrka == "true";
      return Result;
    }

    /// <summary>
    /// Doc is set first because every CreateElement below goes through it. obj must have a
    /// FileParent, since both the old-object lookup and GetSourcePoints read it. CoordSys_GUID,
    /// frmRub and dest are not read here and are only passed on to eEntity_Spatial6, eContours6 and
    /// eExistSubParcels6.
    /// </summary>
    public eDefParcel6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, bool changeXY, string CoordSys_GUID, frmRubric frmRub, string dest)
    {
      Doc = doc;
      bool emptycontours = false;
      // Current spatial contours of the parcel; every branch iterates these, and an empty result
      // makes the Dyrka loop write nothing.
      geomContourItem[] Contours = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.kctSpatial, obj.zuVellenixlNumber);
      // The comparison object is looked up in the same file by the parcel's own vellenixl number.
      // When none is found, OldContours and OldPoints stay null and OldcontCount stays 0, which
      // turns off every deleted-point and deleted-contour pass below.
      ALLObjectInfoItem oldobj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
      geomPointItem[] OldPoints = null;
      geomContourItem[] OldContours = null;
      int OldcontCount = 0;
      if (oldobj != null)
      {
        OldContours = geomContourItem.GetContourList(oldobj.Id, geomContourTypeObject.kctSpatial, oldobj.zuVellenixlNumber);
        OldcontCount = OldContours.Length;
        // OldPoints flattens all old contours in their order; it stays null rather than empty when
        // the old object has no contours, and the later null check relies on that.
        var templist = new List<geomPointItem>();
        if (OldcontCount > 0)
        {
          foreach (var ocnt in OldContours)
            templist.AddRange(ocnt.Points);
          OldPoints = templist.ToArray();
        }
      }
      //для заполнения точек, ставших новыми с ошибкой
      if (Contours.Length > 1 & OldcontCount < 2)
      {
        emptycontours = true;
      }
      // FillEndPointContours is called on every old contour here, before either branch reads their
      // points or cnEasyContours.
      if (OldContours != null)
      {
        foreach (var item in OldContours)
        {
          item.FillEndPointContours();
        }
      }
      //Получение параметра
      bool dyrka = GetDyrkaParam();
      // Dyrka branch: one SpecifyRelatedParcel per entry of each contour's cnEasyContours, so a
      // contour with two parts yields two elements with the same VellenixlNumber. ii and jj are
      // 1-based positions of the contour and the part, used later to pick the old contour and part
      // at the same position.
      if (dyrka)
      {
        int ii = 0;
        foreach (var contour in Contours)
        {
          ii++;
          int counter = 0;
          // Must run before cnEasyContours is enumerated just below.
          contour.FillEndPointContours();
          //Получение старых точек
          geomPointItem[] sourcepointsud = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true, obj.zuVellenixlNumber);
          int jj = 0;
          foreach (var mkuirpartpart in contour.cnEasyContours)
          {
            jj++;
            // Node comes from the base class and is reassigned for each element, so each one has
            // to reach Parent.AppendChild before the next assignment.
            Node = Doc.CreateElement("SpecifyRelatedParcel");
            AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber); //атрибут "кадастровый номер образуемого ЗУ"         
            // For public parcels NumberRecord is taken from the first contour of a fresh lookup,
            // not from the contour being written, so every part element of such a parcel carries
            // the same NumberRecord.
            if (obj.zuName == ALLZUName.zuBublic)
            {
              // The third argument is the parcel's vellenixl number, as in the lookup for Contours.
              geomContourItem[] cntrarr = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.kctSpatial, obj.zuVellenixlNumber);
              if (cntrarr.Length > 0)
              {
                AddAttribute(Doc, Node, "NumberRecord", cntrarr[0].cnNumberRecord); //атрибут "номер контура" у публичных ЗУ
              }
            }

            // Each point of the part becomes one ChangeBorder, in PointArray order.
            foreach (var point in mkuirpartpart.PointArray)
            {
              counter++;
              XmlNode ChBrd = Doc.CreateElement("ChangeBorder");
              AddAttribute(Doc, ChBrd, "TypeUnit", "Точка", true);
              //Если у точки указан идентификатор точки, ищем ее в исходниках
              if (point.pntUtPointId > 0)
              {
                geomPointItem tmpPointOld = null;
                // Linear scan without a break: if several source points share the Id, the last one
                // wins.
                foreach (var item in sourcepointsud)
                {
                  if (item.Id == point.pntUtPointId)
                  {
                    tmpPointOld = item;
                  }
                }
                if (tmpPointOld != null)
                {
                  XmlNode OldCoord = Doc.CreateElement("OldOrdinate");
                  // With changeXY set, the X attribute takes pntY and Y takes pntX; e.g.
                  // pntX=100.5, pntY=200.25 gives X="200.25", Y="100.50".
                  if (changeXY)
                  {
                    // ToString("0.00") rounds to two decimals in the current culture, and the
                    // Replace turns a decimal comma into a dot, e.g. 1234.567 in a comma culture
                    // becomes "1234,57" and then "1234.57".
                    AddAttribute(Doc, OldCoord, "X", tmpPointOld.pntY.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, OldCoord, "Y", tmpPointOld.pntX.ToString("0.00").Replace(',', '.'));
                  }
                  else
                  {
                    AddAttribute(Doc, OldCoord, "X", tmpPointOld.pntX.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, OldCoord, "Y", tmpPointOld.pntY.ToString("0.00").Replace(',', '.'));
                  }
                  // The old ordinate takes the current point's number, not the source point's, so
                  // both ordinates in one ChangeBorder share NumGeopoint.
                  AddAttribute(Doc, OldCoord, "NumGeopoint", point.pntNum); //номер геопоинта (пространственных данных) 
                  ChBrd.AppendChild(OldCoord);
                }
              }
              XmlNode newcoordord = Doc.CreateElement("NewOrdinate");
              if (changeXY)
              {
                AddAttribute(Doc, newcoordord, "X", point.pntY.ToString("0.00").Replace(',', '.'));
                AddAttribute(Doc, newcoordord, "Y", point.pntX.ToString("0.00").Replace(',', '.'));
              }
              else
              {
                AddAttribute(Doc, newcoordord, "X", point.pntX.ToString("0.00").Replace(',', '.'));
                AddAttribute(Doc, newcoordord, "Y", point.pntY.ToString("0.00").Replace(',', '.'));
              }
              AddAttribute(Doc, newcoordord, "NumGeopoint", point.pntNum); //номер геопоинта (пространственных данных)         
              // DeltaGeopoint is the point's pntError, formatted the same way as the coordinates.
              AddAttribute(Doc, newcoordord, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.')); //погрешность
              // OldNumView must have at least one element, since index 0 is read for every point
              // written.
              AddAttribute(Doc, newcoordord, "PointPref", point.OldNumView[0] == 1085 ? "н" : ""); //Обознач характ. точек с указанием:1085 - н1 - новый пункт ОМС
              AddAttributeIfNotEmpty(Doc, newcoordord, "GeopointZacrep", point.pntKindText); //Категория окружающего пространства
              ChBrd.AppendChild(newcoordord);
              Node.AppendChild(ChBrd);
            }
            //если контуров стало столько же, что и было, значит есть шанс, что были удалены точки в самом контуре
            if (OldcontCount == Contours.Length)
            {
              //сравниваем текущие участки внутри контура и те, что у него были - если кол-во совпадает, значит формирование пошло по порядку, можно искать итемы
              if (Contours[ii - 1].cnEasyContours.Count == OldContours[ii - 1].cnEasyContours.Count)
              {
                // Old points flagged pntIsDel in the paired part become ChangeBorders carrying
                // only an OldOrdinate.
                foreach (var point in OldContours[ii - 1].cnEasyContours[jj - 1].PointArray)
                {
                  if (point.pntIsDel)
                  {
                    XmlNode ChBrd = Doc.CreateElement("ChangeBorder");
                    AddAttribute(Doc, ChBrd, "TypeUnit", "Точка", true);

                    XmlNode OldCoord = Doc.CreateElement("OldOrdinate");
                    if (changeXY)
                    {
                      AddAttribute(Doc, OldCoord, "X", point.pntY.ToString("0.00").Replace(',', '.'));
                      AddAttribute(Doc, OldCoord, "Y", point.pntX.ToString("0.00").Replace(',', '.'));
                    }
                    else
                    {
                      AddAttribute(Doc, OldCoord, "X", point.pntX.ToString("0.00").Replace(',', '.'));
                      AddAttribute(Doc, OldCoord, "Y", point.pntY.ToString("0.00").Replace(',', '.'));
                    }
                    AddAttribute(Doc, OldCoord, "NumGeopoint", point.pntNum); //номер геопоинта (пространственных данных) 
                    ChBrd.AppendChild(OldCoord);


                    // Inserting before the last child keeps the part's final ChangeBorder at the
                    // end. For points A, B, C and deleted old points D and E, the order becomes A,
                    // B, D, E, C. If the part wrote no points, LastChild is null and InsertBefore
                    // appends.
                    Node.InsertBefore(ChBrd, Node.LastChild);
                  }
                }
              }
            }
            // Appended only after the deleted points are inserted, then Node is reassigned for the
            // next part.
            Parent.AppendChild(Node);
          }
        }
      }
      else
      {
        // Non-Dyrka branch: emptycontours is false when the contour count did not grow past one or
        // the old object already had two or more contours.
        if (!emptycontours)
        {
          bool deletepoints = false;

          //проверяем точки если была хотя бы 1 удаленная - работаем по этому алгоритму - контуры просто присылаем
          geomPointItem[] tmpArray = geomPointItem.GetObjectPoints(obj.Id, true);
          foreach (var item in tmpArray)
          {
            // Bitwise test, so the flag is found even when other status bits are set on the point.
            if ((item.pntStatus & geomPointStatus.cpsDeleted) == geomPointStatus.cpsDeleted)
              deletepoints = true;
          }
          if (!deletepoints)
          {
            // Public parcel: one SpecifyRelatedParcel per contour, each tagged with that contour's
            // own NumberRecord; an empty contour list writes nothing.
            if (obj.zuName == ALLZUName.zuBublic)
            {
              // This uses the same vellenixl argument as in the Dyrka branch.
              geomContourItem[] cntrarr = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.kctSpatial, obj.zuVellenixlNumber);
              if (cntrarr.Length > 0)
              {
                foreach (var cnt in cntrarr)
                {
                  Node = Doc.CreateElement("SpecifyRelatedParcel");
                  AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber); //атрибут "кадастровый номер образуемого ЗУ"  
                  AddAttribute(Doc, Node, "NumberRecord", cnt.cnNumberRecord); //атрибут "номер контура" у публичных ЗУ
                  // Reloaded for each contour; used only for the Id lookup in the last case below.
                  geomPointItem[] sourcepointsud = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true, obj.zuVellenixlNumber);
                  geomPointItem[] points = cnt.Points;

                  int counter = 0;
                  foreach (var point in points)
                  {
                    counter++;
                    XmlNode ChBrd = Doc.CreateElement("ChangeBorder");
                    AddAttribute(Doc, ChBrd, "TypeUnit", "Точка", true);
                    // Cases are tested in order: cpsChanged first, then whether pntUtPointId is
                    // set, so a changed point takes the first path even if it also has an Id.
                    if ((point.pntStatus & geomPointStatus.cpsChanged) == geomPointStatus.cpsChanged)
                    {
                      XmlNode OldCoord = Doc.CreateElement("OldOrdinate");
                      if (changeXY)
                      {
                        AddAttribute(Doc, OldCoord, "X", point.pntY.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, OldCoord, "Y", point.pntX.ToString("0.00").Replace(',', '.'));
                      }
                      else
                      {
                        AddAttribute(Doc, OldCoord, "X", point.pntX.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, OldCoord, "Y", point.pntY.ToString("0.00").Replace(',', '.'));
                      }
                      AddAttribute(Doc, OldCoord, "NumGeopoint", point.pntNum); //номер геопоинта (пространственных данных) 
                      ChBrd.AppendChild(OldCoord);
                      XmlNode newcoordord = Doc.CreateElement("NewOrdinate");
                      if (changeXY)
                      {
                        AddAttribute(Doc, newcoordord, "X", point.pntY.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, newcoordord, "Y", point.pntX.ToString("0.00").Replace(',', '.'));
                      }
                      else
                      {
                        AddAttribute(Doc, newcoordord, "X", point.pntX.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, newcoordord, "Y", point.pntY.ToString("0.00").Replace(',', '.'));
                      }
                      AddAttribute(Doc, newcoordord, "NumGeopoint", point.pntNum); //номер геопоинта (пространственных данных)         
                      AddAttribute(Doc, newcoordord, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.')); //погрешность
                      AddAttribute(Doc, newcoordord, "PointPref", point.OldNumView[0] == 1085 ? "н" : ""); //Обознач характ. точек с указанием:1085 - н1 - новый пункт ОМС
                      AddAttributeIfNotEmpty(Doc, newcoordord, "GeopointZacrep", point.pntKindText); //Категория окружающего пространства
                      ChBrd.AppendChild(newcoordord);
                    }
                    else
                    {
                      // Such a ChangeBorder holds just the NewOrdinate.
                      if (point.pntUtPointId <= 0)//если идентификатора нет - значит это новая точка, можно это указать
                      {
                        XmlNode newcoordord = Doc.CreateElement("NewOrdinate");
                        if (changeXY)
                        {
                          AddAttribute(Doc, newcoordord, "X", point.pntY.ToString("0.00").Replace(',', '.'));
                          AddAttribute(Doc, newcoordord, "Y", point.pntX.ToString("0.00").Replace(',', '.'));
                        }
                        else
                        {
                          AddAttribute(Doc, newcoordord, "X", point.pntX.ToString("0.00").Replace(',', '.'));
                          AddAttribute(Doc, newcoordord, "Y", point.pntY.ToString("0.00").Replace(',', '.'));
                        }
                        AddAttribute(Doc, newcoordord, "NumGeopoint", point.pntNum); //номер геопоинта (пространственных данных)         
                        AddAttribute(Doc, newcoordord, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.')); //погрешность
                        AddAttribute(Doc, newcoordord, "PointPref", point.OldNumView[0] == 1085 ? "н" : ""); //Обознач характ. точек с указанием:1085 - н1 - новый пункт ОМС
                        AddAttributeIfNotEmpty(Doc, newcoordord, "GeopointZacrep", point.pntKindText); //Категория окружающего пространства
                        ChBrd.AppendChild(newcoordord);
                      }
                      else //если есть идентификатор - надо сравнить координаты - вдруг точку перетащили
                      {
                        // Same lookup as in the Dyrka branch; when no source point has this Id,
                        // the ChangeBorder holds only the NewOrdinate.
                        geomPointItem tmpPointOld = null;
                        foreach (var item in sourcepointsud)
                        {
                          if (item.Id == point.pntUtPointId)
                          {
                            tmpPointOld = item;
                          }
                        }
                        if (tmpPointOld != null)
                        {
                          XmlNode OldCoord = Doc.CreateElement("OldOrdinate");
                          if (changeXY)
                          {
                            AddAttribute(Doc, OldCoord, "X", tmpPointOld.pntY.ToString("0.00").Replace(',', '.'));
                            AddAttribute(Doc, OldCoord, "Y", tmpPointOld.pntX.ToString("0.00").Replace(',', '.'));
                          }
                          else
                          {
                            AddAttribute(Doc, OldCoord, "X", tmpPointOld.pntX.ToString("0.00").Replace(',', '.'));
                            AddAttribute(Doc, OldCoord, "Y", tmpPointOld.pntY.ToString("0.00").Replace(',', '.'));
                          }
                          AddAttribute(Doc, OldCoord, "NumGeopoint", point.pntNum); //номер геопоинта (пространственных данных) 
                          ChBrd.AppendChild(OldCoord);
                        }
                        XmlNode newcoordord = Doc.CreateElement("NewOrdinate");
                        if (changeXY)
                        {
                          AddAttribute(Doc, newcoordord, "X", point.pntY.ToString("0.00").Replace(',', '.'));
                          AddAttribute(Doc, newcoordord, "Y", point.pntX.ToString("0.00").Replace(',', '.'));
                        }
                        else
                        {
                          AddAttribute(Doc, newcoordord, "X", point.pntX.ToString("0.00").Replace(',', '.'));
                          AddAttribute(Doc, newcoordord, "Y", point.pntY.ToString("0.00").Replace(',', '.'));
                        }
                        AddAttribute(Doc, newcoordord, "NumGeopoint", point.pntNum); //номер геопоинта (пространственных данных)         
                        AddAttribute(Doc, newcoordord, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.')); //погрешность
                        AddAttribute(Doc, newcoordord, "PointPref", point.OldNumView[0] == 1085 ? "н" : ""); //Обознач характ. точек с указанием:1085 - н1 - новый пункт ОМС
                        AddAttributeIfNotEmpty(Doc, newcoordord, "GeopointZacrep", point.pntKindText); //Категория окружающего пространства
                        ChBrd.AppendChild(newcoordord);
                      }
                    }
                    // The ChangeBorder is attached whichever path was taken, so every current
                    // point appears in the element.
                    Node.AppendChild(ChBrd);
                  }
                  //находим точки, удаленные из старого контура с тем же номером
                  geomPointItem[] oldcntpoints = null;
                  geomContourItem[] oldcntarr = null;
                  int oldcntcount = 0;
                  // Deleted points are gathered only from old contours whose NumberRecord equals
                  // this contour's, e.g. the element for record 2 lists only deleted points of old
                  // record 2.
                  if (oldobj != null)
                  {
                    oldcntarr = geomContourItem.GetContourList(oldobj.Id, geomContourTypeObject.kctSpatial, oldobj.zuVellenixlNumber);
                    oldcntcount = OldContours.Length;
                    var oldcnttemplist = new List<geomPointItem>();
                    // If the old object has no contours, oldcntpoints stays null; if no old
                    // contour matches, it is an empty array. Either way no deleted points are
                    // written.
                    if (oldcntcount > 0)
                    {
                      foreach (var ocnt in OldContours)
                      {
                        if (ocnt.cnNumberRecord == cnt.cnNumberRecord)
                          oldcnttemplist.AddRange(ocnt.Points);
                      }
                      oldcntpoints = oldcnttemplist.ToArray();
                    }
                  }
                  if (oldcntpoints != null)
                  {
                    foreach (var opoint in oldcntpoints)
                    {
                      // Deleted points follow all current points, each as a ChangeBorder with only
                      // an OldOrdinate.
                      if (opoint.pntIsDel)
                      {
                        XmlNode ChBrd = Doc.CreateElement("ChangeBorder");
                        AddAttribute(Doc, ChBrd, "TypeUnit", "Точка", true);
                        XmlNode OldCoord = Doc.CreateElement("OldOrdinate");
                        if (changeXY)
                        {
                          AddAttribute(Doc, OldCoord, "X", opoint.pntY.ToString("0.00").Replace(',', '.'));
                          AddAttribute(Doc, OldCoord, "Y", opoint.pntX.ToString("0.00").Replace(',', '.'));
                        }
                        else
                        {
                          AddAttribute(Doc, OldCoord, "X", opoint.pntX.ToString("0.00").Replace(',', '.'));
                          AddAttribute(Doc, OldCoord, "Y", opoint.pntY.ToString("0.00").Replace(',', '.'));
                        }
                        AddAttribute(Doc, OldCoord, "NumGeopoint", opoint.pntNum); //номер геопоинта (пространственных данных) 
                        ChBrd.AppendChild(OldCoord);
                        Node.AppendChild(ChBrd);
                      }
                    }
                  }
                  // Attached after its deleted points, so each public contour element ends with
                  // them.
                  Parent.AppendChild(Node);
                }
              }
            }
            else
            {
              // Non-public parcel: a single SpecifyRelatedParcel holds every point from tmpArray.
              // Deleted old points from all old contours follow, and the sub-parcels come last.
              Node = Doc.CreateElement("SpecifyRelatedParcel");
              AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber); //атрибут "кадастровый номер образуемого ЗУ"         
              geomPointItem[] sourcepointsud = ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true, obj.zuVellenixlNumber);
              int counter = 0;
              // tmpArray is the same point list scanned for cpsDeleted above, and each point goes
              // through the same three cases as in the public branch.
              foreach (var point in tmpArray)
              {
                counter++;
                XmlNode ChBrd = Doc.CreateElement("ChangeBorder");
                AddAttribute(Doc, ChBrd, "TypeUnit", "Точка", true);
                if ((point.pntStatus & geomPointStatus.cpsChanged) == geomPointStatus.cpsChanged)
                {
                  XmlNode OldCoord = Doc.CreateElement("OldOrdinate");
                  if (changeXY)
                  {
                    AddAttribute(Doc, OldCoord, "X", point.pntY.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, OldCoord, "Y", point.pntX.ToString("0.00").Replace(',', '.'));
                  }
                  else
                  {
                    AddAttribute(Doc, OldCoord, "X", point.pntX.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, OldCoord, "Y", point.pntY.ToString("0.00").Replace(',', '.'));
                  }
                  AddAttribute(Doc, OldCoord, "NumGeopoint", point.pntNum); //номер геопоинта (пространственных данных) 
                  ChBrd.AppendChild(OldCoord);
                  XmlNode newcoordord = Doc.CreateElement("NewOrdinate");
                  if (changeXY)
                  {
                    AddAttribute(Doc, newcoordord, "X", point.pntY.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, newcoordord, "Y", point.pntX.ToString("0.00").Replace(',', '.'));
                  }
                  else
                  {
                    AddAttribute(Doc, newcoordord, "X", point.pntX.ToString("0.00").Replace(',', '.'));
                    AddAttribute(Doc, newcoordord, "Y", point.pntY.ToString("0.00").Replace(',', '.'));
                  }
                  AddAttribute(Doc, newcoordord, "NumGeopoint", point.pntNum); //номер геопоинта (пространственных данных)         
                  AddAttribute(Doc, newcoordord, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.')); //погрешность
                  AddAttribute(Doc, newcoordord, "PointPref", point.OldNumView[0] == 1085 ? "н" : ""); //Обознач характ. точек с указанием:1085 - н1 - новый пункт ОМС
                  AddAttributeIfNotEmpty(Doc, newcoordord, "GeopointZacrep", point.pntKindText); //Категория окружающего пространства
                  ChBrd.AppendChild(newcoordord);
                }
                else
                {
                  if (point.pntUtPointId <= 0)//если идентификатора нет - значит это новая точка, можно это указать
                  {
                    XmlNode newcoordord = Doc.CreateElement("NewOrdinate");
                    if (changeXY)
                    {
                      AddAttribute(Doc, newcoordord, "X", point.pntY.ToString("0.00").Replace(',', '.'));
                      AddAttribute(Doc, newcoordord, "Y", point.pntX.ToString("0.00").Replace(',', '.'));
                    }
                    else
                    {
                      AddAttribute(Doc, newcoordord, "X", point.pntX.ToString("0.00").Replace(',', '.'));
                      AddAttribute(Doc, newcoordord, "Y", point.pntY.ToString("0.00").Replace(',', '.'));
                    }
                    AddAttribute(Doc, newcoordord, "NumGeopoint", point.pntNum); //номер геопоинта (пространственных данных)         
                    AddAttribute(Doc, newcoordord, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.')); //погрешность
                    AddAttribute(Doc, newcoordord, "PointPref", point.OldNumView[0] == 1085 ? "н" : ""); //Обознач характ. точек с указанием:1085 - н1 - новый пункт ОМС
                    AddAttributeIfNotEmpty(Doc, newcoordord, "GeopointZacrep", point.pntKindText); //Категория окружающего пространства
                    ChBrd.AppendChild(newcoordord);
                  }
                  else //если есть идентификатор - надо сравнить координаты - вдруг точку перетащили
                  {
                    geomPointItem tmpPointOld = null;
                    foreach (var item in sourcepointsud)
                    {
                      if (item.Id == point.pntUtPointId)
                      {
                        tmpPointOld = item;
                      }
                    }
                    if (tmpPointOld != null)
                    {
                      XmlNode OldCoord = Doc.CreateElement("OldOrdinate");
                      if (changeXY)
                      {
                        AddAttribute(Doc, OldCoord, "X", tmpPointOld.pntY.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, OldCoord, "Y", tmpPointOld.pntX.ToString("0.00").Replace(',', '.'));
                      }
                      else
                      {
                        AddAttribute(Doc, OldCoord, "X", tmpPointOld.pntX.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, OldCoord, "Y", tmpPointOld.pntY.ToString("0.00").Replace(',', '.'));
                      }
                      AddAttribute(Doc, OldCoord, "NumGeopoint", point.pntNum); //номер геопоинта (пространственных данных) 
                      ChBrd.AppendChild(OldCoord);
                    }
                    XmlNode newcoordord = Doc.CreateElement("NewOrdinate");
                    if (changeXY)
                    {
                      AddAttribute(Doc, newcoordord, "X", point.pntY.ToString("0.00").Replace(',', '.'));
                      AddAttribute(Doc, newcoordord, "Y", point.pntX.ToString("0.00").Replace(',', '.'));
                    }
                    else
                    {
                      AddAttribute(Doc, newcoordord, "X", point.pntX.ToString("0.00").Replace(',', '.'));
                      AddAttribute(Doc, newcoordord, "Y", point.pntY.ToString("0.00").Replace(',', '.'));
                    }
                    AddAttribute(Doc, newcoordord, "NumGeopoint", point.pntNum); //номер геопоинта (пространственных данных)         
                    AddAttribute(Doc, newcoordord, "DeltaGeopoint", point.pntError.ToString("0.00").Replace(',', '.')); //погрешность
                    AddAttribute(Doc, newcoordord, "PointPref", point.OldNumView[0] == 1085 ? "н" : ""); //Обознач характ. точек с указанием:1085 - н1 - новый пункт ОМС
                    AddAttributeIfNotEmpty(Doc, newcoordord, "GeopointZacrep", point.pntKindText); //Категория окружающего пространства
                    ChBrd.AppendChild(newcoordord);
                  }
                }
                Node.AppendChild(ChBrd);
              }

              // OldPoints spans every old contour, so here deleted points are not grouped by
              // NumberRecord as in the public branch.
              if (OldPoints != null)
              {
                foreach (var opoint in OldPoints)
                {
                  if (opoint.pntIsDel)
                  {
                    XmlNode ChBrd = Doc.CreateElement("ChangeBorder");
                    AddAttribute(Doc, ChBrd, "TypeUnit", "Точка", true);

                    XmlNode OldCoord = Doc.CreateElement("OldOrdinate");
                    if (changeXY)
                    {
                      AddAttribute(Doc, OldCoord, "X", opoint.pntY.ToString("0.00").Replace(',', '.'));
                      AddAttribute(Doc, OldCoord, "Y", opoint.pntX.ToString("0.00").Replace(',', '.'));
                    }
                    else
                    {
                      AddAttribute(Doc, OldCoord, "X", opoint.pntX.ToString("0.00").Replace(',', '.'));
                      AddAttribute(Doc, OldCoord, "Y", opoint.pntY.ToString("0.00").Replace(',', '.'));
                    }
                    AddAttribute(Doc, OldCoord, "NumGeopoint", opoint.pntNum); //номер геопоинта (пространственных данных) 
                    ChBrd.AppendChild(OldCoord);
                    Node.AppendChild(ChBrd);
                  }
                }
              }
              // Sub-parcels are written into Node after all ChangeBorders and before Node is
              // attached to Parent.
              new eExistSubParcels6(doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);
              Parent.AppendChild(Node);
            }
          }
          else
          {
            // Whole-replacement branch: each current contour is written in full as an AllBorder,
            // and old contours with no current counterpart are listed as DeleteAllBorder elements.
            int counter = 1;
            foreach (var cnt in Contours)
            {
              Node = Doc.CreateElement("SpecifyRelatedParcel");
              AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber); //атрибут "кадастровый номер образуемого ЗУ"               
              // NumberRecord is written only for multi-contour parcels. A single-contour parcel is
              // identified by its vellenixl number alone.
              if (Contours.Length > 1)
              {
                AddAttribute(Doc, Node, "NumberRecord", cnt.cnNumberRecord); //номер контура
                counter++;
              }
              //отличия - полностью заменяемый контур AllBorder, а не ChangeBorder
              XmlNode AllBrd = Doc.CreateElement("AllBorder");
              // eEntity_Spatial6 writes the contour's spatial data into AllBrd, which is attached
              // to Node right after.
              new eEntity_Spatial6(Doc, AllBrd, cnt, CoordSys_GUID, changeXY, true, obj);
              Node.AppendChild(AllBrd);
              // Sub-parcels are written once, inside the first contour's element.
              if (cnt == Contours[0])
                new eExistSubParcels6(doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);
              // Each contour element is appended at once, so in Parent the DeleteAllBorder
              // elements below follow all AllBorder elements.
              Parent.AppendChild(Node);
            }

            // isdeletedcontour is set when any current contour has the same NumberRecord, and the
            // block below runs only when it stays false. For example, old records 1, 2, 3 against
            // current 1, 3 give one DeleteAllBorder, for record 2.
            if (OldContours != null)
            {
              foreach (var item in OldContours)
              {
                bool isdeletedcontour = false;
                foreach (var item1 in Contours)
                {
                  if (item1.cnNumberRecord == item.cnNumberRecord)
                    isdeletedcontour = true;
                }
                if (!isdeletedcontour)
                {
                  // Old contours whose NumberRecord is "-" are never listed as deleted.
                  if (item.cnNumberRecord != "-")
                  {
                    Node = Doc.CreateElement("SpecifyRelatedParcel");
                    AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber);
                    // NumberRecord depends on the current contour count, not the old one, so with
                    // a single current contour the deleted contour's element carries no
                    // NumberRecord.
                    if (Contours.Length > 1)
                    {
                      AddAttribute(Doc, Node, "NumberRecord", item.cnNumberRecord);
                      counter++;
                    }
                    XmlNode DelAllBrd = Doc.CreateElement("DeleteAllBorder");
                    geomPointItem[] oldpoints = item.Points;
                    // DeleteAllBorder lists every point of the old contour as a bare OldOrdinate,
                    // with no ChangeBorder wrapper and no NewOrdinate.
                    foreach (var point in oldpoints)
                    {
                      XmlNode OldCoord = Doc.CreateElement("OldOrdinate");
                      if (changeXY)
                      {
                        AddAttribute(Doc, OldCoord, "X", point.pntY.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, OldCoord, "Y", point.pntX.ToString("0.00").Replace(',', '.'));
                      }
                      else
                      {
                        AddAttribute(Doc, OldCoord, "X", point.pntX.ToString("0.00").Replace(',', '.'));
                        AddAttribute(Doc, OldCoord, "Y", point.pntY.ToString("0.00").Replace(',', '.'));
                      }
                      AddAttribute(Doc, OldCoord, "NumGeopoint", point.pntNum); //номер геопоинта (пространственных данных) 
                      DelAllBrd.AppendChild(OldCoord);
                    }
                    Node.AppendChild(DelAllBrd);
                    Parent.AppendChild(Node);
                  }
                }
              }
            }
          }
        }
        else
        {
          // Contour count grew from at most one to two or more: a single element defines all
          // current contours through eContours6 and then adds sub-parcels, and no old ordinates
          // are written here.
          Node = Doc.CreateElement("SpecifyRelatedParcel");
          AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber); //атрибут "кадастровый номер образуемого ЗУ" 
          new eContours6(doc, Node, Contours, CoordSys_GUID, changeXY, true, true, "NewContour", "Definition", false, true, obj, obj, frmRub, dest);
          new eExistSubParcels6(doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);
          Parent.AppendChild(Node);
        }
      }
    }
  }
}
