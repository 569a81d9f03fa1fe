using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;

namespace IntelligentPlanning
{
    /// <summary>
    /// The program's build settings: the platform brand it is built for and the addresses of its
    /// own server, read from App.config (appSettings), so that a run is pointed at a machine by
    /// setting, never by a literal.
    /// </summary>
    public static class AppInfo
    {
        public static string Biaoshi = Setting("Biaoshi", "FBAO");

        public static string AppVer = Setting("AppVer", "1.0.0");

        public static string SettingUrl = Setting("SettingUrl", "");

        public static string OpenCodeUrl = Setting("OpenCodeUrl", SettingUrl.TrimEnd('/'));

        public static string PtKey = Setting("PtKey", "");

        public static string FirstPriorityLineKeyword = Setting("FirstPriorityLineKeyword", "");

        public static int BetInterval = int.Parse(Setting("BetInterval", "1000"));

        public static int OpenCodeInterval = int.Parse(Setting("OpenCodeInterval", "5000"));

        public static int UserStateInterval = int.Parse(Setting("UserStateInterval", "30000"));

        public static List<string> SscNoTenThousandList = Setting("SscNoTenThousandList", "").Split(',').Where(t => t != "").ToList();

        public static List<string> LoginStamp = new List<string>();

        public static Dictionary<string, ConfigurationStatus.QSGain> QSGainDict = new Dictionary<string, ConfigurationStatus.QSGain>();

        public static FrmQSGain QSGainForm;

        // DZYL and ZTYL keep balances in several currencies; XBYL (a DZYL) keeps one wallet.
        public static bool IsSelectBalanceType => Class11.ptbase_0 is DZYL && Class11.ptbase_0 != Class11.xbyl;

        private static string Setting(string key, string defaultValue) => ConfigurationManager.AppSettings[key] ?? defaultValue;

        /// <summary>
        /// Plays of the group whose prize has more than one level, so their prize text holds one
        /// value per level ("a:b").
        /// </summary>
        public static List<string> GetMixPrizeMethodList(ConfigurationStatus.LotteryGroup group)
        {
            switch (group)
            {
                case ConfigurationStatus.LotteryGroup.GPSSC:
                case ConfigurationStatus.LotteryGroup.GP3D:
                    return new List<string> { "混合组选", "组选和值" };
                case ConfigurationStatus.LotteryGroup.GPPK10:
                    return new List<string> { "冠亚和" };
                default:
                    return new List<string>();
            }
        }

        public static Color GetGainColor() => Color.Red;

        public static Color GetNormalColor() => Color.Black;

        public static Color GetFontControlColor() => Color.FromArgb(0, 102, 204);

        public static Color GetFontForeColor() => Color.Gray;
    }
}
