/*
 * Builds an EntitySpatial element from the cnEasyContours of each contour, after calling
 * FillContours on it, and attaches it to the given parent. It reports through the out flag whether
 * the attachment happened. The layout matches eEntity_Spatial: one SpatialElement per easy
 * contour, Number and Underground taken from the parent contour, and SpelementUnit children
 * numbered from 1. Coordinates use two decimals and a dot, X and Y are swapped under changeXY,
 * cnEntRound contours get an R radius, and cnEntKadastr contours repeat their first point at the
 * end.
 */
using System;
using System.Collections.Generic;
using kiCommonType;
using aldeLia;

namespace xmlTP
{
    public class eEntity_Spatial_OLD : BaseXML
    {
        public eEntity_Spatial_OLD(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, geomContourItem[] conts, string GUID, bool changeXY, out bool Ok)
        {
            // Создает объект XML



    // Рабочие переменные
            List<geomPointItem> lPoints = new List<geomPointItem>();
            List<geomSegmentItem> lSegment = new List<geomSegmentItem>();

            // Ok starts false, so an empty conts array, or contours that yield no easy contours,
            // reports false and leaves Parent untouched.
            Ok = false;

            // Создаем корневой атрибут
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");

            AddAttribute(Doc, Node, "EntSys", "Id" + GUID, false);

            // Обрабатываем объект
            foreach (geomContourItem cn in conts)
            {
                cn.FillContours();

                foreach (geomEasyContour ec in cn.cnEasyContours)
                {
                    // Unlike eEntity_Spatial, Ok turns true as soon as an easy contour exists,
                    // before any point is looked at. An easy contour with an empty PointArray
                    // still gets Node, with its empty SpatialElement, attached and makes the
                    // caller see true.
                    Ok = true;

                    System.Xml.XmlNode SpatialElementNode = Doc.CreateElement("SpatialElement");

                    // Определение подземное зу или нет
                    string underground = "0";
                    if (cn.cnTypeContour == geomContourType.cnUnderGround) underground = "1";
                    if (cn.cnTypeContour == geomContourType.cnAboveGround) underground = "2";

                    // Every easy contour of one contour gets the same Number, since it is computed
                    // from cn and conts.Length.
                    AddAttribute(Doc, SpatialElementNode, "Number", cn.cnNumberViewXMLOKSAll(conts.Length), true);
                    AddAttribute(Doc, SpatialElementNode, "Underground", underground, false);

                    // В зависимости от вида контура создем элемент пространственных данных

                    lPoints.Clear();
                    foreach (geomPointItem p in ec.PointArray)
                        lPoints.Add(p);

                    if (cn.cnVidContour == geomContourVid.cnEntKadastr)
                    {
                        // Repeats the easy contour's first point to close the ring: A, B, C is
                        // written as A, B, C, A with SuNmb 1 to 4.
                        lPoints.Add(ec.PointArray[0]);
                    }

                    int i;
                    // Записываем список в XML
                    i = 1;
                    foreach (geomPointItem p in lPoints)
                    {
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
                    i = 1;
                }
            }


            if (Ok)
            {
                // The out value therefore tells the caller exactly whether EntitySpatial now sits
                // under Parent.
                Parent.AppendChild(Node);
            }
        }
    }
}
