/*
 * One test a job, run against the site stand-in the way the start joins the classes.
 */
using System;
using System.Linq;
using Xunit;

namespace IntelligentPlanning.Tests
{
    public class JobTests : SiteTest
    {
        [Fact]
        public void LogInWithTheShownCodeKeepsTheToken()
        {
            string hint = "";
            Assert.True(LogIn(Scheme.CurrentAccount.Password, ref hint));
            Assert.Equal("", hint);
            Assert.Equal("Authorization", HttpHelper.BetsTokenKey);
            Assert.NotEmpty(HttpHelper.BetsTokenValue);
            // The window runs from 229 to 230 minutes ahead, so the login must set the expiry
            // about 230 minutes out, with up to a minute's slack for the test's own run time.
            Assert.InRange(Pt.ExpireTime, DateTime.Now.AddMinutes(229), DateTime.Now.AddMinutes(230));
        }

        [Fact]
        public void LogInFailuresGiveTheirHints()
        {
            string hint = "";
            Assert.False(LogIn("wrong", ref hint));
            Assert.Equal("账号或者密码错误", hint);
            Assert.False(LogIn(Scheme.CurrentAccount.Password, ref hint, "9"));
            Assert.Equal("verifyCode.error", hint);
            // Closing the listener makes the next request fail at the network level instead of
            // getting an HTTP answer.
            Site.Stop();
            Assert.False(LogIn(Scheme.CurrentAccount.Password, ref hint));
            Assert.Equal("系统异常(exception)", hint);
        }

        [Fact]
        public void DoRefreshTokenTouchesTheSessionOnlyOnceExpired()
        {
            Assert.True(LogIn());
            Pt.DoRefreshToken();
            // Right after login the expiry lies in the future, so no touch request may reach the
            // site.
            Assert.DoesNotContain("/wps/session/touch", SiteLog.ToString());
            Pt.ExpireTime = DateTime.Now.AddSeconds(-1);
            Pt.DoRefreshToken();
            Assert.Contains("GET /wps/session/touch" + Environment.NewLine, SiteLog.ToString());
            Assert.InRange(Pt.ExpireTime, DateTime.Now.AddMinutes(229), DateTime.Now.AddMinutes(230));
        }

        [Fact]
        public void GetSiteLoadsTheRebateOfTheGroupsSeries()
        {
            Assert.True(LogIn());
            foreach (var expected in new[] { Tuple.Create(ConfigurationStatus.LotteryType.CQSSC, "1956"), Tuple.Create(ConfigurationStatus.LotteryType.BJPK10, "1940"), Tuple.Create(ConfigurationStatus.LotteryType.FC3D, "1920"), Tuple.Create(ConfigurationStatus.LotteryType.GD11X5, "1940") })
            {
                Scheme.CurrentConfiguration.Lottery.Type = expected.Item1;
                Pt.GetSite(expected.Item1);
                Assert.Equal(expected.Item2, Pt.Bonus);
                Assert.Equal(expected.Item2, Pt.Prize);
            }
        }

        [Fact]
        public void GetAccountsMemReadsTheBalanceOnlyWhenLoggedIn()
        {
            Scheme.CurrentAccount.BankBalance = 5;
            Pt.GetAccountsMem(Plan.Type, Scheme.CurrentAccount);
            Assert.Equal(5, Scheme.CurrentAccount.BankBalance);
            Assert.True(LogIn());
            Pt.GetAccountsMem(Plan.Type, Scheme.CurrentAccount);
            Assert.Equal(1000, Scheme.CurrentAccount.BankBalance);
        }

        [Fact]
        public void RecentDrawsAreReadIntoTheHistory()
        {
            Assert.True(LogIn());
            TmylOpenCodeHistory history = Program.GetOpenCodes(Pt, Plan.Type);
            Assert.Equal(new[] { "20261216040", "20261216039", "20261216038" }, history.content.Select(t => t.numero));
            Assert.Equal("3,1,4,1,5", history.content[0].winNo);
        }

        [Fact]
        public void BetsMainPostsOneOrderForEachEntryNotPaused()
        {
            Assert.True(LogIn());
            Pt.GetSite(Plan.Type);
            string hint = "";
            Assert.True(Pt.BetsMain(Plan, ref hint));
            Assert.Equal("第20261216041期投注成功", Pt.GetBetsResult(hint));
            Assert.Single(SiteLog.ToString().Split('\n'), t => t.StartsWith("POST /lotto/lgw/orders/betting"));
            Assert.Contains("POST /lotto/lgw/orders/betting 1 20261216041 16 12_3_45~1~40~1~1956~2~2~1", SiteLog.ToString());
        }

        [Fact]
        public void BetsResultsTellSuccessFailureAndAClosedTerm()
        {
            Assert.True(LogIn());
            Pt.GetSite(Plan.Type);
            string hint = "";
            Plan.CurrentExpect = "20261216040";
            Assert.False(Pt.BetsMain(Plan, ref hint));
            Assert.Equal("当前期号无法投注", Pt.GetBetsResult(hint));
            Plan.CurrentExpect = "20261216041";
            Plan.TimesDictionary["1"] = 1000;
            Assert.False(Pt.BetsMain(Plan, ref hint));
            Assert.Equal("投注失败", Pt.GetBetsResult(hint));
            // Entry C copies B but is paused, so the result must be the same failure as before,
            // with the multiplier of 1000 still in force.
            Plan.BetsDictionary["1"]["C"] = Plan.BetsDictionary["1"]["B"];
            Plan.SkippedKeys.Add("C");
            Assert.False(Pt.BetsMain(Plan, ref hint));
            Assert.Equal("投注失败", Pt.GetBetsResult(hint));
            Site.Stop();
            Assert.False(Pt.BetsMain(Plan, ref hint));
            Assert.Equal("系统异常(exception)", hint);
            // A bare success answer carries no term, so the result lacks the 第…期 part that the
            // hint from BetsMain produced above.
            Assert.Equal("投注成功", Pt.GetBetsResult("{\"success\":true,\"value\":{\"bettingStatus\":\"SUCCESS\"}}"));
        }
    }
}
