using kiCommonType;

namespace xmlTP
{
    /// <summary>
    /// Writes a SubBuildings element holding the building's vellenixl number followed by the data
    /// that eExtSubBuilding appends to it.
    /// </summary>
    public class eSubBuilding : BaseXML
    {
        public eSubBuilding(System.Xml.XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
        {
            // Создает объект XML
            // Создаем корневой атрибут
            Doc = doc;
            Node = Doc.CreateElement("SubBuildings");
            System.Xml.XmlNode xmlICAddress = Doc.CreateElement("VellenixlNumber");
            xmlICAddress.InnerText = obj.oksVellenixlNumber;
            // The vellenixl number must be appended first so it comes before the sub-building data
            // added below.
            Node.AppendChild(xmlICAddress);


            // Записываем прочие характеристики
            eExtSubBuilding ExtSubBuilding = new eExtSubBuilding(Doc, Node, obj, CoordSys_GUID, changeXY, path, true);
        }
    }
}
