/*
 * Provides the fixed list of encumbrance and restriction-of-rights codes. It covers servitudes,
 * arrest, prohibition, restrictions under the Land Code, seizure decisions, lease, mortgage, free
 * use, trust management, rent, a ban on cadastral actions and a catch-all. The constructor adds
 * fifteen records.
 */
using alvaVel;

namespace kiCommonType
{
    public class dictEncumbrancesCode : xmlControl.recArrayCODE
    {
        public dictEncumbrancesCode()
        {
            Clear();
            Records.Add(new recRecordCODE("022001000000", "Сервитут"));
            // Public and private servitude are added right after the general servitude record, so
            // a list shown in insertion order places them beneath it.
            Records.Add(new recRecordCODE("022001001000", "Публичный сервитут"));
            Records.Add(new recRecordCODE("022001002000", "Частный сервитут"));
            Records.Add(new recRecordCODE("022002000000", "Арест"));
            Records.Add(new recRecordCODE("022003000000", "Запрещение"));
            Records.Add(new recRecordCODE("022004000000", "Ограничения прав на земельный участок, предусмотренные статьями 56, 56.1 Земельного кодекса Российской Федерации"));
            Records.Add(new recRecordCODE("022005000000", "Решение об изъятии земельного участка, жилого помещения"));
            Records.Add(new recRecordCODE("022006000000", "Аренда (в том числе, субаренда)"));
            Records.Add(new recRecordCODE("022007000000", "Ипотека"));
            Records.Add(new recRecordCODE("022008000000", "Ипотека в силу закона"));
            Records.Add(new recRecordCODE("022009000000", "Безвозмездное (срочное) пользование земельным/лесным участком"));
            Records.Add(new recRecordCODE("022010000000", "Доверительное управление"));
            Records.Add(new recRecordCODE("022011000000", "Рента"));
            Records.Add(new recRecordCODE("022012000000", "Запрет на совершение действий в сфере ГКУ в отношении ОН"));
            // The catch-all record for other restrictions is added last, after 022012000000.
            Records.Add(new recRecordCODE("022099000000", "Иные ограничения (обременения) прав"));
        }
    }
}
