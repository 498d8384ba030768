/*
 * Holds one dictionary entry (id, code, value and display text) together with a Tag that callers
 * may replace at any time. Only Tag can change after construction, and ToString returns the value,
 * so controls that list these objects show the value.
 */
using System;

namespace alvaVel
{
    public class clsDictionaryRecord
    {
        #region Iekšējie mainīgie

        private Int64 _id;
        private String _code;
        private String _value;
        private String _text;
        private Object _tag;
        #endregion

        public clsDictionaryRecord(Int64 id, String code, String value, String text)
        {
            _id         = id;
            _code       = code;
            _value      = value;
            _text       = text;
            // The four-argument form leaves Tag null until a caller sets it.
            _tag        = null;
        }

        public clsDictionaryRecord(Int64 id, String code, String value, String text, Object tag)
        {
            _id         = id;
            _code       = code;
            _value      = value;
            _text       = text;
            _tag        = tag;
        }

        public override String ToString()
        {
            // If the record was built with a null value, this throws NullReferenceException.
            return _value.ToString();
        }

        public Int64 Id { get { return _id; } }
        public String Code { get { return _code; } }
        public String Value { get { return _value; } }
        public String Text { get { return _text; } }

        public Object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
    }
}
