/*
 * Plain holder of public fields, set by callers after the empty constructor runs.
 */
using System.Collections.Generic;

namespace soltaRix
{
    public class webStat
    {
        public long region;
        public string period;
        public int count;
        public long subj;
        /// <summary>
        /// Starts null, because the constructor creates no list.
        /// </summary>
        public List<long> subjs;
        
        public webStat()
        {
                
        }
    }
}
