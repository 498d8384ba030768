using System;
using System.Xml;

namespace xmlTP
{
	/// <summary>
	/// Элемент eDocument (Схема 04)
	/// </summary>
	public class eDocument4 : BaseXML
	{
		private string _CodeType;
		private string _Version;

		private string _GUID;

		private eSender4 Sender;
		/// <summary>
		/// Элемент eDocument
		/// </summary>
		/// <param name="doc">Исходный XML документ</param>
		/// <param name="code">Код типа документа</param>
		/// <param name="version">Версия формы</param>
		/// <param name="guid">GUID документа</param>
		public eDocument4(XmlDocument doc, string code, string version, string guid)
		{
			Doc = doc;
			_CodeType = code;
			_Version = version;
			_GUID = guid;
			//---
			Node = Doc.CreateElement("eDocument");
			AddAttribute(Doc, Node, "CodeType", _CodeType, true);
			AddAttribute(Doc, Node, "Version", _Version, true);
			AddAttribute(Doc, Node, "GUID", _GUID, true);
		}

		/// <summary>
		/// Элемент eDocument
		/// </summary>
		/// <param name="doc">Исходный XML документ</param>
		/// <param name="code">Код типа документа</param>
		/// <param name="version">Версия формы</param>
		/// <param name="scode">Код органа регистрации</param>
		/// <param name="sname">Наименование органа регистрации</param>
		public eDocument4(XmlDocument doc, string code, string version, string scode, string sname)
		{
			Doc = doc;
			_CodeType = code;
			_Version = version;
			//---------
			Node = Doc.CreateElement("eDocument");
			AddAttribute(Doc, Node, "CodeType", _CodeType, true);
			AddAttribute(Doc, Node, "Version", _Version, true);
			// This overload adds a Sender child at once; the GUID overload adds no Sender and sets
			// no GUID attribute otherwise.
			Sender = new eSender4(Doc, Node, scode, sname);
		}
	}

	/// <summary>
	/// Элемент Sender(Схема 04)
	/// </summary>
	public class eSender4 : BaseXML
	{
		private string _code, _name, _date_upload;
		private string _appointment, _fio;
		private string _email, _telephone;

		/// <summary>
		/// Элемент Sender
		/// </summary>
		/// <param name="doc">Исходный XML документ</param>
		/// <param name="parent">Родительский тег</param>
		/// <param name="code">Код отправителя</param>
		/// <param name="name">Наименование отправителя</param>
		/// <param name="date_upload">Дата и время отправки</param>
		/// <param name="fio">Полные ФИО лица, подготовившего запрос</param>
		/// <param name="email">Адрес электронной почты лица, подготовившего запрос</param>
		/// <param name="telephone">Контактный телефон лица</param>
		public eSender4(XmlDocument doc, XmlNode parent, string code, string name, string date_upload, string appointment, string fio, string email, string telephone)
		{
			Doc = doc;
			_code = code;
			_name = name;
			_date_upload = date_upload;
			_appointment = appointment;
			_fio = fio;
			_email = email;
			_telephone = telephone;
			//---
			Node = Doc.CreateElement("Sender");
			AddAttribute(Doc, Node, "Kod", _code, false);
			// The Name attribute is filled from the name argument.
			AddAttribute(Doc, Node, "Name", _name, true);
			AddAttribute(Doc, Node, "Date_Upload", _date_upload, true);
			// Each constructor appends its node to parent immediately, so creating the object is
			// enough to place it in the document.
			parent.AppendChild(Node);
		}

		/// <summary>
		/// Элемент Sender
		/// </summary>
		/// <param name="doc">Исходный XML документ</param>
		/// <param name="parent">Родительский тег</param>
		/// <param name="code">Код отправителя</param>
		/// <param name="name">Наименование отправителя</param>
		public eSender4(XmlDocument doc, XmlNode parent, string code, string name)
		{
			Doc = doc;
			_code = code;
			_name = name;
			//---
			Node = Doc.CreateElement("Sender");
			AddAttribute(Doc, Node, "Kod", _code, false);
			AddAttribute(Doc, Node, "Name", _name, true);
			parent.AppendChild(Node);
		}
	}



	/// <summary>
	/// Элемент Recipient (Схема 04)
	/// </summary>
	public class eRecipient4 : BaseXML
	{
		private string _code, _name;

		/// <summary>
		/// Элемент Recipient
		/// </summary>
		/// <param name="doc">Исходный XML документ</param>
		/// <param name="parent">Родительский тег</param>
		/// <param name="code">Код получателя</param>
		/// <param name="name">Наименование получателя</param>
		public eRecipient4(XmlDocument doc, XmlNode parent, string code, string name)
		{
			Doc = doc;
			_code = code;
			_name = name;
			//---
			Node = Doc.CreateElement("Recipient");
			AddAttribute(Doc, Node, "Kod", _code, false);
			// Both Recipient attributes are written as optional, unlike the Sender name.
			AddAttribute(Doc, Node, "Name", _name, false);
			parent.AppendChild(Node);
		}

		/// <summary>
		/// Код
		/// </summary>
		public string Code
		{
			get { return _code; }
		}

		/// <summary>
		/// Имя
		/// </summary>
		public string Name
		{
			get { return _name; }
		}
	}
}
