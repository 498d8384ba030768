/*
 * Creates the eDocument root element with CodeType and Version attributes and a nested Sender.
 * Node is not attached to doc, so the caller must append it.
 */
using System;
using System.Xml;

namespace xmlTP
{
    public  class eDocument : BaseXML
    {
        string _CodeType = "", _Version = "";
        eSender Sender;

        public eDocument(XmlDocument doc, string code, string version,string scode, string sname )
        {
            Doc = doc;
            _CodeType = code; _Version = version;
            Node = Doc.CreateElement("eDocument");

            AddAttribute(Doc, Node, "CodeType", _CodeType, false);
            AddAttribute(Doc, Node, "Version", _Version, false);

            // eSender appends itself under Node, so Sender is the element's first child at this
            // point.
            Sender = new eSender(Doc, Node, scode, sname);
        }
    }
}
