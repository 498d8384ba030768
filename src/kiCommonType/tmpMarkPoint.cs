/*
 * Reads survey points from XML elements and offers the point-in-polygon tests used to nest
 * contours. GetObjectPoints builds one tmpMarkPoint per Point element under each Points child, in
 * document order, and the constructor fills the fields from named child values. Identity goes by
 * point id, while EqualsXY compares coordinates within a tolerance, and Kind, NumView and KindCode
 * derive display values from the raw kind and status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace kiCommonType
{
    public class tmpMarkPoint
    {
        private long nId;
        private string cNum;
        private double dOrder;
        private double dX;
        private double dY;
        private double dH1;
        private double dH2;
        private geomPointStatus nStatus;
        private string cMethod;
        private string cWay;
        private string cKind;
        private double dError;
        private bool bIsDel;
        private string cFormula;

        private int nUtPointId;
        private string cUtPointNum;

        /// <summary>
        /// Even-odd ray test: a horizontal ray from (x, y) toward larger x flips inside at each
        /// edge it crosses. The half-open test ignores horizontal edges and keeps the divisor
        /// non-zero. Example: square (0,0),(10,0),(10,10),(0,10) and point (5,5). The vertical
        /// edges cross y=5 at x=10 and x=0; only 5 &gt; 0 holds, so one flip gives true. An empty
        /// array gives false.
        /// </summary>
        public static bool InPolygon(tmpMarkPoint[] mp, double x, double y)
        {
            var x2 = x;
            var y2 = y;
            bool inside = false;
            for (int i = 0, j = mp.Length - 1; i < mp.Length; j = i++)
            {
                if ((mp[i].Y <= y2 && y2 < mp[j].Y || mp[j].Y <= y2 && y2 < mp[i].Y) &&
                    x2 > (mp[j].X - mp[i].X) * (y2 - mp[i].Y) / (mp[j].Y - mp[i].Y) + mp[i].X) inside = !inside;
            }

            return inside;
        }

        /// <summary>
        /// True only when every point of mpdest passes for mp; an empty mpdest gives true. A point
        /// on an edge but not at a vertex may count as outside.
        /// </summary>
        public static bool InPolygon(tmpMarkPoint[] mp, tmpMarkPoint[] mpdest)
        {
            bool iii = true;
            for (int i2 = 0; i2 < mpdest.Length; i2++)
            {

                var x2 = mpdest[i2].X;
                var y2 = mpdest[i2].Y;
                bool inside = false;
                bool pp = false;
                for (int i = 0, j = mp.Length - 1; i < mp.Length; j = i++)
                {
                    if ((mp[i].Y <= y2 && y2 < mp[j].Y || mp[j].Y <= y2 && y2 < mp[i].Y) &&
                        x2 > (mp[j].X - mp[i].X) * (y2 - mp[i].Y) / (mp[j].Y - mp[i].Y) + mp[i].X) inside = !inside;
                    // An exact vertex match (double ==) counts as inside whatever the ray test
                    // found for that point.
                    if ((((mp[i].Y == y2) & (mp[i].X == x2))))  pp = true;
                }
                if (pp == true) inside = true;
                iii &= inside;
            }

            return iii;
        }

        public tmpMarkPoint(XmlNode xnObj)
        {
            // Each field is read by Archiver.GetValue from the child value of the given name.
            nId = Archiver.GetValue<int>(xnObj, "nPointId");
            cNum = Archiver.GetValue<string>(xnObj, "cNumPoint");
            dOrder = Archiver.GetValue<double>(xnObj, "nOrder");
            dX = Archiver.GetValue<double>(xnObj, "nCorX");
            dY = Archiver.GetValue<double>(xnObj, "nCorY");
            dH1 = Archiver.GetValue<double>(xnObj, "nCorH1");
            dH2 = Archiver.GetValue<double>(xnObj, "nCorH2");
            dError = Archiver.GetValue<double>(xnObj, "nInaccuracy");
            // The value is narrowed through short before becoming the flag enum.
            nStatus = (geomPointStatus)(short)Archiver.GetValue<int>(xnObj, "nStatus");
            cMethod = Archiver.GetValue<string>(xnObj, "cMethod");
            cWay = Archiver.GetValue<string>(xnObj, "cWay");
            cKind = Archiver.GetValue<string>(xnObj, "cKind");
            // Any positive nIsDel marks the point as deleted.
            bIsDel = Archiver.GetValue<int>(xnObj, "nIsDel") > 0;
            cFormula = Archiver.GetValue<string>(xnObj, "cFormula");
            cUtPointNum = Archiver.GetValue<string>(xnObj, "cUtPointNum");
            nUtPointId = Archiver.GetValue<Int32>(xnObj, "nUtPointId");
        }

        /// <summary>
        /// Points from several Points children are joined in document order, and a node with none
        /// gives an empty array. The contour readers split and number contours by this order.
        /// </summary>
        public static tmpMarkPoint[] GetObjectPoints(XmlNode xnChild)
        {
            var points = new List<tmpMarkPoint>();

            foreach (XmlNode xnCont in xnChild.ChildNodes)
            {
                if (xnCont.Name == "Points")
                {
                    foreach (XmlNode xnPoint in xnCont.ChildNodes)
                    {
                        if (xnPoint.Name == "Point")
                        {
                            points.Add(new tmpMarkPoint(xnPoint));
                        }
                    }
                }
            }

            return points.ToArray();
        }

        public bool CZU;

        public bool Enough;

        /// <summary>
        /// The hash is the id truncated to int, so points that are equal by Equals share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)nId;
        }

        /// <summary>
        /// Both axes must differ by less than 0.01: (100.005, 200) matches (100, 200), but (100.01,
        /// 200) does not.
        /// </summary>
        public bool EqualsXY(double x, double y)
        {
            return Math.Abs(dX - x) < 0.01 && Math.Abs(dY - y) < 0.01;
        }

        /// <summary>
        /// Equality compares only the ids and ignores coordinates and every other field.
        /// </summary>
        public override bool Equals(object obj)
        {
            tmpMarkPoint o = obj as tmpMarkPoint;
            if (o == null) return false;
            return nId.Equals(o.nId);
        }

        public override string ToString()
        {
            return cNum;
        }

        public long Id
        {
            get
            {
                return nId;
            }
        }

        public double X
        {
            get
            {
                return dX;
            }
        }

        public double Y
        {
            get
            {
                return dY;
            }
        }

        public double H1
        {
            get
            {
                return dH1;
            }
        }

        public double H2
        {
            get
            {
                return dH2;
            }
        }

        public string Num
        {
            get
            {
                return cNum;
            }
        }

        public string NumView
        {
            get
            {
                // The prefix "н" is added to the number whenever the status lacks the mpsExist
                // bit.
                if ((nStatus & (geomPointStatus.mpsExist)) != (geomPointStatus.mpsExist))
                    return "н" + cNum;
                else
                    return cNum;
            }
        }

        public double Order
        {
            get
            {
                return dOrder;
            }
        }

        public double Error
        {
            get
            {
                return dError;
            }
        }

        public geomPointStatus Status
        {
            get
            {
                return nStatus;
            }
            set
            {
                nStatus = value;
            }
        }

        public string Method
        {
            get
            {
                return cMethod;
            }
        }

        public string Way
        {
            get
            {
                return cWay;
            }
        }

        public string Kind
        {
            get
            {
                // Any raw kind other than the three listed names and "-" is reported as
                // "Закрепление отсутствует". OKSKind gives the raw text instead, and that is what
                // the contour readers test.
                if ((cKind != "Долговременный межевой знак") & (cKind != "Временный межевой знак") & (cKind != "Закрепление отсутствует") & (cKind != "-") )
                {
                    return "Закрепление отсутствует";
                }
                else
                    return cKind;
            }
        }

        public string OKSKind  
        {
            get
            {
                return cKind;
            }
        }

        /// <summary>
        /// Код закрепления точки
        /// </summary>
        public string KindCode
        {
            // Built on Kind, so it sees only four values, and "-" falls to the last code.
            get
            {
                if (Kind == "Долговременный межевой знак")
                {
                    return "692001000000";
                }
                else if (Kind == "Временный межевой знак")
                {
                    return "692002000000";
                }
                else if (Kind == "Закрепление отсутствует")
                {
                    return "692003000000";
                }
                else
                    return "692004000000";
            }
        }

        public string Formula
        {
            get
            {
                return cFormula;
            }
        }

        public Int32 UtPointId
        {
            get
            {
                return nUtPointId;
            }

        }

        public string UtPointNum
        {
            get
            {
                return cUtPointNum;
            }
            // Writable so that InitConstruction can clear it on non-circle points.
            set
            {
                cUtPointNum = value;
            }
        }

        public bool IsDel
        {
            get
            {
                return bIsDel;
            }
            set
            {
                bIsDel = value;
            }
        }

    }
}
