/*
 * Wraps a single CoordSystem entry in a CoordSystems element built from the given XmlDocument. The
 * two classes differ only in the namespace and prefix used for CoordSystem: Spa1 with
 * entity-spatial 1.0.2, or Spa2 with 2.0.1. The result is held in the inherited Node and is not
 * attached to any parent; the caller must attach it.
 */
using System.Xml;
using kiCommonType;

namespace xmlKP_v7
{
    /// <summary>
    /// Системы координат
    /// </summary>
    public class eCoord_Systems : BaseXML
    {
        /// <summary>
        /// Конструктор класса. Системы координат
        /// </summary>
        public eCoord_Systems(XmlDocument doc, string GUID_coord_sys, string name)
        {
            Doc = doc;
            Node = Doc.CreateElement("CoordSystems");
            XmlNode CoordSystem = Doc.CreateElement("Spa1", "CoordSystem", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
            // The identifier is "Id" followed by the GUID, the same form that the EntitySpatial
            // classes write into their EntSys attribute.
            AddAttribute(Doc, CoordSystem, "CsId", "Id" + GUID_coord_sys, false);
            AddAttribute(Doc, CoordSystem, "Name", name, false);
            Node.AppendChild(CoordSystem);
        }
    }

    /// <summary>
    /// Системы координат КПТ приказ 6
    /// </summary>
    public class eCoord_Systems6 : BaseXML
    {
        /// <summary>
        /// Конструктор класса. Системы координат КПТ приказ 6
        /// </summary>
        public eCoord_Systems6(XmlDocument doc, string GUID_coord_sys, string name)
        {
            Doc = doc;
            Node = Doc.CreateElement("CoordSystems");
            XmlNode CoordSystem = Doc.CreateElement("Spa2", "CoordSystem", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
            AddAttribute(Doc, CoordSystem, "CsId", "Id" + GUID_coord_sys, false);
            AddAttribute(Doc, CoordSystem, "Name", name, false);
            Node.AppendChild(CoordSystem);
        }
    }
}
