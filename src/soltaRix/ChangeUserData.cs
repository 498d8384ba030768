/*
 * Holds one recorded change of a named parameter, with its old and new values, plus a lookup
 * across a list of such changes.
 */
using System;
using System.Collections.Generic;

namespace soltaRix
{
    public class ChangeUserData
    {
        public String Num;
        public String FIO;
        public String Param;
        public DateTime Date;
        public String OldValue;
        public String NewValue;

        public ChangeUserData()
        {

        }

        /// <summary>
        /// Scans every item, so when a name appears more than once the last match wins; if nothing
        /// matches it returns an empty string.
        /// </summary>
        public static String GetValue(List<ChangeUserData> Items, bool newvalue, String name)
        {
            String ret = String.Empty;

            foreach (ChangeUserData item in Items)
            {
                if (item.Param == name) ret = newvalue ? item.NewValue : item.OldValue;
            }

            return ret;
        }
    }
}
