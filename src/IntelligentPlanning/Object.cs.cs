using System.Collections.Generic;

namespace IntelligentPlanning
{
    public class AllAward
    {
        /// <summary>
        /// Holds a single AwardData; like every property in this file it is null until something
        /// assigns it.
        /// </summary>
        public AwardData AwardData { get; set; }
    }

    public class AwardData
    {
        public List<AwardDetail> lotteryAwardDetail { get; set; }
    }

    public class AwardDetail
    {
        public int CategoryFloorOdds { get; set; }   //玩法最低中奖赔率
        public string CategoryName { get; set; }     //玩法名称
        public int CategoryID { get; set; }          //玩法id
        public decimal PrizeDiscount { get; set; }   //玩法退水
        public decimal ReturnPoint { get; set; }     //玩法退水比

        /// <summary>
        /// Two-level lookup: a prize is reached as BetTypes[betKey].Awards[awardKey].Prize, with
        /// both dictionaries keyed by string.
        /// </summary>
        public Dictionary<string,BetType> BetTypes { get; set; }
    }
    public class BetType
    {
        public string Name { get; set; }                            //玩法名称
        public Dictionary<string,NewGdAward> Awards { get; set; }   //玩法类型赔率
    }
    public class NewGdAward
    {
        public decimal Prize { get; set; }          //赔率
        public string Name { get; set; }            //赔率名称
    }
    public class GdylOpenCode
    {
        /// <summary>
        /// Each past draw keeps its end time, winning number and serial number as raw strings, with
        /// no parsing here.
        /// </summary>
        public List<GdylOldIssue> OldIssues { get; set; }   
        public OddsRestrict OddsRestrict{ get; set; } 
    }

    public class OddsRestrict
    {
        public string SerialNumber { get; set; }
    }

    public class GdylOldIssue
    {
        public string EndTime { get; set; }
        public string GameWinningNumber { get; set; }
        public string GameSerialNumber { get; set; }
    }

    public class CgLoginResponse
    {
        /// <summary>
        /// The state flag sits beside gameCode and url as three independent values.
        /// </summary>
        public bool state { get; set; }
        public string gameCode { get; set; }
        public string url { get; set; }
    }

    /// <summary>
    /// Declares no members, so it has exactly the state and behaviour inherited from FDYL.
    /// </summary>
    public class HRYL2 : FDYL
    {
        
    }
}
