/*
 * Bonus menu reply: a prize mode ID, with play menu groups nested beneath it.
 */
using System.Collections.Generic;

namespace IntelligentPlanning
{
    public class TmylBonusInfo
    {
        public List<TmylPlayMenuGroups> playMenuGroups { get; set; }

        public string prizeModeId { get; set; }
    }
}
