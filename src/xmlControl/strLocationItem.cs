/*
 * Holds one location's number, KLADR, name and type. GetCode joins them with '|', so code 5, KLADR
 * "77", name "X" and type "city" give "5|77|X|city". The bool constructor ignores its argument and
 * sets zero and empty strings, whereas a default instance leaves the strings null.
 */
namespace xmlControl
{
    using System;

    public struct strLocationItem
    {
        public int Code;
        public string KLADR;
        public string Name;
        public string Type;
        public strLocationItem(int code, string kladr, string name, string type)
        {
            this.Code = code;
            this.Name = name;
            this.Type = type;
            this.KLADR = kladr;
        }

        public strLocationItem(bool clear)
        {
            this.Code = 0;
            this.Name = string.Empty;
            this.Type = string.Empty;
            this.KLADR = string.Empty;
        }

        public string GetCode()
        {
            string str = string.Empty;
            return (this.Code.ToString() + "|" + this.KLADR + "|" + this.Name + "|" + this.Type);
        }
    }
}
