/*
 * Builds the classifier of personal identity document types as nineteen records keyed by
 * twelve-digit string codes with readable labels. All codes share the prefix 008001 and end in
 * 000. The middle three digits count up from 001 to 019 in the order the records are added, so
 * 008001011000, the eleventh entry, is the birth certificate.
 */
namespace kiCommonType
{
    /// <summary>
    /// Классификатор типов документов физических лиц
    /// </summary>
    public class dictPersonDocument : xmlControl.recArrayCODE
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public dictPersonDocument() : base()
        {
            Clear();
            // Codes are passed as strings, which keeps the leading zeros. Read as an integer,
            // "008001001000" would become 8001001000.
            Records.Add(new alvaVel.recRecordCODE("008001001000", "Паспорт гражданина Российской Федерации"));
            Records.Add(new alvaVel.recRecordCODE("008001002000", "Паспорт гражданина СССР"));
            Records.Add(new alvaVel.recRecordCODE("008001003000", "Паспорт гражданина иностранного государства"));
            Records.Add(new alvaVel.recRecordCODE("008001004000", "Общегражданский заграничный паспорт"));
            Records.Add(new alvaVel.recRecordCODE("008001005000", "Заграничный паспорт Министерства морского флота"));
            Records.Add(new alvaVel.recRecordCODE("008001006000", "Дипломатический паспорт"));
            Records.Add(new alvaVel.recRecordCODE("008001007000", "Паспорт моряка (удостоверение личности моряка)"));
            Records.Add(new alvaVel.recRecordCODE("008001008000", "Военный билет военнослужащего"));
            Records.Add(new alvaVel.recRecordCODE("008001009000", "Временное удостоверение, выданное взамен военного билета"));
            Records.Add(new alvaVel.recRecordCODE("008001010000", "Удостоверение личности офицера"));
            Records.Add(new alvaVel.recRecordCODE("008001011000", "Свидетельство о рождении"));
            Records.Add(new alvaVel.recRecordCODE("008001012000", "Свидетельство о рассмотрении ходатайства о признании беженцем"));
            Records.Add(new alvaVel.recRecordCODE("008001013000", "Вид на жительство иностранного гражданина"));
            Records.Add(new alvaVel.recRecordCODE("008001014000", "Справка об освобождении из мест лишения свободы"));
            Records.Add(new alvaVel.recRecordCODE("008001015000", "Временное удостоверение личности"));
            Records.Add(new alvaVel.recRecordCODE("008001016000", "Разрешение на временное проживание"));
            Records.Add(new alvaVel.recRecordCODE("008001017000", "Удостоверение беженца"));
            Records.Add(new alvaVel.recRecordCODE("008001018000", "Свидетельство о рассмотрении ходатайства о признании лица вынужденным переселенцем"));
            // Last and highest code in the sequence. Adding an entry anywhere but after this one
            // would break the ascending order that every Add above follows.
            Records.Add(new alvaVel.recRecordCODE("008001019000", "Свидетельство о предоставлении временного убежища"));
        }

    }
}
