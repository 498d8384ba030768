/*
 * Holds a name and an X, Y coordinate pair in public fields, all set together by the constructor.
 */
using kiCommonType;

namespace norviVo
{
	public class LMOMSSimple
	{
		public string Name;
		public double X;
		public double Y;
		
		public LMOMSSimple(string name, double x, double y)
		{
			Name = name;
			X = x;
			Y = y;
		}
	}
}
