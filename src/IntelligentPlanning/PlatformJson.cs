/*
 * Json.NET maps these classes to and from the platforms' request and response bodies, so property
 * names and nesting must match the wire format. They cover GraphQL request wrappers, captcha,
 * bonus data, CG entrance, token, lottery list and odds, the 鼎点 game-info and bet payloads, and a
 * generic log entry in WebLog.
 */
using System.Collections.Generic;

// 各平台接口的请求/返回 JSON 结构（字段名即接口字段名）
namespace IntelligentPlanning
{
    // GraphQL 请求: {operationName, variables, query}
    public class oneParam<T1, T2, T3>
    {
        public T1 operationName { get; set; }
        public T2 variables { get; set; }
        public T3 query { get; set; }
        public oneParam(T1 pOperationName, T2 pVariables, T3 pQuery)
        {
            operationName = pOperationName;
            variables = pVariables;
            query = pQuery;
        }
    }

    /// <summary>
    /// The same GraphQL wrapper without operationName, for calls that omit it.
    /// </summary>
    public class oneParam<T1, T2>
    {
        public T1 variables { get; set; }
        public T2 query { get; set; }
        public oneParam(T1 pVariables, T2 pQuery)
        {
            variables = pVariables;
            query = pQuery;
        }
    }

    /// <summary>
    /// Carries both game identifiers under their wire names game_id and game_type_id.
    /// </summary>
    public class twoParam<T1, T2>
    {
        public T1 game_id { get; set; }
        public T2 game_type_id { get; set; }
        public twoParam(T1 pGameID, T2 pGameTypeID)
        {
            game_id = pGameID;
            game_type_id = pGameTypeID;
        }
    }

    /// <summary>
    /// Has no members, so Json.NET writes it as an empty object {}.
    /// </summary>
    public class params_ { }

    public class GraphQLError { public string message { get; set; } }

    /// <summary>
    /// Holds only the GraphQL errors array; the data part of the answer is not mapped.
    /// </summary>
    public class KrBetResult { public List<GraphQLError> errors { get; set; } }

    public class Captcha { public CaptchaBody data { get; set; } }
    public class CaptchaBody { public CaptchaInfo CaptchaData { get; set; } }
    public class CaptchaInfo
    {
        public string captcha_id { get; set; }
        public string captcha_base64_string { get; set; }
        /// <summary>
        /// Sent along with the captcha ID and its base64 image string.
        /// </summary>
        public bool need_verify { get; set; }
    }

    public class LotteryInfo { public LotteryInfoData data { get; set; } }
    public class LotteryInfoData { public LotteryInfoUser User { get; set; } }
    public class LotteryInfoUser { public LotteryGameBonus lottery_game_bonus_v2 { get; set; } }
    public class LotteryGameBonus
    {
        public double user_percent { get; set; }
        public double user_max_bonus { get; set; }
        public double user_min_bonus { get; set; }
        /// <summary>
        /// Per-play bonus entries, each with a name and its minimum, maximum and original bonus.
        /// </summary>
        public List<LotteryBonus> lottery_bonus_list { get; set; }
    }
    public class LotteryBonus
    {
        public string name { get; set; }
        public double min_bonus { get; set; }
        public double max_bonus { get; set; }
        public double original_bonus { get; set; }
    }

    // 取CG游戏入口
    public class CgEntranceReq
    {
        /// <summary>
        /// The defaults fill in the operation and query, so a caller only sets variables.url_key.
        /// The query text keeps literal newlines and asks for __typename.
        /// </summary>
        public string operationName { get; set; } = "getThirdpartEntrance";
        public CgEntranceVariables variables { get; set; } = new CgEntranceVariables();
        public string query { get; set; } = "query getThirdpartEntrance($url_key: String!) {\n  User {\n    thirdpart_entrance(url_key: $url_key)\n    __typename\n  }\n}\n";
    }
    public class CgEntranceVariables { public string url_key { get; set; } }
    public class CgEntranceRes { public CgEntranceData data { get; set; } }
    public class CgEntranceData { public CgEntranceUser User { get; set; } }
    public class CgEntranceUser { public string thirdpart_entrance { get; set; } }

    public class CgTokenResData { public CgLogin login { get; set; } }
    public class CgLogin { public string token { get; set; } }

