using System.Collections.Generic;

namespace allCommonTypeObmen
{
  /// <summary>
  /// Objects of a document map. Unlike actListRegion, it is visible by default.
  /// </summary>
  public class actDocMapRegion
  {

    /// <summary>
    /// Список объектов документа
    /// </summary>
    public List<actDocMapObject> objRegion;
    public bool Visible; 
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
    public actDocMapRegion()
    {
      this.objRegion = new List<actDocMapObject>();
      this.Visible = true;
    }
  }
}
