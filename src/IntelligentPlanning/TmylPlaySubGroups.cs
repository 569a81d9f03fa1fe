/*
 * Middle level of the play menu tree: a code and ID with their TmylBonusInfoMenu entries.
 */
using System.Collections.Generic;

namespace IntelligentPlanning
{
    public class TmylPlaySubGroups
    {
        public string playCode { get; set; }

        public string playId { get; set; }

        public List<TmylBonusInfoMenu> playMenus { get; set; }
    }
}
