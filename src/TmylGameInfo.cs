/*
 * Maps the rebate-settings response that GetSite reads; value lists one entry per series type, and
 * GetSite matches type against its group key.
 */
using System.Collections.Generic;

namespace IntelligentPlanning
{


    public class TmylGameInfo
    {
        public bool success { get; set; }
        public List<TmylGameInfoValue> value { get; set; }
    }

    public class TmylGameInfoValue
    {
        public string rebateSettId { get; set; } 
        public string type { get; set; }
        /// <summary>
        /// Assigned as is, without parsing, to Bonus and Prize by GetSite.
        /// </summary>
        public string rebateValue { get; set; }  //返点值
        public string rebateSubordinateLimit { get; set; }
        public string minRebate { get; set; }
        public string productType { get; set; }
    }

}
