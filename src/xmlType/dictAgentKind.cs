/*
 * Fixed list of agent kinds, where each recRecordCODE pairs a twelve-digit code string with a
 * display name.
 */
using xmlControl;
using alvaVel;

namespace xmlType
{
	public class dictAgentKind: recArrayCODE
	{
		public dictAgentKind()
		{
			// After Clear, six entries are added in a fixed order, ending with the catch-all "Иное
			// лицо".
			this.Clear();
			this.Records.Add(new recRecordCODE("356001000000", "Опекун"));
			this.Records.Add(new recRecordCODE("356002000000", "Попечитель"));
			this.Records.Add(new recRecordCODE("356003000000", "Законный представитель"));
			this.Records.Add(new recRecordCODE("356004000000", "Доверенное лицо"));
			this.Records.Add(new recRecordCODE("356005000000", "Уполномоченное лицо"));
			this.Records.Add(new recRecordCODE("356099000000", "Иное лицо"));
		}
	}
}
