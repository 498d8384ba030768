namespace xmlAct
{
    using System.Xml;

    /// <summary>
    /// Класс для создания xml-элемента документа с классификатором
    /// </summary>
    public class eDocument4ACT : BaseXMLACT
    {
        /// <summary>
        /// Тип документа
        /// </summary>
        private string _CodeType;

        /// <summary>
        /// Версия документа
        /// </summary>
        private string _Version;

        /// <summary>
        /// GUID документа
        /// </summary>
        private string _GUID;

        /// <summary>
        /// Отправитель
        /// </summary>
        private eSender4ACT Sender;

        /// <summary>
        /// Конструктор класса XML-элемента карточки классификатора
        /// </summary>
        /// <param name="doc">Ссылка на создаваемый XML-документ</param>
        /// <param name="code">Тип документа</param>
        /// <param name="version">Версия документа</param>
        /// <param name="guid">GUID карточки классификатора</param>
        public eDocument4ACT(XmlDocument doc, string code, string version, string guid)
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

        /// <summary>
        /// This overload writes no GUID attribute; instead it builds a Sender child, which attaches
        /// itself to Node.
        /// </summary>
        public eDocument4ACT(XmlDocument doc, string code, string version, string scode, string sname)
        {
            Doc = doc;
            _CodeType = code;
            _Version = version;
            Node = Doc.CreateElement("eDocument");
            AddAttribute(Doc, Node, "CodeType", _CodeType, true);
            AddAttribute(Doc, Node, "Version", _Version, true);
            
            Sender = new eSender4ACT(Doc, Node, scode, sname);
        }
    }

    /// <summary>
    /// Класс для создания xml-элемента "Отправитель документа"
    /// </summary>
    public class eSender4ACT : BaseXMLACT
    {
        /// <summary>
        /// Код для XML-параметра "Код отправителя документа"
        /// </summary>
        private string _code;

        /// <summary>
        /// Имя отправителя документа
        /// </summary>
        private string _name;

        private string _date_upload;

        private string _appointment;

        private string _fio;

        private string _email;

        private string _telephone;
        
        /// <summary>
        /// Конструктор класса eSender XML-класса
        /// </summary>
        /// <param name="doc">Ссылка на создаваемый XML-документ</param>
        /// <param name="parent"></param>
        /// <param name="code">код для XML-параметра "Код отправителя документа"</param>
        /// <param name="name">Имя отправителя документа</param>
        /// <param name="date_upload">Дата формирования документа</param>
        /// <param name="appointment">Должность подписанта документа</param>
        /// <param name="fio">ФИО подписанта документа</param>
        /// <param name="email">Адрес электронной почты подписанта документа</param>
        /// <param name="telephone">Телефон подписанта документа</param>
        public eSender4ACT(XmlDocument doc, XmlNode parent, string code, string name, string date_upload, string appointment, string fio, string email, string telephone)
        {
            Doc = doc;
            _code = code;
            _name = name;
            _date_upload = date_upload;
            _appointment = appointment;
            _fio = fio;
            _email = email;
            _telephone = telephone;
            Node = Doc.CreateElement("Sender");
            AddAttribute(Doc, Node, "Kod", _code, false);
            // The Name attribute takes the sender's name from the name parameter.
            AddAttribute(Doc, Node, "Name", _name, true);
            AddAttribute(Doc, Node, "Date_Upload", _date_upload, true);

            // The node attaches itself to the parent, so callers need not append it again.
            parent.AppendChild(Node);
        }

        public eSender4ACT(XmlDocument doc, XmlNode parent, string code, string name)
        {
            Doc = doc;
            _code = code;
            _name = name;

            Node = Doc.CreateElement("Sender");
            AddAttribute(Doc, Node, "Kod", _code, false);
            // This short form writes only Kod and Name, with Name taken from the name parameter.
            AddAttribute(Doc, Node, "Name", _name, true);

            parent.AppendChild(Node);
        }
    }

    public class eRecipient4ACT : BaseXMLACT
    {
        private string _code;

        private string _name;

        public eRecipient4ACT(XmlDocument doc, XmlNode parent, string code, string name)
        {
            Doc = doc;
            _code = code;
            _name = name;

            Node = Doc.CreateElement("Recipient");
            AddAttribute(Doc, Node, "Kod", _code, false);
            // Unlike Sender, Name is passed with the same flag as Kod (false).
            AddAttribute(Doc, Node, "Name", _name, false);
    
            parent.AppendChild(Node);
        }

        public string Code
        {
            get { return _code; }
        }
        public string Name
        {
            get { return _name; }
        }
    }
}
