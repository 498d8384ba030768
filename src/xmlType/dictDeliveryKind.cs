/*
 * Fixed list of four delivery kinds, each a twelve-digit code string paired with a display name
 * and added in a fixed order.
 */
using xmlControl;
using alvaVel;

namespace xmlType
{
	public class dictDeliveryKind: recArrayCODE
	{
		public dictDeliveryKind()
		{
			this.Clear();
			this.Records.Add(new recRecordCODE("785001000000", "Лично в офисе"));
			this.Records.Add(new recRecordCODE("785002000000", "Почтовым отправлением"));
			this.Records.Add(new recRecordCODE("785003000000", "По адресу электронной почты"));
			this.Records.Add(new recRecordCODE("785004000000", "В персональном разделе заявителя на официальном сайте"));
		}
	}
}
