/*
 * Holds one row of string cells under an id, with an optional caller object and a Color that both
 * stay settable after construction.
 */
using System;
using System.Drawing;

namespace alvaVel
{
    public class recRecord
    {
        private Int64       _id;
        private string[]    _value;
        private Object      _tag;
        private Color       _color;

        public recRecord(Int64 id, string[] value)
            : this(id, value, null)
        {
        }

        public recRecord(Int64 id, string[] value, Object tag)
        {
            _id         = id;
            // The array reference is stored as given, so later changes to the caller's array also
            // show through Value.
            _value      = value;
            _tag        = tag;
            // Without an explicit colour the row starts white, and the two-argument constructor
            // also leaves the tag null.
            _color      = Color.White;
        }

        public recRecord(Int64 id, string[] value, Object tag, Color color)
        {
            _id         = id;
            _value      = value;
            _tag        = tag;
            _color      = color;
        }
        
        public Int64 Id
        {
            get { return _id; }
        }

        public string[] Value
        {
            get { return _value; }
        }

        public Object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }


    }
}
