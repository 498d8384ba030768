/*
 * Builds a Recipient element that carries the given code and name as attributes, and attaches it
 * to the caller's parent node.
 */
using System.Xml;

namespace xmlTP7
{
	public class eRecipient : BaseXML
	{
		private string _code;
		public string Code
		{
			get { return _code; }
		}
		private string _name;
		public string Name
		{
			get { return _name; }
		}

		public eRecipient(XmlDocument doc, XmlNode parent, string code, string name)
		{
			// Doc is set first because the element and its attributes below are created through
			// it.
			Doc = doc;
			_code = code;
			_name = name;

			Node = Doc.CreateElement("Recipient");
			AddAttribute(Doc, Node, "Kod", _code, false);
			AddAttribute(Doc, Node, "Name", _name, false);
			parent.AppendChild(Node);
		}
	}
}
