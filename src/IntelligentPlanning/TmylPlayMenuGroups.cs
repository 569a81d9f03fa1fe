/*
 * Top level of the play menu tree: a play code and ID above a list of TmylPlaySubGroups.
 */
using System.Collections.Generic;

namespace IntelligentPlanning
{
    public class TmylPlayMenuGroups
    {
        public string playCode { get; set; }

        public string playId { get; set; }

        public List<TmylPlaySubGroups> playSubGroups { get; set; }
    }
}
