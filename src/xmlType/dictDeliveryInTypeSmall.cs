/*
 * Subset of the incoming delivery channels that keeps ids 1, 2, 3 and 6 unchanged, so an id chosen
 * here means the same as in dictDeliveryInType.
 */
using xmlControl;
using alvaVel;

namespace xmlType
{
	public class dictDeliveryInTypeSmall: recArray
	{
		public dictDeliveryInTypeSmall()
		{
			this.Records.Clear();
			this.Records.Add(new recRecord(1, new string[] { "Нет" }, null));
			this.Records.Add(new recRecord(2, new string[] { "Электронная почта" }, null));
			this.Records.Add(new recRecord(3, new string[] { "Веб-сервис" }, null));
			this.Records.Add(new recRecord(6, new string[] { "Почтовое отправление" }, null));
		}
	}
}
