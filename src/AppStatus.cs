using System.Collections.Generic;

namespace IntelligentPlanning
{
    /// <summary>
    /// What the running program knows beyond its settings: the execution history shown in the
    /// main window, the balance currency of the platforms that have several, and lines added by hand.
    /// </summary>
    public static class AppStatus
    {
        public const string ProcessLogText = "运行日志";

        public static List<Models.ExecutionHistory> ErrorMessage = new List<Models.ExecutionHistory>();

        public static string WarnMessage;

        public static string Rnd;

        public static string BalanceType = "";

        public static Dictionary<string, string> BalanceTypeDic = new Dictionary<string, string>();

        public static string SettleCurrencyType = "15";

        public static Dictionary<string, decimal> CurrencyExchangeRate = new Dictionary<string, decimal>();

        public static Dictionary<string, decimal> dzRatios = new Dictionary<string, decimal>();

        public static Dictionary<string, Dictionary<string, string>> SpecialRules = new Dictionary<string, Dictionary<string, string>>();

        public static List<string> NewLines = new List<string>();

        public static void AddErrorMessage(Models.ExecutionHistory history)
        {
            lock (ErrorMessage)
            {
                ErrorMessage.Add(history);
            }
        }
    }
}
