/*
 * Converts an array of geomContourItem contours into one EntitySpatial XML element, whose EntSys
 * attribute is "Id" followed by the given GUID, and attaches it to the supplied parent node. Each
 * contour becomes a SpatialElement. In the overload that takes a construction flag, each entry in
 * the contour's cnEasyContours does instead, after FillContours runs. The SpelementUnit children
 * of a SpatialElement are its points in order, numbered from 1. Coordinates, errors and radii are
 * written with two decimals and a dot separator, and X and Y are swapped when changeXY is set.
 * Parent is changed only when at least one point has been written.
 */
using System;
using System.Collections.Generic;
using kiCommonType;
using aldeLia;

namespace xmlTP
{
    public class eEntity_Spatial : BaseXML
    {
        /// <summary>
        /// Writes one SpatialElement per contour, in array order. An empty conts array leaves
        /// Parent untouched, and so does one whose contours all have no points. Node is still
        /// created in both cases and holds any empty SpatialElements.
        /// </summary>
        public eEntity_Spatial(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, geomContourItem[] conts, string GUID, bool changeXY)
        {
            // Создает объект XML

    // Рабочие переменные
            List<geomPointItem> lPoints = new List<geomPointItem>();
            List<geomSegmentItem> lSegment = new List<geomSegmentItem>();

            // Set to true by the first point written and never reset, so it records whether any
            // SpelementUnit exists. It alone decides whether Node is attached to Parent.
            bool Ok = false;

            // Создаем корневой атрибут
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");
            AddAttribute(Doc, Node, "EntSys", "Id" + GUID, false);


            int n = 0;

            // Обрабатываем объект
            foreach (geomContourItem cn in conts)
            {
                n++;
                {
                    System.Xml.XmlNode SpatialElementNode = Doc.CreateElement("SpatialElement");

                    // Определение подземное зу или нет
                    string underground = "0";
                    // Underground defaults to "0" and becomes "1" or "2" for the two contour types
                    // tested here; any other cnTypeContour keeps "0".
                    if (cn.cnTypeContour == geomContourType.cnUnderGround) underground = "1";
                    if (cn.cnTypeContour == geomContourType.cnAboveGround) underground = "2";

                    // The contour formats its own Number, given the total number of contours in
                    // conts.
                    AddAttribute(Doc, SpatialElementNode, "Number", cn.cnNumberViewXMLOKSAll(conts.Length), true);
                    AddAttribute(Doc, SpatialElementNode, "Underground", underground, false);


                    // В зависимости от вида контура создем элемент пространственных данных

                    lPoints.Clear();
                    // lPoints is shared across contours and cleared first, so each SpatialElement
                    // holds only its own contour's points.
                    foreach (geomPointItem p in cn.Points)
                        lPoints.Add(p);

                    // For a cnEntKadastr contour the first point is appended again at the end,
                    // closing the ring: points A, B, C are written as A, B, C, A with SuNmb 1 to
                    // 4. This reads Points[0], so such a contour is expected to have at least one
                    // point.
                    if (cn.cnVidContour == geomContourVid.cnEntKadastr)
                    {
                        lPoints.Add(cn.Points[0]);
                    }

                    int i;

                    // Записываем список в XML
                    i = 1;
                    // SuNmb restarts at 1 for every contour because i is reset just before this
                    // loop.
                    foreach (geomPointItem p in lPoints)
                    {
                        Ok = true;
                        //Создаем элемент SpelementUnit
                        System.Xml.XmlNode xmlEntSpexals = Doc.CreateElement("SpelementUnit");

                        // Создаём атрибут

                        if (cn.cnVidContour == geomContourVid.cnEntRound)
                        {// КРУГ
                            // Every unit of a cnEntRound contour is typed "Окружность" and also
                            // gets an R child below; all other kinds are typed "Точка" and get no
                            // R.
                            AddAttribute(Doc, xmlEntSpexals, "TypeUnit", "Окружность", false);

                        }
                        else
                            AddAttribute(Doc, xmlEntSpexals, "TypeUnit", "Точка", false);

                        AddAttribute(Doc, xmlEntSpexals, "SuNmb", i.ToString(), false);

                        //Создаем узел Ordinate
                        System.Xml.XmlNode xmlOrdinatet = Doc.CreateElement("Ordinate");
                        AddAttribute(Doc, xmlOrdinatet, "NumGeopoint", p.pntNum, false);
                        if (!changeXY)
                        {
                            // The "0.00" format rounds to two decimals in the current culture, and
                            // Replace turns a comma separator into a dot: 1234.567 becomes
                            // "1234,57" under a comma culture and is written as "1234.57".
                            AddAttribute(Doc, xmlOrdinatet, "X", p.pntX.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, xmlOrdinatet, "Y", p.pntY.ToString("0.00").Replace(',', '.'), false);

                        }
                        else
                        {
                            // With changeXY the values trade places: pntX 500.1 and pntY 200.2 are
                            // written as X="200.20" and Y="500.10". NumGeopoint and DeltaGeopoint
                            // are not affected.
                            AddAttribute(Doc, xmlOrdinatet, "X", p.pntY.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, xmlOrdinatet, "Y", p.pntX.ToString("0.00").Replace(',', '.'), false);
                        }
                        // Добавляем дельту
                        AddAttribute(Doc, xmlOrdinatet, "DeltaGeopoint", p.pntError.ToString("0.00").Replace(',', '.'), false);

                        xmlEntSpexals.AppendChild(xmlOrdinatet);

                        if (cn.cnVidContour == geomContourVid.cnEntRound)
                        {
                            //Создаем узел R
                            System.Xml.XmlNode xmlR = Doc.CreateElement("R");
                            xmlR.InnerText = p.pntRadius.ToString("0.00").Replace(',', '.');
                            xmlEntSpexals.AppendChild(xmlR);
                        }

                        i++;

                        // The unit is appended only after its Ordinate and optional R are added,
                        // so Ordinate always precedes R inside it.
                        SpatialElementNode.AppendChild(xmlEntSpexals);
                    }

                    // The SpatialElement is appended even when lPoints is empty, so an empty
                    // element can sit in Node; it reaches Parent only if some other contour wrote
                    // a point.
                    Node.AppendChild(SpatialElementNode);
                }
            }


            if (Ok)
            {
                Parent.AppendChild(Node);
            }
        }

