/*
 * Three object states keyed by the English codes yes, no and neighbour, each with a Russian
 * display name.
 */
using xmlControl;
using alvaVel;

namespace xmlType
{
	public class dictExists: recArrayCODE
	{
		public dictExists()
		{
			this.Clear();
			this.Records.Add(new recRecordCODE("yes", "Существующий"));
			this.Records.Add(new recRecordCODE("no", "Образующийся"));
			this.Records.Add(new recRecordCODE("neighbour", "Смежный"));
		}
	}
}
