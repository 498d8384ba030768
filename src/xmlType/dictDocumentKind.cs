/*
 * Two document forms keyed by the codes "1" and "2": an electronic document, or a link to one.
 */
using xmlControl;
using alvaVel;

namespace xmlType
{
	public class dictDocumentKind: recArrayCODE
	{
		public dictDocumentKind()
		{
			this.Clear();
			this.Records.Add(new recRecordCODE("1", "В виде электронного документа"));
			this.Records.Add(new recRecordCODE("2", "В виде ссылки на электронный документ"));
		}
	}
}
