/*
 * The program's configuration: the betting site's address, the chosen lottery and the mapping of
 * lottery types to the site's game IDs, with the nested types of the account and the plan that the
 * platform adapters read.
 */
using System.Collections.Generic;

namespace IntelligentPlanning
{
    public class ConfigurationStatus
    {
        public enum LotteryType
        {
            CQSSC,
            BJPK10,
            FC3D,
            GD11X5
        }

        public enum LotteryGroup
        {
            GPSSC,
            GPPK10,
            GP3D,
            GP11X5
        }

        public enum SCUnitType
        {
            Yuan,
            Jiao,
            Fen,
            Li
        }

        /// <summary>
        /// The betting site's address, without a trailing slash.
        /// </summary>
        public string Line { get; set; }

        public SCLottery Lottery { get; set; }

        /// <summary>
        /// Lottery type name to the site's game ID.
        /// </summary>
        public Dictionary<string, string> LotteryPlatformMapping { get; set; }

        public class SCLottery
        {
            public LotteryType Type { get; set; }

            public LotteryGroup Group
            {
                get
                {
                    switch (Type)
                    {
                        case LotteryType.BJPK10: return LotteryGroup.GPPK10;
                        case LotteryType.FC3D: return LotteryGroup.GP3D;
                        case LotteryType.GD11X5: return LotteryGroup.GP11X5;
                        default: return LotteryGroup.GPSSC;
                    }
                }
            }
        }

        public class SCAccountData
        {
            public string ID { get; set; }

            public string Password { get; set; }

            public double BankBalance { get; set; }

            public ConfigurationStatus Configuration { get; set; }
        }

        public class SCPlan
        {
            public LotteryType Type { get; set; }

            public string Play { get; set; }

            /// <summary>
            /// The 0-based positions chosen for 任 plays; null for the others.
            /// </summary>
            public List<int> RXWZ { get; set; }

            public SCUnitType UnitType { get; set; }

            public string CurrentExpect { get; set; }

            /// <summary>
            /// Row ID, then entry key, then that entry's numbers.
            /// </summary>
            public Dictionary<string, Dictionary<string, List<string>>> BetsDictionary { get; set; }

            /// <summary>
            /// The multiplier of each row ID; a row without one bets once.
            /// </summary>
            public Dictionary<string, int> TimesDictionary { get; set; } = new Dictionary<string, int>();

            /// <summary>
            /// The entry keys that the plan pauses.
            /// </summary>
            public List<string> SkippedKeys { get; set; } = new List<string>();

            public int AutoTimes(string pKey, bool pIsBets)
            {
                int times;
                return TimesDictionary.TryGetValue(pKey, out times) ? times : 1;
            }

            /// <summary>
            /// The money of one bet of the row: 2 yuan in the plan's unit, times the row's multiplier.
            /// </summary>
            public decimal AutoMoney(string pKey, bool pIsBets)
            {
                decimal[] units = { 1m, 0.1m, 0.01m, 0.001m };
                return 2m * units[(int)UnitType] * AutoTimes(pKey, pIsBets);
            }

            public bool IsBetsSkipped(string pKey, bool pIsBets)
            {
                return SkippedKeys.Contains(pKey);
            }

            /// <summary>
            /// The plan keeps its numbers in the form that the site's formatters take.
            /// </summary>
            public List<string> GetPTNumberList(List<string> pNumberList)
            {
                return new List<string>(pNumberList);
            }
        }
    }
}
