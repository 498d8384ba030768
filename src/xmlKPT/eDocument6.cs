/*
 * Creates the root eDocument element with CodeType and Version attributes, adding either a GUID
 * attribute or a sender block built by eSender6 under Node; the element is not appended to Doc, so
 * the caller must do that.
 */
using System;
using System.Xml;
using System.Windows.Forms;


namespace xmlKPT
{
    public class eDocument6 : BaseXML6
    {
        string _CodeType;
        string _Version;
        string _GUID;

        eSender6 Sender;

        public eDocument6(XmlDocument doc, string code, string version, string guid)
        {
            Doc = doc;
            _CodeType = code;
            _Version = version;
            _GUID = guid;

            Node = Doc.CreateElement("eDocument");
            AddAttribute(Doc, Node, "CodeType", _CodeType, true);
            AddAttribute(Doc, Node, "Version", _Version, true);
            AddAttribute(Doc, Node, "GUID", _GUID, true);          
        }

        public eDocument6(XmlDocument doc, string code, string version,string scode, string sname)
        {
            Doc = doc;
            
            _CodeType = code;
            _Version = version;
            Node = Doc.CreateElement("eDocument");
            AddAttribute(Doc, Node, "CodeType", _CodeType, true);
            AddAttribute(Doc, Node, "Version", _Version, true);

            // Only this constructor creates a sender, and it writes no GUID attribute.
            Sender = new eSender6(Doc, Node, scode, sname);          
        }
    }
}
