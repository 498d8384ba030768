/*
 * Builds a name element whose tag is given by type, with Surname, First and, when not empty,
 * Patronymic. The second constructor also adds Appointment when appr is not empty. Unlike
 * eClient6, the element is appended to parent at once, so the caller need not attach Node.
 */
using System.Xml;

namespace xmlMP9_R03
{
    public class tFIO6:BaseXML9
    {
        string _Surname;
        string _First;
        string _Patronymic;

         public tFIO6(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic)
        {
            this.Doc = doc;
            this._Surname = Surname;
            this._First = First;
            this._Patronymic = Patronymic;
            this.Node = this.Doc.CreateElement(type);
            XmlNode E = this.Doc.CreateElement("Surname");
            E.InnerText = Surname;
            XmlNode E1 = this.Doc.CreateElement("First");
            E1.InnerText = First;
            XmlNode E2 = this.Doc.CreateElement("Patronymic");
            E2.InnerText = Patronymic;
            this.Node.AppendChild(E);
            this.Node.AppendChild(E1);
            // Surname and First are written even when empty; Patronymic is left out only when it
            // is an empty string.
            if (this._Patronymic != string.Empty) this.Node.AppendChild(E2);
            parent.AppendChild(Node);

        }
         public tFIO6(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic,string appr)
         {
             this.Doc = doc;
             this._Surname = Surname;
             this._First = First;
             this._Patronymic = Patronymic;
             this.Node = this.Doc.CreateElement(type);
             XmlNode E = this.Doc.CreateElement("Surname");
             E.InnerText = Surname;
             XmlNode E1 = this.Doc.CreateElement("First");
             E1.InnerText = First;
             XmlNode E2 = this.Doc.CreateElement("Patronymic");
             E2.InnerText = Patronymic;
             XmlNode E3 = this.Doc.CreateElement("Appointment");
             E3.InnerText = appr;
             this.Node.AppendChild(E);
             this.Node.AppendChild(E1);
             if (this._Patronymic != string.Empty) this.Node.AppendChild(E2);
             // Appointment comes last, after the optional Patronymic, and is skipped for an empty
             // string.
             if (appr != string.Empty) this.Node.AppendChild(E3);
             parent.AppendChild(Node);

         }
    }
}
