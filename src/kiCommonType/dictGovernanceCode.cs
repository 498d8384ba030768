/*
 * Builds ownership-form classifiers keyed by twelve-digit string codes. Codes starting 007001 are
 * the owner entries and codes starting 007002 are the right-holder entries, as the inline comments
 * in the flag constructor label them. The parameterless constructor loads only the five owner
 * codes, and the three-flag constructor picks a subset according to its flags. dictUrCode loads
 * only the two right-holder codes, the same subset the ur flag selects.
 */
namespace kiCommonType
{
    /// <summary>
    /// Справочник видов собственности
    /// </summary>
    public class dictGovernanceCode : xmlControl.recArrayCODE
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public dictGovernanceCode() : base()
        {
            Clear();
            Records.Add(new alvaVel.recRecordCODE("007001001001", "Российская Федерация"));
            Records.Add(new alvaVel.recRecordCODE("007001001002", "Субъект Российской Федерации"));
            Records.Add(new alvaVel.recRecordCODE("007001001003", "Муниципальное образование"));
            Records.Add(new alvaVel.recRecordCODE("007001002000", "Иностранное государство"));
            Records.Add(new alvaVel.recRecordCODE("007001003000", "Союзное государство"));
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="all">все части классификатора		 </param>
        /// <param name="ur">только учтенные ЮЛ</param>
        /// <param name="ov">только владельцы</param>
        public dictGovernanceCode(bool all, bool ur, bool ov)
        {
            //заполняем в зависимосити от состяния выбора
            Clear();
            // Flags are checked in the order all, then ur, then ov, and only the first true one
            // counts. For example, (true, false, true) gives all seven codes, and (false, true,
            // true) gives only the two legal-entity codes. With all three flags false, no branch
            // runs and this constructor adds no codes.
            if (all)//полной 
            {
                //владельца
                Records.Add(new alvaVel.recRecordCODE("007001001001", "Российская Федерация"));
                Records.Add(new alvaVel.recRecordCODE("007001001002", "Субъект Российской Федерации"));
                Records.Add(new alvaVel.recRecordCODE("007001001003", "Муниципальное образование"));
                Records.Add(new alvaVel.recRecordCODE("007001002000", "Иностранное государство"));
                Records.Add(new alvaVel.recRecordCODE("007001003000", "Союзное государство"));
                //правообладателя
                Records.Add(new alvaVel.recRecordCODE("007002001000", "Юридическое лицо, зарегистрированное в Российской Федерации"));
                Records.Add(new alvaVel.recRecordCODE("007002004000", "ФОИВ, РОИВ, ОМСУ"));
            }
            else if (ur)//учтенные ЮЛ
            {
                Records.Add(new alvaVel.recRecordCODE("007002001000", "Юридическое лицо, зарегистрированное в Российской Федерации"));
                Records.Add(new alvaVel.recRecordCODE("007002004000", "ФОИВ, РОИВ, ОМСУ"));
            }
            else if (ov)//только владельцы
            {
                //владельца
                Records.Add(new alvaVel.recRecordCODE("007001001001", "Российская Федерация"));
                Records.Add(new alvaVel.recRecordCODE("007001001002", "Субъект Российской Федерации"));
                Records.Add(new alvaVel.recRecordCODE("007001001003", "Муниципальное образование"));
                Records.Add(new alvaVel.recRecordCODE("007001002000", "Иностранное государство"));
                Records.Add(new alvaVel.recRecordCODE("007001003000", "Союзное государство"));
            }
        }

    }

    /// <summary>
    /// Справочник ЮЛ
    /// </summary>
    public class dictUrCode: xmlControl.recArrayCODE
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public dictUrCode() : base()
        {
            // Repeats the two codes and labels of the ur branch above as separate literals, so
            // changing a label in one place leaves the other copy unchanged.
            Clear();
            Records.Add(new alvaVel.recRecordCODE("007002001000", "Юридическое лицо, зарегистрированное в Российской Федерации"));
            Records.Add(new alvaVel.recRecordCODE("007002004000", "ФОИВ, РОИВ, ОМСУ"));
        }



    }
}
