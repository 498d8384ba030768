/*
 * Shared base for the XML element builders: derived constructors set Doc to the target document
 * and most set Node to the element they build, while the protected helpers add attributes or child
 * elements to a given node, skipping empty values on request.
 */
using System.Xml;

namespace xmlTP7
{
    public class BaseXML
    {
        private XmlNode _node;
        private XmlDocument _doc;

        public BaseXML()
        {
        }

        #region Common Methods

        protected void AddAttributeIfNotEmpty(XmlDocument xmlFile, XmlNode xn, string name, string value)
        {
            if (value != null & value != string.Empty)
            {
                XmlAttribute attr = xmlFile.CreateAttribute(name);
                xn.Attributes.Append(attr).Value = value;
            }
        }

        /// <summary>
        /// Skips the attribute only when notnull is true and value is exactly empty; with notnull
        /// false, the attribute is written even when value is empty.
        /// </summary>
        protected static void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name, string value, bool notnull = false)
        {
            if (notnull & value == string.Empty) return;
            XmlAttribute attr = xmlFile.CreateAttribute(name);
            xn.Attributes.Append(attr).Value = value;
        }

        protected void AddNode(XmlDocument xmlFile, XmlNode _parent, string _name, string _value, bool _required = true)
        {
            XmlNode newnode = xmlFile.CreateElement(_name);
            newnode.InnerText = _value;
            if (_required || (!_required && _value != string.Empty))
                _parent.AppendChild(newnode);
        }
        #endregion

        public XmlNode Node { get => _node; set => _node = value; }
        public XmlDocument Doc { get => _doc; set => _doc = value; }
    }
}
