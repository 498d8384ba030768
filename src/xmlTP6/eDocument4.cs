using System;

namespace xmlTP6
{
    /// <summary>
    /// Класс EDocumetn
    /// </summary>
    public class eDocument4 : BaseXML
    {
        /// <summary>
        /// код Типа обрабатываемого документа
        /// </summary>
        private string _CodeType;
        /// <summary>
        /// Версия
        /// </summary>
        private string _Version;
        /// <summary>
        /// Уникальный идентификатор обрабатываемого документа.
        /// Формат GUID
        /// </summary>
        private string _GUID;
        /// <summary>
        /// Сведения об отправителе обрабатываемого документа 
        /// </summary>
        private eSender4 Sender;

        /// <summary>
        /// Creates the eDocument element with a GUID attribute but does not attach it to doc. The
        /// caller has to place Node.
        /// </summary>
        public eDocument4(System.Xml.XmlDocument doc, string code, string version, string guid)
        {
            this.Doc = doc;
            this._CodeType = code;
            this._Version = version;
            this._GUID = guid;           
            //
            this.Node = Doc.CreateElement("eDocument");
            this.AddAttribute(Doc, Node, "CodeType", this._CodeType,true);
            this.AddAttribute(Doc, Node, "Version", this._Version, true);
            this.AddAttribute(Doc, Node, "GUID",this._GUID,true);
        }
        /// <summary>
        /// This form writes no GUID. It adds a Sender child under the eDocument element.
        /// </summary>
        public eDocument4(System.Xml.XmlDocument doc, string code, string version,string scode,string sname)
        {
            this.Doc = doc;
            this._CodeType = code;
            this._Version = version;
            //
            this.Node = Doc.CreateElement("eDocument");
            this.AddAttribute(Doc, Node, "CodeType", this._CodeType, true);
            this.AddAttribute(Doc, Node, "Version", this._Version, true);
            this.Sender = new eSender4(Doc, Node, scode, sname);
        }
    }
    /// <summary>
    /// Class Sender 
    /// </summary>
    public class eSender4 : BaseXML
    {
        /// <summary>
        /// Код отправителя обрабатываемого документа 
        /// </summary>     
        private string _code;
        /// <summary>
        /// Наименование отправителя обрабатываемого документа
        /// </summary>
        private string _name;
        /// <summary>
        /// Дата выгрузки обрабатываемого документа 
        /// Формат Дата
        /// </summary>
        private string _date_upload;
        /// <summary>
        /// Должность заказчика (исполнителя) кадастровых работ
        /// </summary>
        private string _appointment;
        /// <summary>
        /// Фамилия Имя Отчество заказчика (исполнителя) кадастровых работ
        /// </summary>
        private string _fio;
        /// <summary>
        /// Адрес электронной почты заказчика (исполнителя) кадастровых работ
        /// </summary>
        private string _email;
        /// <summary>
        /// Контактный телефон заказчика (исполнителя) кадастровых работ
        /// </summary>
        private string _telephone;
        /// <summary>
        /// The Sender element is appended to parent here, so each construction adds one more
        /// Sender.
        /// </summary>
        public eSender4(System.Xml.XmlDocument doc, System.Xml.XmlNode parent,
         string code, string name,string date_upload,string appointment,string fio,string email,string telephone)
        {
            this.Doc = doc;
            this._code = code;
            this._name = name;
            this._date_upload = date_upload;
            this._appointment = appointment;
            this._fio = fio;
            this._email = email;
            this._telephone = telephone;
            //
            this.Node = Doc.CreateElement("Sender");
            this.AddAttribute(Doc, Node, "Kod", this._code,false);
            this.AddAttribute(Doc, Node, "Name", this._name, true);
            this.AddAttribute(Doc, Node, "Date_Upload", this._date_upload, true);
            parent.AppendChild(this.Node);
        }
        /// <summary>
        /// Writes only Kod and Name, with Name taken from the name argument.
        /// </summary>
        public eSender4(System.Xml.XmlDocument doc, System.Xml.XmlNode parent,
    string code, string name)
        {
            this.Doc = doc;
            this._code = code;
            this._name = name;
            //
            this.Node = Doc.CreateElement("Sender");
            this.AddAttribute(Doc, Node, "Kod", this._code, false);
            this.AddAttribute(Doc, Node, "Name", this._name, true);
             parent.AppendChild(this.Node);
        }
    }
   public class eRecipient4 : BaseXML
   {
       #region Поля
       /// <summary>
       /// Код получателя обрабатываемого документа
       /// </summary>
       private string _code;
       /// <summary>
       /// Наименование получателя обрабатываемого документа
       /// </summary>
       private string _name;
       #endregion
       #region Конструктор
       /// <summary>
       /// The Recipient element is appended to parent here, so each construction adds one more
       /// Recipient. Code and Name return the values passed in.
       /// </summary>
       public eRecipient4(System.Xml.XmlDocument doc, System.Xml.XmlNode parent,
     string code, string name)
       {
           this.Doc = doc;
           this._code = code;
           this._name = name;
           //
           this.Node = Doc.CreateElement("Recipient");
           this.AddAttribute(Doc, Node, "Kod", this._code, false);
           this.AddAttribute(Doc, Node, "Name", this._name, false);
           parent.AppendChild(this.Node);
       }
       #endregion
       #region
       public string Code
       {
           get { return this._code; }
       }
       public string Name
       {
           get { return this._name; }
       }
       #endregion
   }
}
