using System.Linq;
using System.Xml;

namespace xmlKP_v8
{
    /// <summary>
    /// Базовый класс для работы с xml файлом обмена с кадастровой палатой
    /// </summary>
    public class BaseXML
    {

        private XmlNode _node;
        private XmlDocument _doc;

       /// <summary>
       /// Конструктор
       /// </summary>
        public BaseXML()
        {
        }


        /// <summary>
        /// Добавление аттрибутов
        /// </summary>
        protected void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name, string value, bool notnull = false)
        {
            // The value is set even when it is null or empty, so the attribute is always written;
            // the notnull flag is not consulted.
            XmlAttribute xa = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            xa.Value = value;
        }
         /// <summary>
         /// Добавить атттрибут если не пустой
         /// </summary>
        protected void AddAttributeIfNotEmpty(XmlDocument xmlFile, XmlNode xn, string name, string value)
        {
            // Both sides are evaluated because of the non-short-circuit &, which is harmless here
            // since comparing null to a string does not throw.
            if (value != null & value != string.Empty)
            { 
                 XmlAttribute xa = xn.Attributes.Append(xmlFile.CreateAttribute(name));
                xa.Value = value;
            }
        }

       
        /// <summary>
        /// Текущий узел работы
        /// </summary>
        public XmlNode Node 
        {
            set { _node = value; }
            get { return _node; }
            
        }

        public XmlDocument Doc
        {
            set { _doc = value; }
            get { return _doc; }
        }
        
    }
}
