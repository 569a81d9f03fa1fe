/*
 * One play menu entry: its code and ID, its stake and bet-count limits as text, and bonus details
 * for each play under it.
 */
using System.Collections.Generic;

namespace IntelligentPlanning
{
    public class TmylBonusInfoMenu
    {
        public string maxBetStakes { get; set; }

        public string playCode { get; set; }

        public string playId { get; set; }

        public List<TmylPlayMenuInfos> playMenuInfos { get; set; }

        public string totalBetNum { get; set; }
    }
}
