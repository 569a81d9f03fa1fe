/*
 * Bonus details for one play: its ID and name with bonus, maximum and standard values, all kept as
 * strings.
 */
namespace IntelligentPlanning
{
    public class TmylPlayMenuInfos
    {
        public string bonus { get; set; }

        public string maxBonus { get; set; }

        public string playInfoId { get; set; }

        public string playInfoName { get; set; }

        public string standardBonus { get; set; }
    }
}
