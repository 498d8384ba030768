/*
 * Lists four cadastral registration purposes, for a land plot or a capital construction object,
 * either initial registration or registration of changes, under twelve-digit codes.
 */
using System.Xml.Serialization;
using xmlControl;
using alvaVel;

namespace xmlType
{
    public class dictVisit_Purpose : recArrayCODE
    {
        public dictVisit_Purpose()
        {
            // Records is emptied directly before the four entries are added.
            Records.Clear();
            Records.Add(new recRecordCODE("659001002000", "Кадастровый учет земельного участка"));
            Records.Add(new recRecordCODE("659001003000", "Кадастровый учет изменений земельного участка"));
            Records.Add(new recRecordCODE("659009001000", "Постановка на государственный учет объекта капитального строительства"));
            Records.Add(new recRecordCODE("659009003000", "Государственный учет изменений объекта капитального строительства"));
        }
    }
}
