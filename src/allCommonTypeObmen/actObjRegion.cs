/*
 * Describes a named region object made of contours, with an extra name, an area value, and line
 * and circle flags. It derives the bounding box and centre from the contour points. Each
 * coordinate property reruns the matching Get method over every X or Y of every contour, so the
 * results follow objContur with no caching. With no contours they are 0. actListRegion calls the
 * four min and max methods on each object to form extents across its list.
 */
using System.Collections.Generic;

namespace allCommonTypeObmen
{
  public class actObjRegion
  {
    public List<actObjContur> objContur;
    public string Name;
    public string DopName;
    /// <summary>
    /// Both constructors set this to 0, and nothing in this class computes it.
    /// </summary>
    public double Square;
    public long ID;

    public bool Selected = false;
    public bool prLine = false;
    public bool prCircle = false;
    /// <summary>
    /// Количество контуров в объекте
    /// </summary>
    public int CountContur
    {
      get { return objContur.Count; }
    }

    /// <summary>
    /// Координата центра по Х
    /// </summary>
    public double CenterX
    {
      get { return GetCenterX(); }
    }

    /// <summary>
    /// Координата центра по Y
    /// </summary>
    public double CenterY
    {
      get { return GetCenterY(); }
    }

    /// <summary>
    /// Координата минимальная по X
    /// </summary>
    public double minX
    {
      get { return GetMinX(); }
    }

    /// <summary>
    /// Координата минимальная по Y
    /// </summary>
    public double minY
    {
      get { return GetMinY(); }
    }

    /// <summary>
    /// Координата максимальная по X
    /// </summary>
    public double maxX
    {
      get { return GetMaxX(); }
    }

