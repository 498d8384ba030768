/*
 * Lists seven kinds of right as twelve-digit codes with Russian names, emptying the inherited list
 * and then adding them in a fixed sequence.
 */
using xmlControl;
using alvaVel;

namespace xmlType
{
	/// <summary>
	/// Entries are listed in this order, not code order, so 692007 appears right after 692002.
	/// </summary>
	public class dictRightCode : xmlControl.recArrayCODE
	{
		public dictRightCode()
		{
			// Clearing first leaves only these seven codes, each ending in six zeros.
			this.Clear();
			this.Records.Add(new recRecordCODE("692001000000", "Собственность"));
			this.Records.Add(new recRecordCODE("692002000000", "Общая долевая собственность"));
			this.Records.Add(new recRecordCODE("692007000000", "Общая совместная собственность"));
			this.Records.Add(new recRecordCODE("692003000000", "Государственная собственность"));
			this.Records.Add(new recRecordCODE("692004000000", "Аренда"));
			this.Records.Add(new recRecordCODE("692005000000", "Постоянное (бессрочное) пользование"));
			this.Records.Add(new recRecordCODE("692006000000", "Пожизненное наследуемое владение"));
		}
	}
}
