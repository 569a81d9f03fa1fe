/*
 * Supplies the platform-specific pieces an FBAO subclass needs: a constant app key, the string ID
 * that stands for each ConfigurationStatus.LotteryType on this platform, and the answer to
 * IsSupportTenThousand. ID lookup first checks the account configuration's LotteryPlatformMapping,
 * keyed by the enum name, and uses the hard-coded table only when no entry exists. A configured
 * entry therefore overrides or extends any ID without a code change. The ten-thousand check
 * depends only on the shared AppInfo.SscNoTenThousandList.
 */
using System;
using System.Linq;

namespace IntelligentPlanning
{
    /// <summary>
    /// Everything not overridden here comes from FBAO; only the key, the ID table and the
    /// ten-thousand check are customised.
    /// </summary>
    public class SHYL : FBAO
    {
        /// <summary>
        /// Returned as a constant, so unlike the lottery IDs it cannot be replaced through
        /// LotteryPlatformMapping.
        /// </summary>
        protected override string App_Key
        {
            get { return "SHYL_APP_KEY_PLACEHOLDER"; }
        }
        /// <summary>
        /// Resolves an ID in two steps: a configuration lookup by pType.ToString(), then the switch
        /// below. For example, TXFFC with no configured entry yields "190", while a configured
        /// "TXFFC" entry is returned unchanged and the switch is skipped.
        /// </summary>
        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string result = string.Empty;
            // The configured mapping is checked first so it always wins over the built-in table.
            // If the mapping is a standard dictionary, a failed lookup overwrites result with
            // null, replacing the empty-string initialiser.
            if (Class11.scaccountData_0.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out result))
            {
                return result;
            }
            // Fallback table for types absent from the configuration; any enum value not listed
            // here has no default case and leaves result as the failed lookup set it.
            switch (pType)
            {
                case ConfigurationStatus.LotteryType.TXFFC:
                    { result = "190"; break; }
                case ConfigurationStatus.LotteryType.TX5FC:
                    { result = "191"; break; }
                case ConfigurationStatus.LotteryType.TXTFC:
                    { result = "192"; break; }
                case ConfigurationStatus.LotteryType.LFDJSSC:
                    { result = "227"; break; }
                case ConfigurationStatus.LotteryType.MD2FC:
                    { result = "228"; break; }
                case ConfigurationStatus.LotteryType.TWSSC:
                    { result = "235"; break; }
                case ConfigurationStatus.LotteryType.QQFFC:
                    { result = "218"; break; }
                case ConfigurationStatus.LotteryType.HN5FC:
                    { result = "271"; break; }
                case ConfigurationStatus.LotteryType.SUNDGGFFC:
                    { result = "251"; break; }
                case ConfigurationStatus.LotteryType.SUNDSGFFC:
                    { result = "250"; break; }
                case ConfigurationStatus.LotteryType.XYFTPK10:
                    { result = "169"; break; }
                case ConfigurationStatus.LotteryType.SUND5FPK10:
                    { result = "232"; break; }
                case ConfigurationStatus.LotteryType.SUNDCA5:
                    { result = "312"; break; }
                case ConfigurationStatus.LotteryType.SUNDMLT5:
                    { result = "314"; break; }
                case ConfigurationStatus.LotteryType.SUNDUS4:
                    { result = "306"; break; }
                case ConfigurationStatus.LotteryType.SUNDSL5:
                    { result = "307"; break; }
                case ConfigurationStatus.LotteryType.SUNDGR5:
                    { result = "308"; break; }
                case ConfigurationStatus.LotteryType.SUNDMXG:
                    { result = "309"; break; }
                case ConfigurationStatus.LotteryType.SUNDKT4:
                    { result = "310"; break; }
                case ConfigurationStatus.LotteryType.BALFC:
                    { result = "343"; break; }
                case ConfigurationStatus.LotteryType.HBLFC:
                    { result = "345"; break; }
                case ConfigurationStatus.LotteryType.BA5FC:
                    { result = "344"; break; }
                case ConfigurationStatus.LotteryType.HB5FC:
                    { result = "346"; break; }
                case ConfigurationStatus.LotteryType.BAETHLFC:
                    { result = "347"; break; }
                case ConfigurationStatus.LotteryType.BABTCLFC:
                    { result = "349"; break; }
                case ConfigurationStatus.LotteryType.BAETH5FC:
                    { result = "348"; break; }
                case ConfigurationStatus.LotteryType.BABTC5FC:
                    { result = "350"; break; }
                // IDs do not follow enum order (VR1FC is 288 but VR5FC is 287), so each pair must
                // be entered explicitly rather than computed.
                case ConfigurationStatus.LotteryType.VR1FC:
                    { result = "288"; break; }
                case ConfigurationStatus.LotteryType.VR5FC:
                    { result = "287"; break; }
                case ConfigurationStatus.LotteryType.VR1F3D:
                    { result = "289"; break; }
                case ConfigurationStatus.LotteryType.VR5F3D:
                    { result = "293"; break; }
                case ConfigurationStatus.LotteryType.VR1F11X5:
                    { result = "291"; break; }
                case ConfigurationStatus.LotteryType.VR5F11X5:
                    { result = "295"; break; }
                case ConfigurationStatus.LotteryType.VR1FPK10:
                    { result = "292"; break; }
                case ConfigurationStatus.LotteryType.VR5FPK10:
                    { result = "296"; break; }
                // These entries carry much smaller IDs than the rest; each is matched by its own
                // case like all the others.
                case ConfigurationStatus.LotteryType.SHYLFFC:
                    { result = "20"; break; }
                case ConfigurationStatus.LotteryType.SHYL3FC:
                    { result = "22"; break; }
                case ConfigurationStatus.LotteryType.SHYL3FPK10:
                    { result = "149"; break; }
                case ConfigurationStatus.LotteryType.SHYLFF11X5:
                    { result = "25"; break; }
                case ConfigurationStatus.LotteryType.SHYL5F11X5:
                    { result = "28"; break; }
            }
            // Returns whatever the switch assigned, or the value left by the failed lookup for
            // unlisted types.
            return result;
        }
        /// <summary>
        /// The result depends only on the lottery type; playName is not consulted, so every play of
        /// a given type gets the same answer.
        /// </summary>
        public override bool IsSupportTenThousand(ConfigurationStatus.LotteryType type, string playName)
        {
            // Matches by enum name, so the list must hold strings spelled exactly like the
            // LotteryType members; a type missing from the list is treated as supported.
            return !AppInfo.SscNoTenThousandList.Contains(type.ToString());
        }
    }
}