    /// <summary>
    /// Координата максимальная по Y
    /// </summary>
    public double maxY
    {
      get { return GetMaxY(); }
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    public actObjRegion(string Name, long ID)
    {
      this.objContur = new List<actObjContur>();
      this.Name = Name;
      // DopName starts as an empty string here, and as the given value in the other constructor.
      this.DopName = string.Empty;
      this.ID = ID;
      Selected = false;
      Square = 0;
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    public actObjRegion(string _Name, string _DopName, long _ID)
    {
      this.objContur = new List<actObjContur>();
      this.Name = _Name;
      this.DopName = _DopName;
      this.ID = _ID;
      Selected = false;
      Square = 0;
    }

    /// <summary>
    /// Вычисление параметров объекта
    /// </summary>
    public double GetCenterX()
    {
      // The scan starts from sentinels of plus and minus 1e17, so the first real point replaces
      // both. If every contour is empty, the centre comes out as 0.
      double maxX = -100000000000000000;
      double minX = 100000000000000000;
      double result = 0.0;
      if (this.objContur.Count > 0)
      {
        // The loops are one-based and index with i - 1; contours with no X points are skipped.
        for (int i = 1; i <= this.objContur.Count; i++)
        {
          if (this.objContur[i - 1].X.Count > 0)
          {
            for (int i1 = 1; i1 <= this.objContur[i - 1].X.Count; i1++)
            {
              if (this.objContur[i - 1].X[i1 - 1] > maxX) maxX = objContur[i - 1].X[i1 - 1];
              if (this.objContur[i - 1].X[i1 - 1] < minX) minX = objContur[i - 1].X[i1 - 1];
            }
          }
        }//end For
        // The centre is the middle of the X range: contour X values 2, 8 and 5, 12 give (12 + 2) /
        // 2 = 7.
        double dblCenterX = (maxX + minX) / 2;
        result = dblCenterX;
      }
      return result;
    }

    public double GetMinX()
    {
      double maxX = -100000000000000000;
      double minX = 100000000000000000;
      double result = 0.0;
      if (this.objContur.Count > 0)
      {
        for (int i = 1; i <= this.objContur.Count; i++)
        {
          if (this.objContur[i - 1].X.Count > 0)
          {
            for (int i1 = 1; i1 <= this.objContur[i - 1].X.Count; i1++)
            {
              if (this.objContur[i - 1].X[i1 - 1] > maxX) maxX = objContur[i - 1].X[i1 - 1];
              if (this.objContur[i - 1].X[i1 - 1] < minX) minX = objContur[i - 1].X[i1 - 1];
            }
          }
        }//end For
        // If contours exist but none has points, this returns 1e17. actListRegion.GetMinX then
        // keeps that value only when no other object gives a lower one.
        double dblCenterX = minX;
        result = dblCenterX;
      }
      return result;
    }

    public double GetMaxX()
    {
      double maxX = -100000000000000000;
      double minX = 100000000000000000;
      double result = 0.0;
      if (this.objContur.Count > 0)
      {
        for (int i = 1; i <= this.objContur.Count; i++)
        {
          if (this.objContur[i - 1].X.Count > 0)
          {
            for (int i1 = 1; i1 <= this.objContur[i - 1].X.Count; i1++)
            {
              if (this.objContur[i - 1].X[i1 - 1] > maxX) maxX = objContur[i - 1].X[i1 - 1];
              if (this.objContur[i - 1].X[i1 - 1] < minX) minX = objContur[i - 1].X[i1 - 1];
            }
          }
        }//end For
        // Returns the high end of the range, or -1e17 when every contour is empty.
        double dblCenterX = maxX;
        result = dblCenterX;
      }
      return result;
    }

    //GetCenterY
    public double GetCenterY()
    {
      // Y lists are scanned apart from X, so a contour with X points but no Y points adds only to
      // the X extents.
      double maxY = -100000000000000000;
      double minY = 100000000000000000;
      double result = 0.0;
      if (this.objContur.Count > 0)
      {
        for (int i = 1; i <= this.objContur.Count; i++)
        {
          if (this.objContur[i - 1].Y.Count > 0)
          {
            for (int i1 = 1; i1 <= this.objContur[i - 1].Y.Count; i1++)
            {
              if (this.objContur[i - 1].Y[i1 - 1] > maxY) maxY = objContur[i - 1].Y[i1 - 1];
              if (this.objContur[i - 1].Y[i1 - 1] < minY) minY = objContur[i - 1].Y[i1 - 1];
            }
          }
        }//end For
        // The Y centre is the middle of the range: Y values 3 and 9 give 6.
        double dblCenterY = (maxY + minY) / 2;
        result = dblCenterY;
      }
      return result;
    }//End Function GetCenterY()

    public double GetMinY()
    {
      double maxY = -100000000000000000;
      double minY = 100000000000000000;
      double result = 0.0;
      if (this.objContur.Count > 0)
      {
        for (int i = 1; i <= this.objContur.Count; i++)
        {
          if (this.objContur[i - 1].Y.Count > 0)
          {
            for (int i1 = 1; i1 <= this.objContur[i - 1].Y.Count; i1++)
            {
              if (this.objContur[i - 1].Y[i1 - 1] > maxY) maxY = objContur[i - 1].Y[i1 - 1];
              if (this.objContur[i - 1].Y[i1 - 1] < minY) minY = objContur[i - 1].Y[i1 - 1];
            }
          }
        }//end For
        // Returns the low end of the Y range, or 1e17 when contours exist but none has Y points.
        double dblCenterY = minY;
        result = dblCenterY;
      }
      return result;
    }

    public double GetMaxY()
    {
      double maxY = -100000000000000000;
      double minY = 100000000000000000;
      double result = 0.0;
      if (this.objContur.Count > 0)
      {
        for (int i = 1; i <= this.objContur.Count; i++)
        {
          if (this.objContur[i - 1].Y.Count > 0)
          {
            for (int i1 = 1; i1 <= this.objContur[i - 1].Y.Count; i1++)
            {
              if (this.objContur[i - 1].Y[i1 - 1] > maxY) maxY = objContur[i - 1].Y[i1 - 1];
              if (this.objContur[i - 1].Y[i1 - 1] < minY) minY = objContur[i - 1].Y[i1 - 1];
            }
          }
        }//end For
        // Returns the high end of the Y range, or -1e17 when no contour has Y points.
        double dblCenterY = maxY;
        result = dblCenterY;
      }
      return result;
    }
  }
}
