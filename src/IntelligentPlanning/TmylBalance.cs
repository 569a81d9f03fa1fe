/*
 * JSON reply for the wallet balance; GetAccountsMem reads value only when it is present.
 */
namespace IntelligentPlanning
{
    public class TmylBalance
    {
        public bool success { get; set; }

        public TmylBalanceValue value { get; set; }
    }
}
