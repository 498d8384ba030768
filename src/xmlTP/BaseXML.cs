/*
 * Shared base for the XML builders: each subclass constructor stores the target document in Doc,
 * creates its element through it into Node, and fills that element with AddAttribute and AddNode.
 */
using System.Linq;
using System.Xml;

namespace xmlTP
{
    public class BaseXML
    {
        XmlNode _node;
        XmlDocument _doc;

        public BaseXML()
        {
        }

        /// <summary>
        /// Adds attribute name=value to xn, and with notnull true skips an empty value entirely. xn
        /// must be an element, since its Attributes collection is used. Appending a second
        /// attribute of the same name replaces the first, so the last value wins.
        /// </summary>
        protected void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name, string value, bool notnull = false)
        {
            if (notnull & value == string.Empty)
                return;
            XmlAttribute attr = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            attr.Value = value;
        }

        /// <summary>
        /// Always creates the child element, but attaches it only when _required is true or _value
        /// is non-empty, so an empty optional field leaves no tag.
        /// </summary>
        protected void AddNode(XmlDocument xmlFile, XmlNode _parent, string _name, string _value, bool _required = true)
        {
            XmlNode _xmlNode = xmlFile.CreateElement(_name);
            _xmlNode.InnerText = _value;

            if (_required ||(!_required&_value!=string.Empty))
                _parent.AppendChild(_xmlNode);
        }

        /// <summary>
        /// Element built by the subclass. Some constructors attach it to a parent themselves;
        /// others leave that to the caller.
        /// </summary>
        public XmlNode Node
        {
            get { return _node; }
            set { _node = value; }
        }
        public XmlDocument Doc
        {
            get { return _doc; }
            set { _doc = value; }
        }        
    }
}
