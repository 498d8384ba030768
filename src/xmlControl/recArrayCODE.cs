/*
 * Holds code and value pairs, each with a counter, and translates codes into display values.
 * AddCountByCode raises the counters, and GetAllCountByCode reports the nonzero ones. The
 * GetValues and GetDictionary methods parse pipe-separated code strings, optionally with
 * ":quantity" suffixes, by resolving each code through GetValueByCode. Lookups that miss return
 * empty strings or new placeholder records that are never added to the list.
 */
namespace xmlControl
{
    using System;
    using System.Collections.Generic;
    using alvaVel;

    public class recArrayCODE
    {
        public string NameDictionary;
        private List<recRecordCODE> _records;

        public recArrayCODE()
        {
            this._records = new List<recRecordCODE>();
            this._records.Clear();
            this.NameDictionary = "Справочник";
        }

        public void Add(string code, string value)
        {
            this.Records.Add(new recRecordCODE(code, value));
        }

        /// <summary>
        /// Increments every record with this code, not only the first. An unknown code changes
        /// nothing. The increment changes the stored record itself.
        /// </summary>
        public void AddCountByCode(string code)
        {
            foreach (recRecordCODE recordcode in this._records)
            {
                if (recordcode.Code == code)
                {
                    recordcode.Count++;
                }
            }
        }

        public void Clear()
        {
            this.Records.Clear();
        }

        /// <summary>
        /// Only nonzero counters appear, each followed by two spaces, and then the trailing spaces
        /// are trimmed. With A counted 2, B counted 0 and C counted 1, the result is "A:2  C:1".
        /// </summary>
        public string GetAllCountByCode()
        {
            string str = string.Empty;
            foreach (recRecordCODE recordcode in this._records)
            {
                if (recordcode.Count > 0)
                {
                    str = str + recordcode.Value + ":" + recordcode.Count.ToString() + "  ";
                }
            }
            return str.TrimEnd(new char[] { ' ' });
        }

        /// <summary>
        /// Matching removes all spaces and upper-cases both sides, so "New York" matches "newyork".
        /// A null value throws.
        /// </summary>
        public string GetCodeByValue(string value)
        {
            foreach (recRecordCODE recordcode in this._records)
            {
                if (recordcode.Value.Replace(" ", "").ToUpper() == value.Replace(" ", "").ToUpper())
                {
                    return recordcode.Code;
                }
            }
            return "";
        }

        public recRecordCODE GetRecByCode(string code)
        {
            foreach (recRecordCODE recordcode in this._records)
            {
                if (recordcode.Code == code)
                {
                    return recordcode;
                }
            }
            return new recRecordCODE("", "");
        }

        /// <summary>
        /// A miss yields a new record holding the requested code and the given default.
        /// </summary>
        public recRecordCODE GetRecByCode(string code, string _default)
        {
            foreach (recRecordCODE recordcode in this._records)
            {
                if (recordcode.Code == code)
                {
                    return recordcode;
                }
            }
            return new recRecordCODE(code, _default);
        }

        /// <summary>
        /// Exact, case-sensitive match, unlike the space- and case-insensitive GetCodeByValue.
        /// </summary>
        public recRecordCODE GetRecByValue(string value)
        {
            foreach (recRecordCODE recordcode in this._records)
            {
                if (recordcode.Value == value)
                {
                    return recordcode;
                }
            }
            return new recRecordCODE("", "");
        }

        public string GetValueByCode(string code)
        {
            foreach (recRecordCODE recordcode in this._records)
            {
                if (recordcode.Code == code)
                {
                    return recordcode.Value;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Each code resolves through GetValueByCode, so an unknown code contributes an empty
        /// value. With 01 as V1 and 02 as V2, "01|02" builds "V1, V2, " and returns "V1, V2".
        /// </summary>
        public string GetValuesByCode(string _code)
        {
            string str = string.Empty;
            foreach (string str2 in _code.Split(new char[] { '|' }))
            {
                str = str + this.GetValueByCode(str2) + ", ";
            }
            return str.TrimEnd(new char[] { ' ' }).TrimEnd(new char[] { ',' });
        }

        /// <summary>
        /// Parts without a colon are skipped, and text after a second colon is dropped. With 01 as
        /// V1 and 02 as V2, "01:3|02:5" gives "V1:3, V2:5".
        /// </summary>
        public string GetValuesByCodeValues(string _code)
        {
            string str = string.Empty;
            foreach (string str2 in _code.Split(new char[] { '|' }))
            {
                string[] strArray2 = str2.Split(new char[] { ':' });
                if (strArray2.Length > 1)
                {
                    str = str + this.GetValueByCode(strArray2[0]) + ":" + strArray2[1] + ", ";
                }
            }
            return str.TrimEnd(new char[] { ' ' }).TrimEnd(new char[] { ',' });
        }

        /// <summary>
        /// "code:quantity|code:quantity" as value -> quantity pairs.
        /// </summary>
        public Dictionary<string, string> GetDictionaryByCodeValues(string _code)
        {
            // Keys are resolved values, so two codes with the same value, or several unknown codes
            // sharing the empty-string key, overwrite each other, and the later one wins.
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (string str2 in _code.Split(new char[] { '|' }))
            {
                string[] strArray2 = str2.Split(new char[] { ':' });
                if (strArray2.Length > 1)
                {
                    dict[this.GetValueByCode(strArray2[0])] = strArray2[1];
                }
            }
            return dict;
        }

        public List<recRecordCODE> Records
        {
            get
            {
                return this._records;
            }
            set
            {
                this._records = value;
            }
        }
    }
}
