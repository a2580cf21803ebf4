/*
 * The program's current state: the logged-in account, whose configuration is the one in force,
 * and the timeout of a bet post.
 */
namespace IntelligentPlanning
{
    public static class Scheme
    {
        public static ConfigurationStatus.SCAccountData CurrentAccount { get; set; }

        public static ConfigurationStatus CurrentConfiguration
        {
            get { return CurrentAccount.Configuration; }
        }

        /// <summary>
        /// Milliseconds that a bet post may take.
        /// </summary>
        public static int BetsTimeOut { get; set; }
    }
}
