/*
 * Configures the DZYL base for one platform: prize data comes from the API, tokens are not
 * refreshed, and balance queries POST to the account-money line and store the parsed money value.
 * Bet lottery IDs come only from the configured platform mapping.
 */
using Newtonsoft.Json;

namespace IntelligentPlanning
{
    public class XBYL : DZYL
    {
        /// <summary>
        /// Returns true, so the DZYL base is told this platform takes prize data from the API.
        /// </summary>
        protected override bool IsPrizeFromApi
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns false, so the DZYL base is told not to refresh tokens for this platform.
        /// </summary>
        protected override bool IsDoRefreshToken
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Any failure is swallowed, including a null data field, and the balance then stays as it
        /// was. The result goes to Class11.scaccountData_0, not pInfo.
        /// </summary>
        public override void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
        {
            try
            {
                string par = GetAccountsMemLine(pType);
                string head = GetIndexLine();
                string text = "";
                string para = "";
                // The URL comes from GetAccountsMemLine and the headers from GetIndexLine, with an
                // empty body. The response body is written into text through the ref argument.
                HttpHelper.GetResponse1(ref text, par, "POST", para, head, 10000, "UTF-8", true, "", false);
                XbylMoneyResponse xbylMoneyResponse = JsonConvert.DeserializeObject<XbylMoneyResponse>(text);
                // This line throws if data is missing; the catch below absorbs that.
                Class11.scaccountData_0.BankBalance = xbylMoneyResponse.data.money;
            }
            catch
            {
            }
        }

        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string ret;
            if (Class11.scaccountData_0.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out ret))
            {
                return ret;
            }
            // Both paths return ret. There is no built-in fallback table, so an unmapped type gets
            // what TryGetValue left.
            return ret;
        }
    }

    /// <summary>
    /// Binds the generic DzylResponse to DzylMoney, so data.money can be read from the balance
    /// reply.
    /// </summary>
    public class XbylMoneyResponse : DzylResponse<DzylMoney>
    {
    }
}