        /// <summary>
        /// Конструктор для сооружений
        /// </summary>
        public eEntity_Spatial(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, geomContourItem[] conts, string GUID, bool changeXY, bool construction)
        {
             // Ok plays the same role as in the first constructor: set by the first point written,
             // it decides whether Node is attached to Parent.
             bool Ok = false; ;
            // Создает объект XML

    // Рабочие переменные
            List<geomPointItem> lPoints = new List<geomPointItem>();
            List<geomSegmentItem> lSegment = new List<geomSegmentItem>();


            // Создаем корневой атрибут
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");
            AddAttribute(Doc, Node, "EntSys", "Id" + GUID, false);

            // Обрабатываем объект
            foreach (geomContourItem cn in conts)
            {
                // FillContours runs on each contour before its cnEasyContours are enumerated; from
                // here on the loop reads only the easy contours, never cn.Points.
                cn.FillContours();

                // Each easy contour becomes a separate SpatialElement, but Number, Underground,
                // the closing repeat and the R radius all depend on the parent contour cn. For
                // example, a contour with two easy contours yields two SpatialElements with the
                // same Number, each numbering its units from 1.
                foreach (geomEasyContour ec in cn.cnEasyContours)
                {
                    System.Xml.XmlNode SpatialElementNode = Doc.CreateElement("SpatialElement");

                    // Определение подземное зу или нет
                    string underground = "0";
                    if (cn.cnTypeContour == geomContourType.cnUnderGround) underground = "1";
                    if (cn.cnTypeContour == geomContourType.cnAboveGround) underground = "2";

                    AddAttribute(Doc, SpatialElementNode, "Number", cn.cnNumberViewXMLOKSAll(conts.Length), true);
                    AddAttribute(Doc, SpatialElementNode, "Underground", underground, false);


                    // В зависимости от вида контура создем элемент пространственных данных

                    lPoints.Clear();
                    foreach (geomPointItem p in ec.PointArray)
                        lPoints.Add(p);

                    if (cn.cnVidContour == geomContourVid.cnEntKadastr)
                    {
                        lPoints.Add(ec.PointArray[0]);
                    }

                    int i;

                    // Записываем список в XML
                    i = 1;
                    foreach (geomPointItem p in lPoints)
                    {
                        Ok = true;
                        //Создаем элемент SpelementUnit
                        System.Xml.XmlNode xmlEntSpexals = Doc.CreateElement("SpelementUnit");

                        // Создаём атрибут

                        if (cn.cnVidContour == geomContourVid.cnEntRound)
                        {// КРУГ
                            AddAttribute(Doc, xmlEntSpexals, "TypeUnit", "Окружность", false);

                        }
                        else
                            AddAttribute(Doc, xmlEntSpexals, "TypeUnit", "Точка", false);

                        AddAttribute(Doc, xmlEntSpexals, "SuNmb", i.ToString(), false);

                        //Создаем узел Ordinate
                        System.Xml.XmlNode xmlOrdinatet = Doc.CreateElement("Ordinate");
                        AddAttribute(Doc, xmlOrdinatet, "NumGeopoint", p.pntNum, false);
                        if (!changeXY)
                        {
                            AddAttribute(Doc, xmlOrdinatet, "X", p.pntX.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, xmlOrdinatet, "Y", p.pntY.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            AddAttribute(Doc, xmlOrdinatet, "X", p.pntY.ToString("0.00").Replace(',', '.'), false);
                            AddAttribute(Doc, xmlOrdinatet, "Y", p.pntX.ToString("0.00").Replace(',', '.'), false);
                        }
                        // Добавляем дельту
                        AddAttribute(Doc, xmlOrdinatet, "DeltaGeopoint", p.pntError.ToString("0.00").Replace(',', '.'), false);

                        xmlEntSpexals.AppendChild(xmlOrdinatet);

                        if (cn.cnVidContour == geomContourVid.cnEntRound)
                        {
                            //Создаем узел R
                            System.Xml.XmlNode xmlR = Doc.CreateElement("R");
                            xmlR.InnerText = p.pntRadius.ToString("0.00").Replace(',', '.');
                            xmlEntSpexals.AppendChild(xmlR);
                        }

                        i++;

                        SpatialElementNode.AppendChild(xmlEntSpexals);
                    }

                    Node.AppendChild(SpatialElementNode);
                }
            }


            if (Ok)
            {
                Parent.AppendChild(Node);
            }
        }

    }
}
