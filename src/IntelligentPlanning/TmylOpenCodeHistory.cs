/*
 * Draw history page; its content list holds TmylOpenCode records.
 */
using System.Collections.Generic;

namespace IntelligentPlanning
{
    public class TmylOpenCodeHistory
    {
        public List<TmylOpenCode> content { get; set; }
    }
}
