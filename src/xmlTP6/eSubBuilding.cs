using kiCommonType;

namespace xmlTP6
{
  /// <summary>
  /// Часть здания, сооружения
  /// </summary>
  public class eSubBuilding : BaseXML
  {
    /// <summary>
    /// Часть здания, сооружения
    /// </summary>
    /// <param name="doc">текущий документ</param>
    /// <param name="obj">объект недвижимости</param>
    /// <param name="CoordSys_GUID">ИД системы координат</param>
    /// <param name="changeXY">Смена XY</param>
    /// <param name="path">Путь для сохранения файла планов</param>
    /// <param name="coorname">Наименование системы координат</param>
    /// <param name="coorzone">CoordinateSystemCode</param>
    public eSubBuilding(System.Xml.XmlDocument doc,
      ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path,
      string coorname, string coorzone)
    {
      Doc = doc;
      // Node holds the vellenixl number followed by whatever eExtSubBuilding appends; the caller
      // attaches Node.
      Node = Doc.CreateElement("SubBuildings");

      System.Xml.XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
      VellenixlNumber.InnerText = obj.oksVellenixlNumber;
      Node.AppendChild(VellenixlNumber);

      // Unlike eExistBuilding, this passes an extra true flag with the coordinate name and zone
      // given by the caller.
      eExtSubBuilding ss = new eExtSubBuilding(Doc, Node, obj,
        CoordSys_GUID, changeXY, path,
        true, coorname, coorzone);
    }
  }
}
