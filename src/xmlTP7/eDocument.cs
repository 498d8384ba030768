/*
 * Creates the eDocument root element with CodeType and Version attributes, always written even
 * when empty, and a Sender child; Node is not attached, so the caller appends it.
 */
using System;
using System.Xml;

namespace xmlTP7
{
    public class eDocument : BaseXML
    {
        private string _CodeType;
        private string _Version;
        private eSender Sender;

        public eDocument(XmlDocument doc, string code, string version, string scode, string sname)
        {
            Doc = doc;
            _CodeType = code;
            _Version = version;
            Node = Doc.CreateElement("eDocument");
            AddAttribute(Doc, Node, "CodeType", _CodeType, false);
            AddAttribute(Doc, Node, "Version", _Version, false);

            Sender = new eSender(Doc, Node, scode, sname);
        }
    }

}
