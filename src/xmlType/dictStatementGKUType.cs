/*
 * Fixed list of six cadastral registration statement kinds. Each entry has an integer id from 1 to
 * 6, a one-element name array and null as its third argument.
 */
using xmlControl;
using alvaVel;

namespace xmlType
{
	public class dictStatementGKUType: recArray
	{
		public dictStatementGKUType()
		{
			// Records is emptied first, so the list holds only these entries, with ids following
			// the order they are added.
			this.Records.Clear();
			this.Records.Add(new recRecord(1, new string[] { "Заявление о постановке на ГКУ объекта недвижимости" }, null));
			this.Records.Add(new recRecord(2, new string[] { "Заявление о внесении сведений о РУ объекте недвижимости" }, null));
			this.Records.Add(new recRecord(3, new string[] { "Заявление о ГКУ изменений объекта недвижимости" }, null));
			this.Records.Add(new recRecord(4, new string[] { "Заявление о ГКУ изменения адреса правообладателя" }, null));
			this.Records.Add(new recRecord(5, new string[] { "Исправление кадастровой ошибки в сведениях ГКН" }, null));
			this.Records.Add(new recRecord(6, new string[] { "Заявление о снятии с ГКУ объекта недвижимости" }, null));
		}
	}
}
