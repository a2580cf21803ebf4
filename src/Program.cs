/*
 * The start: reads the settings, logs in to the betting site and runs its jobs once, printing a
 * line for each: the rebate, the balance, the recent draws and the result of the plan's bets.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace IntelligentPlanning
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            ConfigurationStatus.SCPlan plan = LoadSettings(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IntelligentPlanning.json"));
            TMYL pt = new TMYL();
            string hint = "";
            if (!pt.WebLoginMain(Scheme.CurrentAccount.ID, Scheme.CurrentAccount.Password, ref hint))
            {
                Console.WriteLine("登录失败: " + hint);
                return 1;
            }
            Console.WriteLine("登录成功");
            pt.GetSite(plan.Type);
            Console.WriteLine("返点: " + pt.Bonus);
            pt.GetAccountsMem(plan.Type, Scheme.CurrentAccount);
            Console.WriteLine("余额: " + Scheme.CurrentAccount.BankBalance);
            foreach (TmylOpenCode code in GetOpenCodes(pt, plan.Type).content)
            {
                Console.WriteLine("开奖: " + code.numero + " " + code.winNo);
            }
            pt.DoRefreshToken();
            pt.BetsMain(plan, ref hint);
            Console.WriteLine(pt.GetBetsResult(hint));
            return 0;
        }

        /// <summary>
        /// Reads the settings file into Scheme and returns its plan, which bets on the configured
        /// lottery.
        /// </summary>
        public static ConfigurationStatus.SCPlan LoadSettings(string pPath)
        {
            JObject settings = JObject.Parse(File.ReadAllText(pPath));
            Scheme.CurrentAccount = settings["CurrentAccount"].ToObject<ConfigurationStatus.SCAccountData>();
            Scheme.BetsTimeOut = (int)settings["BetsTimeOut"];
            ConfigurationStatus.SCPlan plan = settings["Plan"].ToObject<ConfigurationStatus.SCPlan>();
            plan.Type = Scheme.CurrentConfiguration.Lottery.Type;
            return plan;
        }

        public static TmylOpenCodeHistory GetOpenCodes(TMYL pt, ConfigurationStatus.LotteryType pType)
        {
            string strHtml = "";
            HttpHelper.GetResponse1(ref strHtml, pt.GetIndexCode(pType), "GET", string.Empty, pt.GetIndexLine(), 10000, "UTF-8", true, "", false);
            return JsonConvert.DeserializeObject<TmylOpenCodeHistory>(strHtml);
        }
    }
}
