/*
 * Base for the XML builders: Doc holds the XmlDocument that creates every element, and Node holds
 * the element a builder produced or filled. Two helpers attach attributes to an existing node.
 */
using System;
using System.Xml;
  
namespace xmlKP_v7
{
    public class BaseXML
    {
        private XmlNode _node;
        private XmlDocument _doc;
    
        public BaseXML() { }

        /// <summary>
        /// Метод, который добавляет к указанному элементу атрибут с
        /// указанным именем и значением.
        /// </summary>
        protected void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name,
                                    string value, bool notnull = false)
        {
            // xn must be an element, because Attributes is null for other node kinds; an attribute
            // of the same name already on xn is replaced by this one.
            XmlAttribute at = xn.Attributes.Append(xmlFile.CreateAttribute(name)); 
            at.Value = value;
        }

        protected void AddAttributeIfNotEmpty(XmlDocument xmlFile, XmlNode xn, string name,
                                                string value)
        {
            if (value != null & value != String.Empty)
            {
                XmlAttribute at = xn.Attributes.Append(xmlFile.CreateAttribute(name));
                at.Value = value;
            }
        }
                                                                        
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
