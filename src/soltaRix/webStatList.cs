/*
 * Merges webStat records sharing a region and period into one entry, and counts positions flagged
 * '1' across a list of strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace soltaRix
{
    public class webStatList
    {
        public List<webStat> Items;

        public webStatList()
        {
            Items = new List<webStat>();
        }

        public void AddItem(webStat item)
        {
            // Region plus period is the merge key, so a match absorbs the new item rather than
            // adding a second entry.
            webStat fitem = Items.Find(x => x.region == item.region && x.period == item.period);
            if (fitem == null)
            {
                // A new entry's subjs starts with its own subj, so later merges can skip duplicate
                // subj values.
                item.subjs.Add(item.subj);
                Items.Add(item);
            }
            else
            {
                fitem.count += item.count;
                if (!fitem.subjs.Contains(item.subj))
                    fitem.subjs.Add(item.subj);
            }
        }

        /// <summary>
        /// Returns how many of the first 20 positions hold '1' in at least one string; "101" and
        /// "011" give 3, and an empty list gives 0.
        /// </summary>
        public static int GetCount(List<string> list)
        {
            int result = 0;
            int[] bits = new int[20];
            for (int ind = 0; ind < 20; ind++)
                bits[ind] = 0;
            foreach (string r in list)
            {
                string rr = r;
                // Padding with '0' keeps indexes 0 to 19 in range, and characters past the
                // twentieth are never read.
                rr = rr.PadRight(20, '0');
                for (int ind = 0; ind < 20; ind++)
                {
                    bits[ind] += rr[ind] == '1' ? 1 : 0;
                }
            }
            for (int ind = 0; ind < 20; ind++)
                {
                    result += bits[ind] > 0 ? 1 : 0;
                }
            return result;
        }
    }
}
