/*
 * Fixed list of incoming delivery channels. Each recRecord has an integer id from 1 to 6, a
 * one-element name array and null as its third argument.
 */
using xmlControl;
using alvaVel;

namespace xmlType
{
	public class dictDeliveryInType: recArray
	{
		public dictDeliveryInType()
		{
			// Records is emptied before the six entries are added.
			this.Records.Clear();
			this.Records.Add(new recRecord(1, new string[] { "Нет" }, null));
			this.Records.Add(new recRecord(2, new string[] { "Электронная почта" }, null));
			this.Records.Add(new recRecord(3, new string[] { "Веб-сервис" }, null));
			this.Records.Add(new recRecord(4, new string[] { "Орган кадастрового учета" }, null));
			this.Records.Add(new recRecord(5, new string[] { "МФЦ" }, null));
			this.Records.Add(new recRecord(6, new string[] { "Почтовое отправление" }, null));
		}
	}
}
