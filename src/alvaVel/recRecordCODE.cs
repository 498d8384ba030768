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
        private string _parent;
        private int _count;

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

        /// <summary>
        /// Entry of a tree: parent is the code of the group it belongs to.
        /// </summary>
        public recRecordCODE(Object obj, string code, string parent, string value)
        {
            _code       = code;
            _parent     = parent;
            _value      = value;
            _object     = obj;
        }

        /// <summary>
        /// True when the parent code, without its trailing zeros, is the given one.
        /// </summary>
        public bool CheckParent(string parent)
        {
            return _parent != null && _parent.TrimEnd('0') == parent;
        }

        /// <summary>
        /// How often the code was met (recArrayCODE.AddCountByCode).
        /// </summary>
        public int Count
        {
            get { return _count; }
            set { _count = value; }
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
