/*
 * Fixed list of declarant kinds, each a twelve-digit code string paired with a display name.
 */
using xmlControl;
using alvaVel;

namespace xmlType
{
	public class dictDeclarantKind: recArrayCODE
	{
		public dictDeclarantKind()
		{
			// After Clear, five entries are added in a fixed order, and the last one is the
			// catch-all "Иное лицо".
			this.Clear();
			this.Records.Add(new recRecordCODE("357001000000", "Правообладатель или его представитель"));
			this.Records.Add(new recRecordCODE("357002000000", "Лицо, имеющее право на наследование имущества правообладателя по завещанию или по закону"));
			this.Records.Add(new recRecordCODE("357012000000", "Органы по учёту государственного и муниципального имущества"));
			this.Records.Add(new recRecordCODE("357014000000", "Руководитель, заместитель руководителя органа местного самоуправления, должностные лица, уполномоченные решениями руководителей данных органов"));
			this.Records.Add(new recRecordCODE("357099000000", "Иное лицо"));
		}
	}
}
