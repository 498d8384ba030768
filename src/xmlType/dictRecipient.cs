/*
 * Two recipient kinds keyed by "01" and "02": the applicant, or a trusted representative.
 */
using xmlControl;
using alvaVel;

namespace xmlType
{
	public class dictRecipient: recArrayCODE
	{
		public dictRecipient()
		{
			this.Clear();
			this.Records.Add(new recRecordCODE("01", "Заявитель"));
			this.Records.Add(new recRecordCODE("02", "Доверенное лицо"));
		}
	}
}
