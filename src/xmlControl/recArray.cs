/*
 * Stores records of an id plus an array of string values, with an optional tag and color, and
 * finds them by linear scans. GetRecById matches the id, GetRecByValue and GetRecByValueArr the
 * first value, GetRecByValue1 the second value, and GetRecByValueNoRegister the first value
 * ignoring case. Single-record lookups return the first match or a new placeholder with id -1 and
 * a null tag. Captions and Countfield describe the value layout, but Add does not check records
 * against them.
 */
namespace xmlControl
{
    using System.Collections.Generic;
    using System.Drawing;
    using alvaVel;

    public class recArray
    {
        public string NameDictionary;
        /// <summary>
        /// Number of the dictionary in the database table of dictionaries.
        /// </summary>
        public long IdDictionary;
        /// <summary>
        /// Key that a new item takes by default.
        /// </summary>
        public int Default;
        /// <summary>
        /// Number of values in each record.
        /// </summary>
        public int Countfield = 1;
        /// <summary>
        /// Captions of the values of a record.
        /// </summary>
        public string[] Captions;
        private List<recRecord> _records;

        public recArray()
        {
            this._records = new List<recRecord>();
            this._records.Clear();
            this.NameDictionary = "Справочник";
        }

        /// <summary>
        /// Countfield follows the caption count. For example, captions {"Name","Code"} give
        /// Countfield 2. Null captions throw on Length.
        /// </summary>
        public recArray(string[] captions)
            : this()
        {
            this.Captions = captions;
            this.Countfield = captions.Length;
        }

        /// <summary>
        /// The length of value is not checked against Countfield.
        /// </summary>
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
            // This placeholder carries two empty values, while the other lookups build theirs with
            // one.
            return new recRecord(-1L, new string[] { string.Empty, string.Empty }, null);
        }

        /// <summary>
        /// Reads Value[0] of every record scanned, so each of those needs at least one value. The
        /// comparison is ordinal and case-sensitive.
        /// </summary>
        public recRecord GetRecByValue(string value)
        {
            foreach (recRecord record in this._records)
            {
                if (record.Value[0] == value)
                {
                    return record;
                }
            }
            return new recRecord(-1L, new string[] { string.Empty }, null);
        }

        /// <summary>
        /// As GetRecByValue, but letter case does not matter.
        /// </summary>
        public recRecord GetRecByValueNoRegister(string value)
        {
            foreach (recRecord record in this._records)
            {
                // Ordinal ignore-case comparison: "abc" matches "ABC". It tolerates null on either
                // side.
                if (string.Equals(record.Value[0], value, System.StringComparison.OrdinalIgnoreCase))
                {
                    return record;
                }
            }
            return new recRecord(-1L, new string[] { string.Empty }, null);
        }

        /// <summary>
        /// First value of the record with the id, or an empty string.
        /// </summary>
        public string GetNameById(long id)
        {
            return this.GetRecById(id).Value[0];
        }

        /// <summary>
        /// Reads Value[1], so each record scanned before a match needs a second value.
        /// </summary>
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
        /// Collects every record whose first value matches, in list order, into a new array that is
        /// empty when none match.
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

        /// <summary>
        /// Add and Clear use this property, so a replaced list is the one modified and searched.
        /// </summary>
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
