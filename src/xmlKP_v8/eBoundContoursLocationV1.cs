using System;
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlKP_v8
{
	/// <summary>
	/// Описание контуров и границ участка - версия 1.0.1
	/// </summary>
	public class eBoundContoursLocationV1:BaseXML
	{
		/// <summary>
		/// All contour and border elements use prefix "EnSpa1" bound to this namespace.
		/// </summary>
		private const string UriEnSpa1="urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.1";

        /// <summary>
        /// Null and empty both map to "-", so a border description is never written as an empty
        /// element.
        /// </summary>
        public string PB(string value)
        {
            if (value == null)
                return "-";

            else
                if (value == String.Empty)
                return "-";
            else
                return value;
        }
		///<summary>
		///Конструктор - контуры и границы участка
		///</summary>
		public eBoundContoursLocationV1(XmlDocument doc,XmlNode parent,ALLObjectInfoItem obj, Boolean changeXY)
		{
			// The contour order returned here fixes both the number_pp values and the nmb_contour
			// references in borders; the second loop walks the same array, so the numbers match.
			geomContourItem[] arrContour=geomContourItem.GetContourList(obj.Id,geomContourTypeObject.BoundParcel, obj.zuVellenixlNumber);
			Doc=doc;
			//Создаем элемент Contours
			XmlNode elContours=Doc.CreateElement("EnSpa1","contours",UriEnSpa1);
			//						
			int i=0;
			foreach(geomContourItem tmpContour in arrContour)
			{
				i++;
				XmlNode elContour=Doc.CreateElement("EnSpa1","contour",UriEnSpa1);
				//Номер контура прописаем в элемент
				XmlNode elPP=Doc.CreateElement("EnSpa1", "number_pp", UriEnSpa1);
				// number_pp is 1-based: the first contour gets "1".
				elPP.InnerText=i.ToString();
				elContour.AppendChild(elPP);				
				//Пишем определение
				XmlNode elDef=Doc.CreateElement("EnSpa1", "definition", UriEnSpa1);
				elDef.InnerText=tmpContour.cnNumberRecord.ToString();				
				elContour.AppendChild(elDef);				
				//Пишем элемент entity_spatial
                XmlNode elIzm = Doc.CreateElement("EnSpa1", "entity_spatial", UriEnSpa1);
                XmlNode elSkcode = Doc.CreateElement("EnSpa1", "sk_code", UriEnSpa1);
                elSkcode.InnerText = tmpContour.cnNumZone.ToString();
                elIzm.AppendChild(elSkcode);//Пишем код СК зоны
				//Создали корневой элемент
				XmlNode elSpatials =Doc.CreateElement("EnSpa1", "spatials_elements", UriEnSpa1);				
				//создали простR СЭ
				int spel=1;//Будет указываться колич. пнткт
				// Тут может идти смена контура, если для типа контура Ст. участок сменили контур, то переключаемся на новый контур
				//Таким образом в switch поподают каждая следующая позиция
				XmlNode elSpatial=Doc.CreateElement("EnSpa1", "spatial_element", UriEnSpa1);
				XmlNode SETypeUnit=Doc.CreateElement("EnSpa1", "type_unit", UriEnSpa1);
                SETypeUnit.InnerText = "01";//Тип контура   
				
				// type_unit is "02" for OldContoura contours and "01" otherwise.
				if (tmpContour.cnVidContour==geomContourVid.OldContoura)
					SETypeUnit.InnerText="02";
				elSpatial.AppendChild(SETypeUnit);
				//создаём узел ординат						
				XmlNode elOrdinates=Doc.CreateElement("EnSpa1", "ordinates", UriEnSpa1);

				//открываем тэг точек						
				geomPointItem[] arrPoints=tmpContour.Points;
				foreach (geomPointItem tmpPoint in arrPoints)
				{
					XmlNode elOrdinate=Doc.CreateElement("EnSpa1", "ordinate", UriEnSpa1);
					XmlNode elX=Doc.CreateElement("EnSpa1","x",UriEnSpa1);
					XmlNode elY=Doc.CreateElement("EnSpa1", "y", UriEnSpa1);
                    if (changeXY)
                    {
                        // With changeXY the stored Y goes into x and X into y. The Replace forces
                        // a dot decimal separator when the current culture prints a comma, e.g.
                        // 12,5 becomes "12.5".
                        elX.InnerText = tmpPoint.pntY.ToString().Replace(',', '.');
                        elY.InnerText = tmpPoint.pntX.ToString().Replace(',', '.');
                    }
                    else
                    {
                        elX.InnerText = tmpPoint.pntX.ToString().Replace(',', '.');
                        elY.InnerText = tmpPoint.pntY.ToString().Replace(',', '.');
                    }
					elOrdinate.AppendChild(elX);
					elOrdinate.AppendChild(elY);					
					XmlNode elNPP=Doc.CreateElement("EnSpa1", "ord_nmb", UriEnSpa1);
					// ord_nmb restarts at 1 for each spatial element, so it is a position within
					// the element, not within the contour.
					elNPP.InnerText=spel.ToString();
					elOrdinate.AppendChild(elNPP);

					XmlNode elNmbG=Doc.CreateElement("EnSpa1", "num_geopoint", UriEnSpa1);
					elNmbG.InnerText=tmpPoint.pntNum;
					elOrdinate.AppendChild(elNmbG);
					XmlNode elZG=Doc.CreateElement("EnSpa1", "geopoint_zacrep", UriEnSpa1);
					elZG.InnerText=tmpPoint.pntKindText;
					elOrdinate.AppendChild(elZG);
					XmlNode elOG=Doc.CreateElement("EnSpa1", "geopoint_opred", UriEnSpa1);
					elOG.InnerText=tmpPoint.pntMethod;
					elOrdinate.AppendChild(elOG);
					XmlNode elDM=Doc.CreateElement("EnSpa1", "delta_geopoint", UriEnSpa1);
					// Accuracy is always formatted with two decimals, e.g. 0.1 becomes "0.10".
					elDM.InnerText=tmpPoint.pntError.ToString("0.00").Replace(',','.');
					elOrdinate.AppendChild(elDM);

					spel++;//Инкремент счетчика позиций
					//пишем точку в ордината
					elOrdinates.AppendChild(elOrdinate);
					//Если это граничная точка предыдущего СЭ
					if ((tmpPoint.pntStatus & geomPointStatus.BegSegment)==geomPointStatus.BegSegment 
							&& tmpContour.cnVidContour==geomContourVid.NewContour)
					{
						//Значит мы должны  самую первую точку перезаписать как последнюю для того чтобы
						//мощно было контралировать конец предыдущего СЭ и начало нового
						//Таким образом получается, что мы сгенерирвали 2 ордината с разными атрибутами,
						//но одинаковыми координатами
						XmlNode corrElOrdinate= elOrdinates.FirstChild.Clone();
						elOrdinates.AppendChild(corrElOrdinate);

						//Добавим ординату в СЭ				
						elSpatial.AppendChild(elOrdinates);
						//добавим СЭ в СЭ
						elSpatials.AppendChild(elSpatial);
						//Начнем создавать следующий СЭ, пересоздаем первые 4 вершины
						spel=1;
						// A new spatial element is started after the close; only type_unit "01" is
						// written, so an element split this way is never marked "02".
						elSpatial=Doc.CreateElement("EnSpa1", "spatial_element", UriEnSpa1);
						SETypeUnit=Doc.CreateElement("EnSpa1", "type_unit", UriEnSpa1);
						SETypeUnit.InnerText="01";
						elSpatial.AppendChild(SETypeUnit);
						//создаём новый узел ординат
						elOrdinates=Doc.CreateElement("EnSpa1", "ordinates", UriEnSpa1);
					}
				}				
				//Добавим ординату в СЭ				
				if (tmpContour.cnVidContour==geomContourVid.OldContoura)
				{
					// Only OldContoura contours attach the final spatial element here; for a new
					// contour, any points after the last BegSegment point are never added to the
					// output.
					elSpatial.AppendChild(elOrdinates);
					//добавим СЭ в СЭ			
					elSpatials.AppendChild(elSpatial);
				}
				//Пишем структуру СЭ в ИЗМ 
				elIzm.AppendChild(elSpatials);
				//ОБолочка контура, из ЭЗМ, определения, контур
				elContour.AppendChild(elIzm);
				//Добавление контура(из объектов контура, эл контур)
				elContours.AppendChild(elContour);
				
			}
			//После всего цикла дабавим объекты Контур в родителя- обрамительный список контуров			
			parent.AppendChild(elContours);

			//Создаем описыватель узлов Borders
			XmlNode elBorders=Doc.CreateElement("EnSpa1","borders",UriEnSpa1);
			//Создаем счетчик количества созданных границ
			Int32 segNumber=1;
			//Заново обходим коллекцию контуров
			i=0;
			// Borders use a second pass over the same contours, so i again gives the 1-based
			// contour number.
			foreach(geomContourItem tmpContour in arrContour)
			{
                //Указываем связь с номером контура
				i++;
				//Получаем коллекцию сегментов
				geomSegmentItem[] arrSegments=tmpContour.Segments;
				//обходим сегменты
                int pointNumber = 1; //Счетчик для номера определяющей точки					
				// pointNumber restarts at 1 for each contour and after each BegSegment break in a
				// new contour, matching ord_nmb in the ordinates.
				foreach(geomSegmentItem tmpSeg in arrSegments)
				{
					//Создаем запись
					XmlNode elBorder=Doc.CreateElement("EnSpa1","border",UriEnSpa1);
					//С данные контура
					XmlNode elMC=Doc.CreateElement("EnSpa1","nmb_contour",UriEnSpa1);
					elMC.InnerText=i.ToString();
					elBorder.AppendChild(elMC);
					//С данный спатэл
					XmlNode elSEl=Doc.CreateElement("EnSpa1","spatial_element",UriEnSpa1);
					// segNumber is never reset per contour, so spatial_element numbers keep
					// counting across all contours.
					elSEl.InnerText=segNumber.ToString();
					elBorder.AppendChild(elSEl);
                    //Первая точка сегмента
                    XmlNode elP1 = Doc.CreateElement("EnSpa1", "point1", UriEnSpa1);
					elP1.InnerText=pointNumber.ToString();					
					elBorder.AppendChild(elP1);
					//Вторая точка сегмента
					XmlNode elP2=Doc.CreateElement("EnSpa1","point2",UriEnSpa1);					
					//Если в начале сегмента стоит признак перелома границ, то ставим только одну точку
                    if ((tmpSeg.BegStatus & geomPointStatus.BegSegment) == geomPointStatus.BegSegment)
					{						
						// When the segment starts with BegSegment, point2 points back to point 1,
						// closing the ring on its first ordinate.
						elP2.InnerText=(1).ToString();
					}
					else //иначе- следующий
					{
                        // Otherwise the border runs from the current point to the next one, e.g.
                        // point1 3 and point2 4.
                        elP2.InnerText = (pointNumber + 1).ToString();
					}					
					elBorder.AppendChild(elP2);
					//Счетчик точек увеличиваем						
                    pointNumber++; //Будет указываться колич. пнткт                    

                    // Only new contours advance segNumber at each BegSegment break, mirroring the
                    // spatial element split in the first loop.
                    if ((tmpSeg.BegStatus & geomPointStatus.BegSegment) == geomPointStatus.BegSegment && tmpContour.cnVidContour == geomContourVid.NewContour)
					{						
						segNumber++; 
                        pointNumber = 1;
					}
					//Пишем описание границы
					XmlNode elDef=Doc.CreateElement("EnSpa1","definition",UriEnSpa1);
                    // An empty or missing description is written as "-".
                    elDef.InnerText = PB(tmpSeg.segDescr);
					elBorder.AppendChild(elDef);	
					//Пишем запись в таблицу
					elBorders.AppendChild(elBorder);
				}
                // An OldContoura contour makes up one spatial element, so segNumber advances once
                // after its segments.
                if (tmpContour.cnVidContour == geomContourVid.OldContoura)
				{
					segNumber++;
                    pointNumber = 1;
				}
			}
			//Дописываем блок в родителя
			parent.AppendChild(elBorders);
		}
	}



}
