/*
 * Three top-level statement kinds with integer ids 1 to 3. The third name keeps a trailing space
 * in its text.
 */
using xmlControl;
using alvaVel;

namespace xmlType
{
	public class dictStatementType: recArray
	{
		public dictStatementType()
		{
			this.Records.Clear();
			this.Records.Add(new recRecord(1, new string[] { "Заявления на кадастровый учет" }, null));
			this.Records.Add(new recRecord(2, new string[] { "Заявление об исправлении технической ошибки" }, null));
			this.Records.Add(new recRecord(3, new string[] { "Заявление о представлении дополнительных документов " }, null));
		}
	}
}
