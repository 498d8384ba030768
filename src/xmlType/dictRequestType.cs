/*
 * Lists six filing kinds for registering, changing, removing or correcting a real-estate record,
 * keyed by twelve-digit codes that all begin with "558101".
 */
using System.Xml.Serialization;
using xmlControl;
using alvaVel;

namespace xmlType
{
    /// <summary>
    /// Request kinds for a vellenixl filing as twelve-digit codes with descriptive names; the order
    /// of addition is the order kept.
    /// </summary>
    public class dictRequestType : recArrayCODE
    {
        public dictRequestType()
        {
            // Empties Records directly instead of calling Clear() as most other dictionaries here
            // do, then adds six entries.
            Records.Clear();
            Records.Add(new recRecordCODE("558101020000", "Заявление о постановке на кадастровый учет объекта недвижимости"));
            Records.Add(new recRecordCODE("558101030000", "Заявление о государственном учете изменений объекта недвижимости"));
            Records.Add(new recRecordCODE("558101060000", "Заявление о снятии с кадастрового учета объекта недвижимости"));
            Records.Add(new recRecordCODE("558101070000", "Заявление о внесении в ГКН сведений о ранее учтённом объекте недвижимости"));
            // This is the only code here whose last four digits are not all zero ("0100"); it is
            // the entry for correcting a technical error.
            Records.Add(new recRecordCODE("558101090100", "Заявление об исправлении технической ошибки в сведениях государственного кадастра недвижимости об объекте недвижимости"));
            Records.Add(new recRecordCODE("558101100000", "Заявление о представлении дополнительных документов на государственный кадастровый учёт"));

        }
    }
}
