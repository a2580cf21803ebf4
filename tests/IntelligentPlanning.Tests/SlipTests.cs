/*
 * The rules that a bet's slip and amount rest on: the bet count of each play family and the
 * branches of GetNumberList1.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace IntelligentPlanning.Tests
{
    /// <summary>
    /// Inherits SiteTest, so each test gets a fresh site, Pt and settings from the base
    /// constructor, and shares Scheme's state with tests that run one at a time.
    /// </summary>
    public class SlipTests : SiteTest
    {
        /// <summary>
        /// Each row gives a play name, the chosen numbers as a list of strings, and the bet count
        /// the play should yield for them.
        /// </summary>
        [Theory]
        [InlineData("前三直选单式", new[] { "123", "456" }, 2)]
        [InlineData("前三直选复式", new[] { "12", "3", "45" }, 4)]
        [InlineData("前三组三复式", new[] { "1", "2", "3" }, 6)]
        [InlineData("前三组六复式", new[] { "1", "2", "3", "4" }, 4)]
        [InlineData("五星组选120", new[] { "1", "2", "3", "4", "5", "6" }, 6)]
        [InlineData("前四组选24", new[] { "1", "2", "3", "4", "5" }, 5)]
        [InlineData("前四组选12", new[] { "12", "234" }, 4)]
        [InlineData("前四组选6", new[] { "1234" }, 6)]
        [InlineData("前四组选4", new[] { "12", "123" }, 4)]
        [InlineData("前三组选包胆", new[] { "5" }, 54)]
        [InlineData("前二组选包胆", new[] { "5" }, 9)]
        [InlineData("不定位前四二码", new[] { "1", "2", "3" }, 3)]
        public void BetCountOfTheFixedPositionPlays(string play, string[] numbers, int bets)
        {
            // Null passes no position list, so the count rests only on the play name and the
            // numbers.
            Assert.Equal(bets, CommFunc.GetBetsCodeCount(numbers.ToList(), play, null));
        }

        /// <summary>
        /// Same check for plays that also take a set of positions; every row here uses the same
        /// four positions.
        /// </summary>
        [Theory]
        [InlineData("任三直选单式", new[] { "123", "456" }, 8)]
        [InlineData("任二直选复式", new[] { "12", "3", "", "4", "" }, 5)]
        [InlineData("任三组三复式", new[] { "1", "2", "3" }, 24)]
        [InlineData("任三组六复式", new[] { "1", "2", "3", "4" }, 16)]
        [InlineData("任二组选复式", new[] { "1", "2", "3" }, 18)]
        [InlineData("任二组选和值", new[] { "3" }, 12)]
        [InlineData("任三组选和值", new[] { "3", "26" }, 12)]
        public void BetCountOfTheAnyPositionPlaysOnFourPositions(string play, string[] numbers, int bets)
        {
            // Positions 0, 1, 3 and 4 are four of five, and the expected counts in the rows above
            // are for that choice.
            Assert.Equal(bets, CommFunc.GetBetsCodeCount(numbers.ToList(), play, new List<int> { 0, 1, 3, 4 }));
        }

        /// <summary>
        /// PK10 rows use two-digit numbers, some several to one string separated by spaces.
        /// </summary>
        [Theory]
        [InlineData("猜前三复式", new[] { "01 02", "02 03", "03" }, 1)]
        [InlineData("猜前二和值", new[] { "3", "19" }, 4)]
        [InlineData("猜前三和值", new[] { "6" }, 6)]
        [InlineData("猜冠军猜冠军", new[] { "01", "05" }, 2)]
        public void BetCountOfThePK10Plays(string play, string[] numbers, int bets)
        {
            Assert.Equal(bets, CommFunc.GetBetsCodeCount(numbers.ToList(), play, null));
        }

        /// <summary>
        /// Each row sets the lottery type, since the same method formats both CQSSC and BJPK10
        /// plays.
        /// </summary>
        [Theory]
        [InlineData(ConfigurationStatus.LotteryType.CQSSC, "任三直选单式", new[] { "123", "456" }, "1_#_2_#_3,4_#_5_#_6")]
        [InlineData(ConfigurationStatus.LotteryType.CQSSC, "任三组六复式", new[] { "1", "2", "3" }, "135@123")]
        [InlineData(ConfigurationStatus.LotteryType.CQSSC, "龙虎万千", new[] { "龙", "和" }, "1,2")]
        [InlineData(ConfigurationStatus.LotteryType.BJPK10, "猜前三复式", new[] { "01 02", "03", "04 05" }, "01 02,03,04 05")]
        [InlineData(ConfigurationStatus.LotteryType.BJPK10, "猜前二和值", new[] { "3", "19" }, "3,19")]
        [InlineData(ConfigurationStatus.LotteryType.BJPK10, "猜冠军猜冠军", new[] { "01", "05" }, "01 05")]
        [InlineData(ConfigurationStatus.LotteryType.BJPK10, "亚军", new[] { "01", "05" }, ",01 05,,,,,,,,")]
        [InlineData(ConfigurationStatus.LotteryType.BJPK10, "第三名", new[] { "07" }, ",,07,,,,,,,")]
        public void GetNumberList1FormatsTheNumbersOfEachBranch(ConfigurationStatus.LotteryType type, string play, string[] numbers, string slip)
        {
            // Scheme is shared state, so each row sets its own type before formatting.
            Scheme.CurrentConfiguration.Lottery.Type = type;
            // Positions 0, 2 and 4 show up in the CQSSC slip "135@123" as 1, 3 and 5, each one
            // higher.
            Assert.Equal(slip, Pt.GetNumberList1(numbers.ToList(), play, new List<int> { 0, 2, 4 }));
        }
    }
}
