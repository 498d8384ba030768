/*
 * Lists five ways of giving notice. They are: delivery against signature, post with notice of
 * receipt, publication under part 8 of article 39, e-mail with delivery notice, and individual
 * approval.
 */
using alvaVel;

namespace kiCommonType
{
    /// <summary>
    /// Словарь. Способ оповещения
    /// </summary>
    public class dictSposobIzvCode : xmlControl.recArrayCODE
    {
        public dictSposobIzvCode()
        {
            Clear();
            Records.Add(new recRecordCODE("692001000000", "Извещение вручено под расписку"));
            Records.Add(new recRecordCODE("692002000000", "Извещение направлено почтовым отправлением с уведомлением"));
            Records.Add(new recRecordCODE("692003000000", "Извещение опубликовано в порядке, предусмотренном частью 8 статьи 39 Закона"));
            // The e-mail option 692005000000 is added before 692004000000, so individual approval
            // stays the last record.
            Records.Add(new recRecordCODE("692005000000", "Извещение направлено по адресу электронной почты с уведомлением о доставке"));
            Records.Add(new recRecordCODE("692004000000", "Согласование в индивидуальном порядке"));
        }

    }
}
