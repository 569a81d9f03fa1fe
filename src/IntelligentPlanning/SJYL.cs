/*
 * Supplies a second FBAO subclass with its own constant app key and a lottery-ID table for
 * ConfigurationStatus.LotteryType values. As in SHYL, an entry in the account configuration's
 * LotteryPlatformMapping, keyed by enum name, takes precedence over the hard-coded switch. The
 * fallback table here has the same entries and IDs as SHYL's, so a change meant for both platforms
 * must be made in both files. IsSupportTenThousand is not overridden, so that decision stays with
 * FBAO.
 */
namespace IntelligentPlanning
{
    /// <summary>
    /// Overrides only the key and the ID lookup; all other behaviour is inherited unchanged from
    /// FBAO.
    /// </summary>
    public class SJYL : FBAO
    {
        /// <summary>
        /// A fixed value that configuration cannot replace, unlike the lottery IDs below.
        /// </summary>
        protected override string App_Key
        {
            get { return "SJYL_APP_KEY_PLACEHOLDER"; }
        }
        /// <summary>
        /// Tries the configured mapping first, then the switch. For example, SHYL3FPK10 with no
        /// configured entry yields "149", and any configured value for "SHYL3FPK10" replaces it.
        /// </summary>
        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string result = string.Empty;
            // The configuration is consulted before the table, so a mapping entry overrides a
            // built-in ID. For a standard dictionary, a miss sets result to null rather than
            // keeping the empty string.
            if (Class11.scaccountData_0.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out result))
            {
                return result;
            }
            // Covers only the listed types; the switch has no default, so other types keep the
            // value left by the lookup.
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
                // These IDs are smaller than the rest, but each is still matched by its own case.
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
            // Returns the table value, the configured value, or, for unlisted types, whatever the
            // failed lookup left in result.
            return result;
        }
    }
}
