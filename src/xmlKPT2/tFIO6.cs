/*
 * Builds a person-name element whose tag comes from the caller, with Surname, First and an
 * optional Patronymic; one overload also adds an optional Appointment. Each constructor attaches
 * the element to parent immediately, so the caller does not append Node again.
 */
using System.Xml;

namespace xmlKPT2
{
    /// <summary>
    /// Контактные данные
    /// </summary>
    public class tFIO6 : BaseXML6
    {

        public tFIO6(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic)
        {
            Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;

            // type becomes the element name, so it must be a valid XML name or CreateElement
            // throws.
            Node = Doc.CreateElement(type);

            XmlNode SNP = Doc.CreateElement("Surname");
            SNP.InnerText = Surname;
            XmlNode First1 = Doc.CreateElement("First");
            First1.InnerText = First;
            XmlNode Patronymic1 = Doc.CreateElement("Patronymic");
            Patronymic1.InnerText = Patronymic;

            Node.AppendChild(SNP);
            Node.AppendChild(First1);
            // Only an exact empty string leaves Patronymic out, while Surname and First are always
            // written, even when empty.
            if (Patronymic != string.Empty) Node.AppendChild(Patronymic1);
            parent.AppendChild(Node);
        }
        /// <summary>
        /// ФИО с должностью
        /// </summary>
        /// <param name="doc">документ</param>
        /// <param name="parent">родительский узел</param>
        public tFIO6(XmlDocument doc, XmlNode parent, string type, string Surname, string First, string Patronymic, string appr)
        {
            Doc = doc;
            _Surname = Surname;
            _First = First;
            _Patronymic = Patronymic;

            Node = Doc.CreateElement(type);

            XmlNode SNP = Doc.CreateElement("Surname");
            SNP.InnerText = Surname;
            XmlNode First1 = Doc.CreateElement("First");
            First1.InnerText = First;
            XmlNode Patronymic1 = Doc.CreateElement("Patronymic");
            Patronymic1.InnerText = Patronymic;
            XmlNode App = Doc.CreateElement("Appointment");
            App.InnerText = appr;
            Node.AppendChild(SNP);
            Node.AppendChild(First1);
            if (Patronymic != string.Empty) Node.AppendChild(Patronymic1);
            // Appointment follows the name parts and is left out only for an empty string.
            if (appr != string.Empty) Node.AppendChild(App);

            parent.AppendChild(Node);
        }

        /// <summary>
        /// These fields keep copies of the name parts; the written output lives in the elements
        /// under Node.
        /// </summary>
        private string _Surname;
        private string _First;
        private string _Patronymic;
    }
}
