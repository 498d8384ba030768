/*
 * Fixed list of five real-estate object kinds, each a twelve-digit code string with its name.
 * Unlike most lists here, it empties Records directly instead of calling Clear.
 */
using xmlControl;
using alvaVel;

namespace xmlType
{
	public class dictObjKind: recArrayCODE
	{
		public dictObjKind()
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
