/*
 * Supplies identity-document kinds as a code list, each entry pairing a twelve-digit code with its
 * Russian name; the constructor empties the inherited list, then adds twenty entries in ascending
 * code order.
 */
using xmlControl;
using alvaVel;

namespace xmlType
{
	/// <summary>
	/// Every code lies under the parent 008001000000 from dictParamParentDoc. The third group of
	/// three digits runs from 001 to 019.
	/// </summary>
	public class dictPersonDocument : xmlControl.recArrayCODE
	{
		/// <summary>
		/// Takes no input, so every instance holds the same twenty entries in the same order.
		/// </summary>
		public dictPersonDocument()
		{
			// Emptying the list before adding keeps the count at twenty, whatever the base type
			// placed there.
			this.Clear();
			// Only the third group of digits changes from entry to entry, rising by one, while the
			// last three digits stay 000; for example, the eleventh entry is 008001011000.
			this.Records.Add(new recRecordCODE("008001001000", "Паспорт гражданина Российской Федерации"));
			this.Records.Add(new recRecordCODE("008001002000", "Паспорт гражданина СССР"));
			this.Records.Add(new recRecordCODE("008001003000", "Паспорт гражданина иностранного государства"));
			this.Records.Add(new recRecordCODE("008001004000", "Общегражданский заграничный паспорт"));
			this.Records.Add(new recRecordCODE("008001005000", "Заграничный паспорт Министерства морского флота"));
			this.Records.Add(new recRecordCODE("008001006000", "Дипломатический паспорт"));
			this.Records.Add(new recRecordCODE("008001007000", "Паспорт моряка (удостоверение личности моряка)"));
			this.Records.Add(new recRecordCODE("008001008000", "Военный билет военнослужащего"));
			this.Records.Add(new recRecordCODE("008001009000", "Временное удостоверение, выданное взамен военного билета"));
			this.Records.Add(new recRecordCODE("008001010000", "Удостоверение личности офицера"));
			this.Records.Add(new recRecordCODE("008001011000", "Свидетельство о рождении"));
			this.Records.Add(new recRecordCODE("008001012000", "Свидетельство о рассмотрении ходатайства о признании беженцем"));
			this.Records.Add(new recRecordCODE("008001013000", "Вид на жительство иностранного гражданина"));
			this.Records.Add(new recRecordCODE("008001014000", "Справка об освобождении из мест лишения свободы"));
			// This entry (015) and the one at 009 begin with the same words, so they are told
			// apart by code rather than by the start of the name.
			this.Records.Add(new recRecordCODE("008001015000", "Временное удостоверение личности"));
			this.Records.Add(new recRecordCODE("008001016000", "Разрешение на временное проживание"));
			this.Records.Add(new recRecordCODE("008001017000", "Удостоверение беженца"));
			this.Records.Add(new recRecordCODE("008001018000", "Свидетельство о рассмотрении ходатайства о признании лица вынужденным переселенцем"));
			this.Records.Add(new recRecordCODE("008001019000", "Свидетельство о предоставлении временного убежища"));
			// The catch-all "other documents" entry jumps to 099, outside the 001 to 019 run.
			this.Records.Add(new recRecordCODE("008001099000", "Иные документы, предусмотренные законодательством Российской Федерации или признаваемые в соответствии с международным договором Российской Федерации в качестве документов, удостоверяющих личность"));
		}
	}
}
