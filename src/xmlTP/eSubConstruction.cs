using System.Windows.Forms;
using System.Xml;
using kiCommonType;
using xmlTP;

namespace xmlTP
{
    /// <summary>
    /// Класс SubConstructions
    /// </summary>
    public class eSubConstruction : BaseXML
    {
       
       /// <summary>
       /// Создание  SubConstructions
       /// </summary>
       /// <param name="doc">Документ</param>
       /// <param name="obj">объект типа</param>
       /// <param name="CoordSys_GUID">Заполняется в случае использования местной с/к</param>
       public eSubConstruction(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
       {
            // As in the other builders, the SubConstructions node is returned through Node, and
            // the caller attaches it.
            Doc     =doc;

            XmlNode XML_object = Doc.CreateElement("SubConstructions");
            Node =XML_object; // SubConstructions
      
            // Here the vellenixl number is a child element, while ExistConstruction stores it as
            // an attribute.
            XmlNode XML = Doc.CreateElement("VellenixlNumber");   
            XML.InnerText = obj.oksVellenixlNumber;
            Node.AppendChild(XML);

            /// extSubConstruction
            eExtSubConstruction extSubConstruction = new eExtSubConstruction(Doc, Node, obj, CoordSys_GUID, changeXY, path,true);
        }
    }
}
