/*
 * Adapts the FBAO base to one platform by giving it a fixed app key and turning a lottery type
 * into this platform's bet lottery ID. The lookup first checks the LotteryPlatformMapping held in
 * Class11.scaccountData_0's configuration, keyed by the enum member name. Only when that has no
 * entry does it fall back to a built-in switch of string IDs. A configured entry therefore always
 * takes precedence over the built-in table. A type found in neither place returns what the failed
 * lookup left in ret.
 */
using Newtonsoft.Json;

namespace IntelligentPlanning
{
    public class WTYL : FBAO
    {
        /// <summary>
        /// Supplies this platform's value for the App_Key property that FBAO declares as
        /// overridable.
        /// </summary>
        protected override string App_Key
        {
            get { return "YOUR_WTYL_APP_KEY"; }
        }

        /// <summary>
        /// The result is a string ID, not a number, so callers get the text exactly as stored in
        /// the mapping or the switch.
        /// </summary>
        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string ret;
            // The key is pType.ToString(), the enum member name. For example, a mapping entry
            // "TXFFC" → "500" returns "500", and the switch below is never reached.
            if (Class11.scaccountData_0.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out ret))
            {
                return ret;
            }
            else
            {
                // Fallback table, used only after the mapping lookup misses. Each case assigns
                // exactly one string and breaks, with no fall-through. To change an ID for a
                // single installation, a mapping entry is enough, because it is checked first.
                // Editing a case here changes the default for every configuration that lacks that
                // entry.
                switch (pType)
                {
                    // Worked example: TXFFC with no mapping entry skips the if branch, lands here,
                    // sets ret to "190", breaks, and returns "190".
                    case ConfigurationStatus.LotteryType.TXFFC:
                        ret = "190";
                        break;
                    case ConfigurationStatus.LotteryType.TX5FC:
                        ret = "191";
                        break;
                    case ConfigurationStatus.LotteryType.TXTFC:
                        ret = "192";
                        break;
                    case ConfigurationStatus.LotteryType.LFDJSSC:
                        ret = "227";
                        break;
                    case ConfigurationStatus.LotteryType.MD2FC:
                        ret = "228";
                        break;
                    case ConfigurationStatus.LotteryType.TWSSC:
                        ret = "235";
                        break;
                    case ConfigurationStatus.LotteryType.QQFFC:
                        ret = "218";
                        break;
                    case ConfigurationStatus.LotteryType.HN5FC:
                        ret = "271";
                        break;
                    case ConfigurationStatus.LotteryType.SUNDGGFFC:
                        ret = "251";
                        break;
                    case ConfigurationStatus.LotteryType.SUNDSGFFC:
                        ret = "250";
                        break;
                    case ConfigurationStatus.LotteryType.XYFTPK10:
                        ret = "169";
                        break;
                    case ConfigurationStatus.LotteryType.SUND5FPK10:
                        ret = "232";
                        break;
                    case ConfigurationStatus.LotteryType.SUNDCA5:
                        ret = "312";
                        break;
                    case ConfigurationStatus.LotteryType.SUNDMLT5:
                        ret = "314";
                        break;
                    case ConfigurationStatus.LotteryType.SUNDUS4:
                        ret = "306";
                        break;
                    case ConfigurationStatus.LotteryType.SUNDSL5:
                        ret = "307";
                        break;
                    case ConfigurationStatus.LotteryType.SUNDGR5:
                        ret = "308";
                        break;
                    case ConfigurationStatus.LotteryType.SUNDMXG:
                        ret = "309";
                        break;
                    case ConfigurationStatus.LotteryType.SUNDKT4:
                        ret = "310";
                        break;
                    // The assigned strings do not follow case order (BALFC gets "343" but HBLFC
                    // gets "345"), so each case must be read on its own rather than inferred from
                    // its neighbours.
                    case ConfigurationStatus.LotteryType.BALFC:
                        ret = "343";
                        break;
                    case ConfigurationStatus.LotteryType.HBLFC:
                        ret = "345";
                        break;
                    case ConfigurationStatus.LotteryType.BA5FC:
                        ret = "344";
                        break;
                    case ConfigurationStatus.LotteryType.HB5FC:
                        ret = "346";
                        break;
                    case ConfigurationStatus.LotteryType.BAETHLFC:
                        ret = "347";
                        break;
                    case ConfigurationStatus.LotteryType.BABTCLFC:
                        ret = "349";
                        break;
                    case ConfigurationStatus.LotteryType.BAETH5FC:
                        ret = "348";
                        break;
                    case ConfigurationStatus.LotteryType.BABTC5FC:
                        ret = "350";
                        break;
                    case ConfigurationStatus.LotteryType.VR1FC:
                        ret = "288";
                        break;
                    case ConfigurationStatus.LotteryType.VR5FC:
                        ret = "287";
                        break;
                    case ConfigurationStatus.LotteryType.VR1F3D:
                        ret = "289";
                        break;
                    case ConfigurationStatus.LotteryType.VR5F3D:
                        ret = "293";
                        break;
                    case ConfigurationStatus.LotteryType.VR1F11X5:
                        ret = "291";
                        break;
                    case ConfigurationStatus.LotteryType.VR5F11X5:
                        ret = "295";
                        break;
                    case ConfigurationStatus.LotteryType.VR1FPK10:
                        ret = "292";
                        break;
                    case ConfigurationStatus.LotteryType.VR5FPK10:
                        ret = "296";
                        break;
                    // Some IDs in this group are two digits ("20", "22", "25", "28") while others
                    // are three. They are compared and sent as text, so no padding is added.
                    case ConfigurationStatus.LotteryType.SHYLFFC:
                        ret = "20";
                        break;
                    case ConfigurationStatus.LotteryType.SHYL3FC:
                        ret = "22";
                        break;
                    case ConfigurationStatus.LotteryType.SHYL3FPK10:
                        ret = "149";
                        break;
                    case ConfigurationStatus.LotteryType.SHYLFF11X5:
                        ret = "25";
                        break;
                    case ConfigurationStatus.LotteryType.SHYL5F11X5:
                        ret = "28";
                        break;
                }
                // A type matched by no case keeps ret from the missed TryGetValue and is returned
                // unchanged.
                return ret;
            }
        }

    }
}
