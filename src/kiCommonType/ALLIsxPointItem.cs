using System;
using System.Collections.Generic;

namespace kiCommonType
{
    /// <summary>
    /// Информация об исходном пункте
    /// </summary>
    public class ALLIsxPointItem : IComparer<ALLIsxPointItem>
    {
        /// <summary>
        /// Наименование пункта
        /// </summary>
        string cNamePoint;
        /// <summary>
        /// Наименование родительского района
        /// </summary>
        string cNameParent;
        /// <summary>
        /// Наименование родительского ЗУ
        /// </summary>
        string cNamePart;
        /// <summary>
        /// Наименование родительского контура
        /// </summary>
        string cNameCont;
        /// <summary>
        /// Id точки
        /// </summary>
        int nIdPoint;
        /// <summary>
        /// Координата X пункта
        /// </summary>
        double nX;
        /// <summary>
        /// Координата Y пункта
        /// </summary>
        double nY;

        /// <summary>
        /// Создание информации об исходном пункте
        /// </summary>
        /// <param name="name">Наименование пункта</param>
        /// <param name="parent">Наименование исходного района</param>
        /// <param name="part">Наименование родительского ЗУ</param>
        /// <param name="cont">Наименование родительского контура</param>
        /// <param name="id">Id исходного пункта</param>
        /// <param name="x">Координата X исходного пункта</param>
        /// <param name="y">Координата Y исходного пункта</param>
        public ALLIsxPointItem(string name, string parent, string part, string cont, int id, double x, double y)
        {
            cNamePoint = name;
            cNameParent = parent;
            cNamePart = part;
            cNameCont = cont;
            nIdPoint = id;
            nX = x;
            nY = y;
        }

        /// <summary>
        /// Сравнение двух ALLIsxPointItem
        /// </summary>
        /// <param name="oii1">Первый</param>
        /// <param name="oii2">Второй</param>
        /// <returns>Результат сравнения</returns>
        int IComparer<ALLIsxPointItem>.Compare(ALLIsxPointItem oii1, ALLIsxPointItem oii2)
        {
            // An empty point name counts as "0", so unnamed points sort before numbered ones.
            string p1 = oii1.cNamePoint;
            string p2 = oii2.cNamePoint;
            if (p1 == string.Empty) p1 = "0";
            if (p2 == string.Empty) p2 = "0";
            // Items with a null district sort first, and two of them are equal whatever their
            // names. This check runs before any name comparison.
            if (oii1.cNameParent == null)
            {
                if (oii2.cNameParent == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (oii2.cNameParent == null)
                {
                    if (oii1.cNameParent == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    if (oii1.cNameParent != oii2.cNameParent)
                    {
                        // Items are ordered by district, then by plot, then by contour, and only
                        // then by point number.
                        return oii1.cNameParent.CompareTo(oii2.cNameParent);
                    }
                    else
                    {
                        if (oii1.cNameParent == oii2.cNameParent & oii1.cNamePart != oii2.cNamePart) return oii1.cNamePart.CompareTo(oii2.cNamePart);
                        else
                        {
                            if (oii1.cNameParent == oii2.cNameParent & oii1.cNameCont != oii2.cNameCont & oii1.cNamePart == oii2.cNamePart) return oii1.cNameCont.CompareTo(oii2.cNameCont);
                            else return Convert.ToInt32(p1.Replace(" ","").Replace("н","")).CompareTo(Convert.ToInt32(p2.Replace(" ", "").Replace("н", "")));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Строковое представление наименование пункта для выпадающих меню
        /// </summary>
        /// <returns>Строковое представление объекта</returns>
        public override string ToString()
        {
            // The text takes the form name (district), name (district/plot), or either form with a
            // contour in brackets. A contour of "-" is left out.
            if (cNamePart == string.Empty)
            {
                if(cNameCont=="-") return cNamePoint + " (" + cNameParent + ")";
                else return cNamePoint + " (" + cNameParent + "(" + cNameCont + "))";
            }
            else
            {

                if(cNameCont=="-") return cNamePoint + " (" + cNameParent + "/" + cNamePart+ ")";
                else return cNamePoint + " (" + cNameParent + "/" + cNamePart + "(" + cNameCont+"))";
            }
        }

        /// <summary>
        /// Наименование пункта
        /// </summary>
        public string NamePoint
        {
            get
            {
                return cNamePoint;
            }
        }
        /// <summary>
        /// Наименование родительского района
        /// </summary>
        public string NameParent
        {
            get
            {
                return cNameParent;
            }
        }
        /// <summary>
        /// Наименование родительского ЗУ
        /// </summary>
        public string NamePart
        {
            get
            {
                return cNamePart;
            }
        }
        /// <summary>
        /// Наименование родительского контура
        /// </summary>
        public string NameContour
        {
            get
            {
                return cNameCont;
            }
        }
        /// <summary>
        /// Id пункта
        /// </summary>
        public int IdPoint
        {
            get
            {
                return nIdPoint;
            }
        }
        /// <summary>
        /// Координата X пункта
        /// </summary>
        public double X
        {
            get
            {
                return nX;
            }
        }
        /// <summary>
        /// Координата Y пункта
        /// </summary>
        public double Y
        {
            get
            {
                return nY;
            }
        }
    }
}
