/*
 * Fills a code list with five property kinds, from land plot through unfinished construction,
 * under fixed twelve-digit codes. Records is cleared first so only these remain.
 */
using xmlControl;
using alvaVel;

namespace xmlType
{
	public class dictVidObject : xmlControl.recArrayCODE
	{
		public dictVidObject()
		{
			this.Records.Clear();
			this.Records.Add(new recRecordCODE("002001001000", "Земельный участок"));
			this.Records.Add(new recRecordCODE("002001002000", "Здание"));
			this.Records.Add(new recRecordCODE("002001003000", "Помещение"));
			this.Records.Add(new recRecordCODE("002001004000", "Сооружение"));
			this.Records.Add(new recRecordCODE("002001005000", "Объект незавершенного строительства"));
		}

	}
}
