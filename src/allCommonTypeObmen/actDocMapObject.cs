/*
 * Describes a named, typed map object made of contours and derives its bounding box and centre
 * from their points. Each coordinate property calls the matching Get method, which scans every X
 * or Y value of every contour on each call. Nothing is cached, so changes to objContur show at
 * once. With no contours, all six values are 0.
 */
using System.Collections.Generic;

namespace allCommonTypeObmen
{
  public class actDocMapObject
  {
    /// <summary>
    /// The constructor creates only the empty list; callers add the contours, and the count and
    /// extents read the list directly.
    /// </summary>
    public List<actObjContur> objContur;
    public string Name;
    public int TypeObject;
    public int ID;

    public bool Selected = false;

    /// <summary>
    /// Количество контуров в объекте
    /// </summary>
    public int CountContur
    { get { return objContur.Count; } }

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
    public actDocMapObject(string Name, int ID, int TypeObject)
    {
      this.objContur = new List<actObjContur>();
      this.TypeObject = TypeObject;
      this.Name = Name;
      this.ID = ID;
      Selected = false;
    }

    /// <summary>
    /// Вычисление параметров объекта
    /// </summary>
    public double GetCenterX()
    {
      // The scan starts from sentinels of plus and minus 1e17, so the first real point replaces
      // both. If every contour is empty, the sentinels stay and the centre comes out as 0.
      double maxX = -100000000000000000;
      double minX = 100000000000000000;
      double result = 0.0;
      if (this.objContur.Count > 0)
      {
        // The loops are one-based and index with i - 1; contours without points are skipped.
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
        // The centre is the middle of the X range, not an average of the points. Contours with X
        // values 2, 8 and 5, 12 give (12 + 2) / 2 = 7.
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
        // The same scan as GetCenterX, returning the low end. If contours exist but all are empty,
        // this is 1e17, not 0.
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
        // Returns the high end of the range, or -1e17 when contours exist but all are empty.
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
