/*
 * Keeps an in-memory list of records built from an id, code, value, text and optional tag, and
 * finds them by linear scans over that list. Each single-record lookup returns the first match, or
 * a new placeholder built from id -1 and empty strings, so no lookup here returns null. The
 * GetXByY helpers read one member of that result. GetRecordsByCode returns every match instead of
 * the first.
 */
namespace xmlControl
{
    using System.Collections.Generic;
    using alvaVel;

    public class clsDictionary
    {
        public string NameDictionary;
        /// <summary>
        /// Kept in insertion order with duplicates allowed, so lookups return the earliest matching
        /// record.
        /// </summary>
        private List<clsDictionaryRecord> _records;

        public clsDictionary()
        {
            this._records = new List<clsDictionaryRecord>();
            this._records.Clear();
            this.NameDictionary = "Справочник";
        }

        /// <summary>
        /// No duplicate check: a second record with the same id is shadowed by the first in
        /// GetRecById.
        /// </summary>
        public void Add(long id, string code, string value, string text)
        {
            this.Records.Add(new clsDictionaryRecord(id, code, value, text));
        }

        public void Add(long id, string code, string value, string text, object tag)
        {
            this.Records.Add(new clsDictionaryRecord(id, code, value, text, tag));
        }

        public void Clear()
        {
            this.Records.Clear();
        }

        public string GetCodeById(long id)
        {
            return this.GetRecById(id).Code;
        }

        public string GetCodeByName(string name)
        {
            return this.GetRecByName(name).Code;
        }

        /// <summary>
        /// "Name" here means the record's Value, the same member GetRecByName compares.
        /// </summary>
        public string GetNameByCode(string code)
        {
            return this.GetRecByCode(code).Value;
        }

        public string GetNameById(long id)
        {
            return this.GetRecById(id).Value;
        }

        /// <summary>
        /// The == comparison is ordinal and case-sensitive. A placeholder returned on a miss is not
        /// added to the list.
        /// </summary>
        public clsDictionaryRecord GetRecByCode(string code)
        {
            foreach (clsDictionaryRecord recd in this._records)
            {
                if (recd.Code == code)
                {
                    return recd;
                }
            }
            return new clsDictionaryRecord(-1L, string.Empty, string.Empty, string.Empty);
        }

        public clsDictionaryRecord GetRecById(long id)
        {
            foreach (clsDictionaryRecord recd in this._records)
            {
                if (recd.Id == id)
                {
                    return recd;
                }
            }
            return new clsDictionaryRecord(-1L, string.Empty, string.Empty, string.Empty);
        }

        public clsDictionaryRecord GetRecByName(string name)
        {
            foreach (clsDictionaryRecord recd in this._records)
            {
                if (recd.Value == name)
                {
                    return recd;
                }
            }
            return new clsDictionaryRecord(-1L, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Builds a new array, empty when nothing matches.
        /// </summary>
        public clsDictionaryRecord[] GetRecordsByCode(string code)
        {
            List<clsDictionaryRecord> list = new List<clsDictionaryRecord>();
            foreach (clsDictionaryRecord recd in this._records)
            {
                if (recd.Code == code)
                {
                    list.Add(recd);
                }
            }
            return list.ToArray();
        }

        public object GetTagByCode(string code)
        {
            return this.GetRecByCode(code).Tag;
        }

        public object GetTagById(long id)
        {
            return this.GetRecById(id).Tag;
        }

        public string GetTextById(long id)
        {
            return this.GetRecById(id).Text;
        }

        /// <summary>
        /// Add and Clear go through this property, so a list assigned here becomes the one every
        /// method uses. Assigning null makes later calls throw.
        /// </summary>
        public List<clsDictionaryRecord> Records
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
