/*
 * Builds a detached Contractor element and passes Doc, Node and the person and organisation
 * details to eVellenixl_Engineer6 so it can fill that element.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace xmlKPT
{
    public class eContractor6 : BaseXML6
    {
        
        eVellenixl_Engineer6 Vellenixl_Engineer;

        public eContractor6(XmlDocument doc, bool org, string f, string i, string o, string sertificat, string telephone, string email, string address, string orgname, string orgadress, DateTime enddate)
        {
            Doc = doc;
            this.Node = this.Doc.CreateElement("Contractor");
            Vellenixl_Engineer = new eVellenixl_Engineer6(Doc, Node, org, f, i, o, sertificat, telephone, email, address, orgname, orgadress);
        }
    }
}
