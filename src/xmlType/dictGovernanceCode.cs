/*
 * Fills a code list with three public-authority levels, federal, regional subject and municipal,
 * each under a fixed twelve-digit code.
 */
using xmlControl;
using alvaVel;

namespace xmlType
{
	public class dictGovernanceCode : xmlControl.recArrayCODE
	{
		public dictGovernanceCode()
		{
			this.Clear();
			this.Records.Add(new recRecordCODE("007001001001", "Российская Федерация"));
			this.Records.Add(new recRecordCODE("007001001002", "Субъект Российской Федерации"));
			this.Records.Add(new recRecordCODE("007001001003", "Муниципальное образование"));
		}
	}
}