    public class CgLottery { public CgLotteryData data { get; set; } }
    public class CgLotteryData { public List<CgLotteryItem> lotteries { get; set; } }
    public class CgLotteryItem
    {
        public string id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Tables of one lottery, each tied back by lottery_id and stamped with updated_at as text.
        /// </summary>
        public List<CgLotteryTableInfo> tables { get; set; }
    }
    public class CgLotteryTableInfo
    {
        public string lottery_id { get; set; }
        public string table_id { get; set; }
        public string updated_at { get; set; }
    }

    public class CgPrize { public CgPrizeData data { get; set; } }
    public class CgPrizeData { public CgPrizeDetail lottery_detail { get; set; } }
    public class CgPrizeDetail { public List<CgPrizeGamePlayOdds> lottery_game_play_odds { get; set; } }
    public class CgPrizeGamePlayOdds
    {
        public string name { get; set; }
        /// <summary>
        /// Decimal keeps the odds exact as parsed, with no binary rounding.
        /// </summary>
        public decimal odds { get; set; }
    }

    public class CgBetResult { public List<GraphQLError> errors { get; set; } }

    // 鼎点系: 游戏信息与赔率
    public class GameInfo
    {
        public double FloorOdds { get; set; }
        /// <summary>
        /// Maps string keys to bet-type info, and each Info maps string keys to its awards.
        /// </summary>
        public Dictionary<string, Info> BetTypeInfos { get; set; }
    }
    public class Info
    {
        /// <summary>
        /// Carried together with the awards dictionary keyed by string.
        /// </summary>
        public bool State { get; set; }
        public Dictionary<string, Award> Awards { get; set; }
    }
    public class Award
    {
        public string Name { get; set; }
        public double Prize { get; set; }
        public double PrizeDiscount { get; set; }
    }

    public class DdCgLoginRequest
    {
        public string gameCode { get; set; }
        public string gameType { get; set; }
    }
    public class DdCgLoginResponse
    {
        public bool Success { get; set; }
        public string LoginUrl { get; set; }
    }

    public class DdBetBetsKey
    {
        public string methodId { get; set; }
        public string codes { get; set; }
        public bool isAdditional { get; set; }
        public string rxwzString { get; set; }
        public double initBalance { get; set; }
        public int model { get; set; }
        public int pointLevel { get; set; }
        /// <summary>
        /// Plain constructor for building a bet item before serialisation; every field is written
        /// under its camelCase wire name.
        /// </summary>
        public DdBetBetsKey(string pMethodId, string pCodes, bool pIsAdditional, string pRxwz, double pInitBalance, int pModel, int pPointLevel)
        {
            methodId = pMethodId;
            codes = pCodes;
            isAdditional = pIsAdditional;
            rxwzString = pRxwz;
            initBalance = pInitBalance;
            model = pModel;
            pointLevel = pPointLevel;
        }
    }
    public class DdBetsRoot
    {
        public string lotteryId { get; set; }
        public string issueOrTermId { get; set; }
        public bool sourceType { get; set; }
        public string key { get; set; }
        public string verify { get; set; }
        public string scheduleId { get; set; }
        /// <summary>
        /// Typed as object, so Json.NET writes each bet by its runtime type, such as DdBetBetsKey.
        /// </summary>
        public List<object> bets { get; set; }
        public DdBetsRoot(string pLotteryId, string pIssue, bool pSourceType, string pKey, string pVerify, string pScheduleId, List<object> pBets)
        {
            lotteryId = pLotteryId;
            issueOrTermId = pIssue;
            sourceType = pSourceType;
            key = pKey;
            verify = pVerify;
            scheduleId = pScheduleId;
            bets = pBets;
        }
    }
}

namespace WebLog
{
    /// <summary>
    /// Four-field log entry whose field types are chosen by the caller.
    /// </summary>
    public class av<T1, T2, T3, T4>
    {
        public T1 project { get; set; }
        public T2 level { get; set; }
        public T3 tag { get; set; }
        public T4 message { get; set; }
        public av(T1 pProject, T2 pLevel, T3 pTag, T4 pMessage)
        {
            project = pProject;
            level = pLevel;
            tag = pTag;
            message = pMessage;
        }
    }
}
