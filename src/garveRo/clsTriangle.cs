/*
 * For one triangle, computes the area s and a value d: a factor taken from CalcSKP times half the
 * root of the squared base and height. It also returns formula text for each calculation. The
 * array overload applies this to each triangle, sums the areas, and combines the d values as the
 * root of their summed squares.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using kiCommonType;


namespace garveRo
{
    public class clsTriangle
    {
        public static bool GetSKP(PointD a, PointD b, PointD c, CalcSKP param, out double d, out double s, out string formula_d, out string formula_s)
        {
            double x = 0;
            double y = 0;
            double temp_md = 0;

            double l1, l2;

            // k1 and n1 describe line a–c, and k2, n2 describe the perpendicular through b, so (x,
            // y) is the foot of the height from b. A vertical or horizontal a–c would divide by
            // zero, so those cases set the foot directly. For a=(0,0), b=(1,2), c=(4,0) the foot
            // is (1,0).
            if (a.X != c.X && a.Y != c.Y)
            {
                double k1 = (a.Y - c.Y) / (a.X - c.X);
                double n1 = ((a.Y + c.Y) - k1 * (a.X + c.X)) / 2;
                double k2 = (c.X - a.X) / (a.Y - c.Y);
                double n2 = b.Y - k2 * b.X;

                x = (n2 - n1) / (k1 - k2);
                y = k2 * x + n2;
            }
            else if (a.X == c.X)
            {
                x = a.X;
                y = b.Y;
            }
            else if (a.Y == c.Y)
            {
                x = b.X;
                y = a.Y;
            }

            // Lengths are rounded to two decimals before use. In the example l1 = 4 and l2 = 2, so
            // s = 4 and d = factor × √20 / 2 ≈ factor × 2.24.
            l1 = Math.Round((Math.Sqrt((a.X - c.X) * (a.X - c.X) + (a.Y - c.Y) * (a.Y - c.Y))), 2, MidpointRounding.AwayFromZero);
            l2 = Math.Round((Math.Sqrt((b.X - x) * (b.X - x) + (b.Y - y) * (b.Y - y))), 2, MidpointRounding.AwayFromZero);

            if (param.prFix == false)
            {
                Double maxL = Math.Max(l1, l2);

                // The bands are half-open. If the thresholds are not ascending, a length may match
                // no band and leave the factor at 0, or match several and take the last.
                if (maxL >= 0 && maxL < param.Len1) temp_md = param.Val1;
                if (maxL >= param.Len1 && maxL < param.Len2) temp_md = param.Val2;
                if (maxL >= param.Len2 && maxL < param.Len3) temp_md = param.Val3;
                if (maxL >= param.Len3 && maxL < param.Len4) temp_md = param.Val4;
                if (maxL >= param.Len4 && maxL < param.Len5) temp_md = param.Val5;
                if (maxL >= param.Len5) temp_md = param.Val6;
            }
            else
            {
                temp_md = param.Fix;
            }

            d = temp_md * Math.Sqrt(l1 * l1 + l2 * l2) / 2;
            s = 0.5 * l1 * l2;

            // The numbers use the current culture's ToString, so the decimal separator depends on
            // it.
            formula_d = temp_md.ToString() + "*½*КОРЕНЬ(" + l1.ToString() + "^2+" + l2.ToString() + "^2)";
            formula_s = "½" + "*" + l1.ToString() + "*" + l2.ToString();

            return true;
        }

        public static bool GetSKP(SmallPolygon[] triangles, CalcSKP m, out double d, out double s, out string formula_d, out string formula_s)
        {
            d = 0;
            s = 0;

            formula_d = string.Empty;
            formula_s = string.Empty;

            foreach (SmallPolygon t in triangles)
            {
                double d_tmp, s_tmp;

                string formula_d_tmp, formula_s_tmp;

                // Only the first three vertices of each polygon are used.
                GetSKP(t.Point[0], t.Point[1], t.Point[2], m, out d_tmp, out s_tmp, out formula_d_tmp, out formula_s_tmp);

                d += d_tmp * d_tmp;
                s += s_tmp;

                formula_d = formula_d + "((" + formula_d_tmp + ")^2)+";
                formula_s = formula_s + formula_s_tmp + "+";

            }

            // With an empty array, d and s stay 0 and formula_d becomes КОРЕНЬ().
            d = Math.Sqrt(d);

            formula_d = "КОРЕНЬ(" + formula_d.TrimEnd(new char[] { '+' }) + ")";
            formula_s = formula_s.TrimEnd(new char[] { '+' });

            return true;
        }
    }
}
