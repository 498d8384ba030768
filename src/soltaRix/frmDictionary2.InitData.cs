using System;

namespace soltaRix
{
    public partial class frmDictionary2
    {
        /// <summary>
        /// Выбор из словаря двойным щелчком
        /// </summary>
        public void InitData(xmlControl.recArray dictionary, long id, string[] caption, string[] name)
        {
            InitData(dictionary, id, caption, name, true);
        }

        /// <summary>
        /// Выбор из словаря без записей с Id из exclude
        /// </summary>
        public void InitData(xmlControl.recArray dictionary, long id, string[] caption, string[] name, long[] exclude)
        {
            xmlControl.recArray list = new xmlControl.recArray();
            list.NameDictionary = dictionary.NameDictionary;
            foreach (alvaVel.recRecord r in dictionary.Records)
                if (Array.IndexOf(exclude, r.Id) < 0) list.Add(r.Id, r.Value, r.Tag);
            InitData(list, id, caption, name, true);
        }
    }
}
