/*
 * The base of the betting-site adapters: the site's addresses, the login and session upkeep, the
 * rebate and balance, and the building and posting of a plan's bets. Bonus and Prize hold the
 * rebate string that GetSite loads.
 */
using System.Collections.Generic;

namespace IntelligentPlanning
{
    public abstract class PTBase
    {
        public string Bonus { get; set; }

        public string Prize { get; set; }

        /// <summary>
        /// The site's address from the settings, without a trailing slash.
        /// </summary>
        public string GetLine()
        {
            return Scheme.CurrentConfiguration.Line;
        }

        public abstract string GetLoginLine();

        public abstract string GetIndexLine();

        public abstract string GetIndexCode(ConfigurationStatus.LotteryType pType);

        public abstract string GetAccountsMemLine(ConfigurationStatus.LotteryType pType);

        public abstract string GetBetsLine(ConfigurationStatus.LotteryType pType);

        public abstract string GetLotteryLine(ConfigurationStatus.LotteryType pType, bool pAll = false);

        public abstract bool CheckReturn(string pResponseText, bool pIsChange);

        public abstract string GetReturn(string pResponseText);

        public abstract string GetBetsResult(string pResponseText);

        public abstract void GetSite(ConfigurationStatus.LotteryType pType, string playName = "");

        public abstract void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo);

        public abstract bool WebLoginMain(string pID, string pW, ref string pHint);

        public abstract void DoRefreshToken();

        public abstract bool BetsMain(ConfigurationStatus.SCPlan plan, ref string pHint);

        public abstract string GetNumberList1(List<string> pNumberList, string playName, List<int> pRXWZ = null);

        public abstract string GetRXWZString(List<int> pRXWZ);

        public abstract string GetPlayMethodID(ConfigurationStatus.LotteryType pType, string playName);

        public abstract string GetBetsLotteryID(ConfigurationStatus.LotteryType pType);
    }
}
