/*
 * Outgoing delivery channels with integer ids 1 to 4. These ids do not line up with
 * dictDeliveryInType, where "МФЦ" is 5 rather than 3.
 */
using xmlControl;
using alvaVel;

namespace xmlType
{
	public class dictDeliveryOutType: recArray
	{
		public dictDeliveryOutType()
		{
			this.Records.Clear();
			this.Records.Add(new recRecord(1, new string[] { "Нет" }, null));
			this.Records.Add(new recRecord(2, new string[] { "Орган кадастрового учет" }, null));
			this.Records.Add(new recRecord(3, new string[] { "МФЦ" }, null));
			this.Records.Add(new recRecord(4, new string[] { "Почтовое отправление" }, null));
		}
	}
}
