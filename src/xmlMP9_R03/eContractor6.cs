using System;
using System.Xml;
using kiCommonType;
namespace xmlMP9_R03
{
    /// <summary>
    /// Contractor element; its vellenixl engineer child is built from the same arguments and
    /// attached to it.
    /// </summary>
    public class eContractor6:BaseXML9
    {
        eVellenixl_Engineer6 Vellenixl_Engineer;
         /// <summary>
         /// The node is not appended to any parent here; the caller must attach Node.
         /// </summary>
         public eContractor6(XmlDocument doc, string f, string i, string o, string ogrnip, string snils, string
             reestrnumber, DateTime reestrdate, string telephone, string email, string address,
             string orgname, string orgadress, string dognum, DateTime dogdate)
        {
            this.Doc = doc;
            this.Node = this.Doc.CreateElement("Contractor");
            Vellenixl_Engineer = new eVellenixl_Engineer6(Doc, this.Node, f, i, o, ogrnip, snils,
                reestrnumber, reestrdate, telephone, email, address, orgname, orgadress, dognum, dogdate);
        }
        
    }
}
