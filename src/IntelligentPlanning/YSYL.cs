/*
 * Adapts the FBAO base to one platform by giving it a fixed app key and resolving bet lottery IDs
 * only from the configured platform mapping.
 */
using Newtonsoft.Json;

namespace IntelligentPlanning
{
    public class YSYL : FBAO
    {
        protected override string App_Key
        {
            get { return "YOUR_YSYL_APP_KEY"; }
        }

        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string ret;
            // Both branches return ret, so an unmapped type gets whatever TryGetValue left in it.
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
