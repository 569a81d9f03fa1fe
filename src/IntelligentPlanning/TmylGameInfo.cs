/*
 * Reply to the rebate settings request that GetSite deserializes; value holds the settings
 * entries.
 */
using System.Collections.Generic;

namespace IntelligentPlanning
{
    public class TmylGameInfo
    {
        public bool success { get; set; }

        public List<TmylGameInfoValue> value { get; set; }
    }
}
