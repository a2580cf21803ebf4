/*
 * Maps the balance response that GetAccountsMem reads, which uses only value.sumBalance, parsed as
 * decimal.
 */
namespace IntelligentPlanning
{
    public class TmylBalance
    {
        public bool success { get; set; }   
        public TmylBalanceValue value { get; set; }
    }

    public class TmylBalanceValue
    {
        public decimal sumBalance { get; set; }
        public string currency { get; set; }
        public string currencySymbol { get; set; }
    }
}
