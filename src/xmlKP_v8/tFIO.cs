/*
 * Builds an element named by type, with no namespace, holding Surname, First and Patronymic in
 * that order; it appends the element to parent and keeps it in Node. Patronymic is dropped only
 * when the value passed is exactly empty.
 */
using System.Xml;


namespace xmlKP_v8
{
    public class tFIO : BaseXML
    {
        private string _Surname;
        private string _First;
        private string _Patronymic;
        
        public tFIO(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic)
        {
            Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;

            Node = Doc.CreateElement(type);

            
            XmlNode nName = Doc.CreateElement("Surname");
            nName.InnerText = Surname;

            XmlNode eName = Doc.CreateElement("First");
            eName.InnerText = First;

            XmlNode fName = Doc.CreateElement("Patronymic");
            fName.InnerText = Patronymic;
            

            Node.AppendChild(nName);
            Node.AppendChild(eName);
            if (Patronymic != string.Empty)
                Node.AppendChild(fName);

            parent.AppendChild(Node);
            
        }

    }
}
