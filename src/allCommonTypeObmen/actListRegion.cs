using System.Collections.Generic;

namespace allCommonTypeObmen
{
  /// <summary>
  /// Layer of regions. It is hidden by default, and its bounds combine the bounds of every region.
  /// </summary>
  public class actListRegion
  {
    public List<actObjRegion> objRegion;
    public bool Visible;
    public string Name { get; set; }
    /// <summary>
    /// id системы кординат с котороый идет работа
    /// </summary>
    public string idSK;
    /// <summary>
    /// Количество объектов в списке
    /// </summary>
    public int CountRegion
    {
      get { return objRegion.Count; }
    }

    /// <summary>
    /// Конструктор
    /// </summary>
    public actListRegion()
    {
      this.objRegion = new List<actObjRegion>();
      this.Visible = false;
    }
    /// <summary>
    /// Получить минимальную координату по Х всех объектов в слое
    /// </summary>
    /// <returns></returns>
    public double GetMinX()
    {
      double minX = 100000000000000000;
      double result = 0.0;
      // An empty layer gives 0. A region with empty contours contributes its 1e17 sentinel, so
      // this minimum is not disturbed, but GetMaxX picks up -1e17 the same way.
      if (this.objRegion.Count > 0)
      {
        for (int i = 1; i <= this.objRegion.Count; i++)
        {
          // Each region's bounds are computed twice per iteration, and each computation scans all
          // of its points.
          if (this.objRegion[i - 1].GetMinX() < minX) minX = objRegion[i - 1].GetMinX();
        }
        result = minX;
      }
      return result;
    }

    /// <summary>
    /// Получить максимальную координату по Х всех объектов в слое
    /// </summary>
    /// <returns></returns>
    public double GetMaxX()
    {
      double maxX = -100000000000000000;
      double result = 0.0;
      if (this.objRegion.Count > 0)
      {
        for (int i = 1; i <= this.objRegion.Count; i++)
        {
          if (this.objRegion[i - 1].GetMaxX() > maxX) maxX = objRegion[i - 1].GetMaxX();
        }
        result = maxX;
      }
      return result;
    }

    /// <summary>
    /// Получить минимальную координату по Y всех объектов в слое
    /// </summary>
    /// <returns></returns>
    public double GetMinY()
    {
      double minY = 100000000000000000;
      double result = 0.0;
      if (this.objRegion.Count > 0)
      {
        for (int i = 1; i <= this.objRegion.Count; i++)
        {
          if (this.objRegion[i - 1].GetMinY() < minY) minY = objRegion[i - 1].GetMinY();
        }
        result = minY;
      }
      return result;
    }

    /// <summary>
    /// Получить максимальную координату по Y всех объектов в слое
    /// </summary>
    /// <returns></returns>
    public double GetMaxY()
    {
      double maxY = -100000000000000000;
      double result = 0.0;
      if (this.objRegion.Count > 0)
      {
        for (int i = 1; i <= this.objRegion.Count; i++)
        {
          if (this.objRegion[i - 1].GetMaxY() > maxY) maxY = objRegion[i - 1].GetMaxY();
        }
        result = maxY;
      }
      return result;
    }
  }
}
