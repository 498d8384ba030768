/*
 * Stores one contour as parallel per-point lists of coordinates, angles, distances and text
 * attributes, and converts between coordinates and angle-distance legs. SetAngle_Distance derives
 * each point's angle and distance from the point before it. SetX_Y rebuilds coordinates from those
 * legs, starting at the first point. Both methods write into existing entries by index, so X, Y,
 * Angle and Distance must already hold one entry per point.
 */
using System;
using System.Collections.Generic;

namespace allCommonTypeObmen
{
  public class actObjContur
  {
    public List<double> X;
    public List<double> Y;
    public List<double> R;
    public List<double> Angle;
    public List<double> Distance;
    public List<string> Num;
    public List<string> Metod;
    public List<string> Sposob;
    public string Name;
    public string SK;
    public string Zone;

    /// <summary>
    /// Количество закоординированных точек в контуре
    /// </summary>
    public int CountPoint
    { 
      // The point count comes from X alone; the other lists are not checked against it.
      get {return X.Count;}
    }
   
    public bool isLine = false;
    /// <summary>
    /// Конструктор
    /// </summary>
    public actObjContur()
    {
      this.X = new List<double>();
      this.Y = new List<double>();
      this.R = new List<double>();
      this.Angle = new List<double>();
      this.Distance = new List<double>();
      this.Num = new List<string>();
      this.Metod = new List<string>();
      this.Sposob = new List<string>();
      isLine = false;
    }

    public actObjContur(string name)
    {
      this.X = new List<double>();
      this.Y = new List<double>();
      this.R = new List<double>();
      this.Angle = new List<double>();
      this.Distance = new List<double>();
      this.Num = new List<string>();
      this.Metod = new List<string>();
      this.Sposob = new List<string>();
      this.Name = name;
      isLine = false;
    }

    /// <summary>
    /// Only this constructor sets SK and Zone, which the other two leave null. The parameterless
    /// constructor also leaves Name null.
    /// </summary>
    public actObjContur(string sk, string zone)
    {
      this.X = new List<double>();
      this.Y = new List<double>();
      this.R = new List<double>();
      this.Angle = new List<double>();
      this.Distance = new List<double>();
      this.Num = new List<string>();
      this.Metod = new List<string>();
      this.Sposob = new List<string>();
      this.Name = string.Empty;
      this.SK = sk;
      this.Zone = zone;
      isLine = false;
    }

    /// <summary>
    /// Получить угол
    /// </summary>
    /// <param name="aX"></param>
    /// <param name="aY"></param>
    /// <param name="Xprev"></param>
    /// <param name="Yprev"></param>
    /// <returns></returns>
    private double GetAngle(double aX, double aY, double Xprev, double Yprev)
    {
      double dblRes;
      // Callers reach this only with a non-empty X, so the 0 result applies only to an empty
      // contour.
      if (this.X.Count > 0)
      {
        double dblNumX = aX - Xprev;
        double dblNumY = aY - Yprev;

        // Atan2 takes the X difference first, so the angle is measured from the Y axis toward the
        // X axis. A step of (+1, +1) gives 45, and a step of (-1, 0) gives -90, which becomes 270
        // below.
        double mlAngle = (180 / Math.PI) * Math.Atan2((System.Convert.ToDouble(dblNumX)), (System.Convert.ToDouble(dblNumY)));
        dblRes = mlAngle;
        if (dblRes < 0)
          dblRes = 360 + dblRes;
      }
      else
      {
        dblRes = 0;
      }
      return dblRes;
    }//End Function GetAngle

    /// <summary>
    /// Получить расстояние
    /// </summary>
    /// <param name="aX"></param>
    /// <param name="aY"></param>
    /// <param name="Xprev"></param>
    /// <param name="Yprev"></param>
    /// <returns></returns>
    private double GetDistance(double aX, double aY, double Xprev, double Yprev)
    {
      double dblRes;
      if (this.X.Count > 0)
      {
        double result1 = aX - Xprev;
        double result2 = aY - Yprev;

        // Euclidean length of the step: a step of (3, 4) gives 5.
        double result3 = Math.Sqrt(result1 * result1 + result2 * result2);
        dblRes = result3;
      }
      else
      {
        dblRes = 0;
      }
      return dblRes;
    }//End Function GetDistance

    private double GetPointX(double Angle, double Distance, double Xprev)
    {
      double dblRes;
      if (this.X.Count > 0)
      {
        // The inverse of GetAngle, with sine on X and cosine on Y. Angle 90 and distance 10 from X
        // 0 give X 10.
        double result1 = Math.Sin(Angle / 180 * Math.PI) * Distance;
        double result2 = result1 + Xprev;
        dblRes = result2;
      }
      else
      {
        dblRes = 0;
      }
      return dblRes;
    }//End Function GetPointX

    private double GetPointY(double Angle, double Distance, double Yprev)
    {
      double dblRes;
      if (this.Y.Count > 0)
      {
        double result1 = Math.Cos(Angle / 180 * Math.PI) * Distance;
        double result2 = result1 + Yprev;
        dblRes = result2;
      }
      else
      {
        dblRes = 0;
      }
      return dblRes;
    }//End Function GetPointY

    public void SetAngle_Distance()
    {
      //'делэется на случай если есть XPoints но нет Angl и Distance
      if (this.X.Count == this.Y.Count & this.X.Count > 0)
      {
        // The first point gets angle and distance 0, and each later point is measured from the
        // point before it.
        for (int i = 1; i <= this.X.Count; i++)
        {
          if (i == 1)
          {
            this.Angle[i - 1] = 0;
            this.Distance[i - 1] = 0;
          }
          else
          {
            this.Angle[i - 1] = GetAngle(this.X[i - 1], this.Y[i - 1], X[i - 2], Y[i - 2]);
            this.Distance[i - 1] = GetDistance(this.X[i - 1], this.Y[i - 1], X[i - 2], Y[i - 2]);
          }
        }
      }
    }

    public void SetX_Y()
    {
      //'делэется на случай если есть Angl и Distance но нет XPoints и Ypoints
      if (this.X.Count == this.Y.Count & this.X.Count > 0)
      {
        for (int i = 1; i <= this.X.Count; i++)
        {
          // The first point is kept as the start, and its leg is set to zero.
          if (i == 1)
          {
            this.X[i - 1] = this.X[i - 1];
            this.Y[i - 1] = this.Y[i - 1];
            this.Angle[i - 1] = 0;
            this.Distance[i - 1] = 0;
          }
          else
          {
            // Each point is built from the point just recomputed, so rounding carries forward
            // along the contour.
            this.X[i - 1] = GetPointX(this.Angle[i - 1], this.Distance[i - 1], X[i - 2]);
            this.Y[i - 1] = GetPointY(this.Angle[i - 1], this.Distance[i - 1], Y[i - 2]);
          }
        }
      }
    }
  }
}
