/*
 * Builds two fixed lookup tables as recArray dictionaries, each filled once in its constructor.
 */
using System;
using xmlControl;

namespace soltaRix
{
    /// <summary>
    /// Субъекты РФ с наименованием федерального округа: ключ - номер субъекта, значения - округ и субъект
    /// </summary>
    public class dictSubjectRFName : recArray
    {
        public dictSubjectRFName()
        {
            NameDictionary = "Субъекты РФ";
            dictFederalOkrug fo = new dictFederalOkrug();
            // Each subject record keeps its own Id. Its first value is taken as a district key and
            // looked up in dictFederalOkrug, and the stored values become the district's first
            // value and the subject's second value.
            foreach (alvaVel.recRecord r in new dictSubjectRF().Records)
            {
                alvaVel.recRecord okrug = fo.GetRecById(Convert.ToInt64(r.Value[0]));
                // A key with no district record gives an empty district name instead of failing;
                // Convert.ToInt64 throws if the first value is not numeric text.
                Add(r.Id, new string[] { okrug == null ? string.Empty : okrug.Value[0], r.Value[1] }, null);
            }
        }
    }

    /// <summary>
    /// Специальности образования и их коды по действующему перечню: значения - специальность и код
    /// </summary>
    public class dictSpecNew : recArray
    {
        public dictSpecNew()
        {
            NameDictionary = "Специальности";
            string[,] spec = {
                { "Землеустройство и кадастры", "21.03.02" }, { "Землеустройство", "21.03.02" }, { "Земельный кадастр", "21.03.02" },
                { "Городской кадастр", "21.03.02" }, { "Кадастр недвижимости", "21.03.02" }, { "Прикладная геодезия", "21.05.01" },
                { "Астрономогеодезия", "21.05.01" }, { "Аэрофотогеодезия", "21.05.01" }, { "Картография", "21.03.03" },
                { "Геодезия и дистанционное зондирование", "21.03.03" }, { "Промышленное и гражданское строительство", "08.03.01" },
                { "Архитектура", "07.03.01" } };
            // Ids are row positions plus one, so "Архитектура", the twelfth row, gets 12;
            // inserting a row shifts every later id.
            for (int i = 0; i < spec.GetLength(0); i++)
                Add(i + 1, new string[] { spec[i, 0], spec[i, 1] }, null);
        }
    }
}
