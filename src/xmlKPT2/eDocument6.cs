using System;
using System.Xml;


namespace xmlKPT2
{
    /// <summary>
    /// Обвязка документа
    /// </summary>
    public class eDocument6 : BaseXML6
    {
        /// <summary>
        /// Конструктор для запроса с подписью
        /// </summary>
        /// <param name="doc">ссылка на XmlDocument</param>
        /// <param name="code">Код типа документа</param>
        /// <param name="version">Версия документа</param>
        /// <param name="guid">GUID запроса</param>
        public eDocument6(XmlDocument doc, string code, string version, string guid)
        {
            Doc = doc;
            _CodeType = code;
            _Version = version;
            _GUID = guid;

            // The element is created but not appended; the caller must attach Node.
            Node = Doc.CreateElement("eDocument");

            AddAttribute(Doc, Node, "CodeType", _CodeType, true);
            AddAttribute(Doc, Node, "Version", _Version, true);
            // All three attributes are always written, even when a value is empty.
            AddAttribute(Doc, Node, "GUID", _GUID, true);
        }
        /// <summary>
        /// Констркутор для запросв с отправителем
        /// </summary>
        /// <param name="doc">ссылка на XmlDocument</param>
        /// <param name="code">Код типа документа</param>
        /// <param name="version">Версия документа</param>
        /// <param name="scode">Код отправителя</param>
        /// <param name="sname">ФИО отправителя</param>
        public eDocument6(XmlDocument doc, string code, string version, string scode, string sname)
        {
            Doc = doc;
            _CodeType = code;
            _Version = version;

            Node = Doc.CreateElement("eDocument");

            AddAttribute(Doc, Node, "CodeType", _CodeType, true);
            AddAttribute(Doc, Node, "Version", _Version, true);

            // The sender element is appended under eDocument as it is built, so it comes after the
            // attributes and before any later children.
            Sender = new eSender6(Doc, Node, scode, sname);
        }

        private string _CodeType;
        private string _Version;
        private string _GUID;
        /// <summary>
        /// Holds the sender built for this document.
        /// </summary>
        private eSender6 Sender;
    }
}
