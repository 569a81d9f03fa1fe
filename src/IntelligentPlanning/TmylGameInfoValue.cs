/*
 * One rebate settings entry. GetSite matches type against a group name such as SSC_1 and reads
 * rebateValue into Bonus and Prize.
 */
namespace IntelligentPlanning
{
    public class TmylGameInfoValue
    {
        public string minRebate { get; set; }

        public string productType { get; set; }

        public string rebateSettId { get; set; }

        public string rebateSubordinateLimit { get; set; }

        public string rebateValue { get; set; }

        public string type { get; set; }
    }
}
