using System;

namespace alvaVel
{
    /// <summary>
    /// Code/value pair shown by its Value. A null Value makes ToString return null rather than
    /// throw.
    /// </summary>
    public class recRecordCODE
    {
        private string _code;
        private string _value;
        private Object _object;

        public recRecordCODE(string code, string value)
        {
            _code       = code;
            _value      = value;
            _object     = null;
        }

        public recRecordCODE(string code, string value, Object obj)
        {
            _code       = code;
            _value      = value;
            _object     = obj;
        }

        public override string ToString()
        {
            return _value;
        }

        public string Code
        {
            get { return _code; }
        }

        public string Value
        {
            get { return _value; }
        }

        /// <summary>
        /// Fixed at construction; null from the two-argument constructor.
        /// </summary>
        public Object Object
        {
            get { return _object; }
        }
    }
}
