/*
 * Fills a list with four object kinds numbered 1 to 4, each with one text label, after clearing
 * Records.
 */
using xmlControl;
using alvaVel;

namespace xmlType
{
	public class dictTmpObject : xmlControl.recArray
	{
		public dictTmpObject()
		{
			this.Records.Clear();
			this.Records.Add(new recRecord(1, new string[] { "Здание" }, null));
			this.Records.Add(new recRecord(2, new string[] { "Помещение" }, null));
			this.Records.Add(new recRecord(3, new string[] { "Сооружение" }, null));
			this.Records.Add(new recRecord(4, new string[] { "Машино-место" }, null));
		}

	}
}
