/*
 * Six parcel kinds keyed by the two-digit codes "01" to "06". Code "06" is an explicit entry
 * meaning no value, so having no value is still a code that can be chosen.
 */
using xmlControl;
using alvaVel;

namespace xmlType
{
	public class dictParcels: recArrayCODE
	{
		public dictParcels()
		{
			this.Clear();
			this.Records.Add(new recRecordCODE("01", "Землепользование"));
			this.Records.Add(new recRecordCODE("02", "Единое землепользование"));
			this.Records.Add(new recRecordCODE("03", "Обособленный участок"));
			this.Records.Add(new recRecordCODE("04", "Условный участок"));
			this.Records.Add(new recRecordCODE("05", "Многоконтурный участок"));
			this.Records.Add(new recRecordCODE("06", "Значение отсутствует"));
		}
	}
}
