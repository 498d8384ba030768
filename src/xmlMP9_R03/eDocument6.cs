/*
 * Builds an "eDocument" element on the given XmlDocument and keeps it in Node. The element gets
 * CodeType and Version attributes. The first constructor also adds a GUID attribute, while the
 * second builds an eSender6 from the sender code and name instead.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;
using alvaVel;

namespace xmlMP9_R03
{
    /// <summary>
    /// Root eDocument element with its CodeType and Version attributes.
    /// </summary>
    public class eDocument6 : BaseXML9
    {
        /// <summary>
        /// Both constructors set these; _GUID stays null when the sender form is used.
        /// </summary>
        string _CodeType;
        string _Version;
        string _GUID;
        eSender6 Sender;

        public eDocument6(XmlDocument doc, string code, string version, string guid)
        {
            // Doc must be set before CreateElement, which is called on it.
            this.Doc = doc;
            this._CodeType = code;
            this._Version = version;
            this._GUID = guid;
            // Node must exist before the AddAttribute calls below, which target it.
            this.Node = this.Doc.CreateElement("eDocument");
            AddAttribute(this.Doc, this.Node, "CodeType", this._CodeType, true);
            AddAttribute(this.Doc, this.Node, "Version", this._Version, true);
            AddAttribute(this.Doc, this.Node, "GUID", this._GUID, true);
        }
        /// <summary>
        /// This form adds no GUID attribute and appends a Sender under the root instead.
        /// </summary>
        public eDocument6(XmlDocument doc, string code, string version,string scode, string sname)
        {
            this.Doc = doc;
            this._CodeType = code;
            this._Version = version;
            this.Node = this.Doc.CreateElement("eDocument");
            AddAttribute(this.Doc, this.Node, "CodeType", this._CodeType, true);
            AddAttribute(this.Doc, this.Node, "Version", this._Version, true);
            // Built last, so the root already carries its attributes; eSender6 receives the root
            // as its parent.
            Sender = new eSender6(this.Doc, this.Node, scode, sname);
        }
    }
}
