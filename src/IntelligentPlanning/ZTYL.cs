/*
 * Configures DZYL for one platform with IsPrizeFromApi returning false, and resolves bet lottery
 * IDs only through the configured platform mapping.
 */
using Newtonsoft.Json;

namespace IntelligentPlanning
{
    public class ZTYL : DZYL
    {
        protected override bool IsPrizeFromApi
        {
            get
            {
                return false;
            }
        }

        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string ret;
            // An unmapped type returns ret as TryGetValue left it. There is no fallback switch,
            // unlike WTYL.
            if (Class11.scaccountData_0.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out ret))
            {
                return ret;
            }
            else
            {
                return ret;
            }
        }
    }
}
