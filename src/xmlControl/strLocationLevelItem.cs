/*
 * Holds a location level's code, value and type, and GetCode joins them with '|', so "01", "North"
 * and "region" give "01|North|region". The bool constructor sets empty strings. A default instance
 * has a null Code, and GetCode calls ToString on it.
 */
namespace xmlControl
{
    using System;

    public struct strLocationLevelItem
    {
        public string Code;
        public string Type;
        public string Value;
        public strLocationLevelItem(bool clear)
        {
            this.Code = string.Empty;
            this.Value = string.Empty;
            this.Type = string.Empty;
        }

        public strLocationLevelItem(string code, string value, string type)
        {
            this.Code = code;
            this.Value = value;
            this.Type = type;
        }

        public string GetCode()
        {
            string str = string.Empty;
            return (this.Code.ToString() + "|" + this.Value + "|" + this.Type);
        }
    }
}
