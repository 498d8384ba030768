namespace xmlControl
{
    using System.Collections.Generic;
    using System.Drawing;
    using alvaVel;

    /// <summary>
    /// List of records holding a string array of values; ids are not checked for uniqueness, so
    /// lookups return the first match.
    /// </summary>
    public class recArray
    {
        public string NameDictionary;
        private List<recRecord> _records;

        public recArray()
        {
            this._records = new List<recRecord>();
            this._records.Clear();
            this.NameDictionary = "Справочник";
        }

        public void Add(long id, string[] value)
        {
            this.Records.Add(new recRecord(id, value));
        }

        public void Add(long id, string[] value, object tag)
        {
            this.Records.Add(new recRecord(id, value, tag));
        }

        public void Add(long id, string[] value, object tag, Color color)
        {
            this.Records.Add(new recRecord(id, value, tag, color));
        }

        public void Clear()
        {
            this.Records.Clear();
        }

        public recRecord GetRecById(long id)
        {
            foreach (recRecord record in this._records)
            {
                if (record.Id == id)
                {
                    return record;
                }
            }
            // The miss placeholder here has two empty values, while the GetRecByValue variants
            // return only one, so Value[1] on their placeholder is out of range.
            return new recRecord(-1L, new string[] { string.Empty, string.Empty }, null);
        }

        public recRecord GetRecByValue(string value)
        {
            foreach (recRecord record in this._records)
            {
                // Every stored record must have at least one value, and GetRecByValue1 needs at
                // least two, or the index throws.
                if (record.Value[0] == value)
                {
                    return record;
                }
            }
            return new recRecord(-1L, new string[] { string.Empty }, null);
        }

        public recRecord GetRecByValue1(string value)
        {
            foreach (recRecord record in this._records)
            {
                if (record.Value[1] == value)
                {
                    return record;
                }
            }
            return new recRecord(-1L, new string[] { string.Empty }, null);
        }

        /// <summary>
        /// Returns all records whose first value matches, or an empty array.
        /// </summary>
        public recRecord[] GetRecByValueArr(string value)
        {
            List<recRecord> list = new List<recRecord>();
            foreach (recRecord record in this._records)
            {
                if (record.Value[0] == value)
                {
                    list.Add(record);
                }
            }
            return list.ToArray();
        }

        public object GetTagById(long id)
        {
            return this.GetRecById(id).Tag;
        }

        public List<recRecord> Records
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
