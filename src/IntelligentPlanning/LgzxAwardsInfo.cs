/*
 * Plain data holders with no logic: LgzxAwardsInfo lists Category records, each with its own
 * CategoryGame list, while AwardsDetail separately groups Detail entries; every value, including
 * prize limits, is held as a string.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IntelligentPlanning
{
    public class LgzxAwardsInfo
    {
        public List<Category> Categories { get; set; }
    }

    public class Category
    {
        public string LongHuHeMaxPrizeDanTiao { get; set; }

        public string MaxPrizePerDanTiao { get; set; }

        public string MaxPrizePerIssue { get; set; }

        public string MaxPrizePerBet { get; set; }

        public string ID { get; set; }

        public string ReturnPoint { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Null unless assigned, since nothing here creates the list.
        /// </summary>
        public List<CategoryGame> Games { get; set; }
    }

    public class CategoryGame
    {
        public string ID { get; set; }

        public string Name { get; set; }
    }

    public class AwardsDetail
    {
        public string Code { get; set; }

        public string ReturnPoint { get; set; }

        public string Name { get; set; }

        public List<Detail> Awards { get; set; }
    }

    public class Detail
    {
        /// <summary>
        /// Stored as text, so callers must parse it before doing arithmetic.
        /// </summary>
        public string Prize { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }
    }
}
