/*
 * Resolves play-method IDs and prizes for this platform. It fetches a lottery's category and game
 * tree once per betting lottery ID, caches it, and matches a play name against category name plus
 * game name. A prize costs a second per-game request; its values are joined with colons and cached
 * in PrizeStorage per account, lottery type and play name. Any failure falls back to the inherited
 * GDYL pricing.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace IntelligentPlanning
{
    /// <summary>
    /// 登录、开奖、投注与 GDYL 同一接口；玩法与赔率来自 LgzxAwardsInfo / AwardsDetail。
    /// </summary>
    public class LGZX : GDYL
    {
        /// <summary>
        /// Keyed by the ID from GetBetsLotteryID. An entry is stored only after a fetch whose
        /// Categories is non-null, so a failed fetch is retried on the next call. DefaultOption
        /// clears PrizeStorage but never this cache.
        /// </summary>
        private Dictionary<string, LgzxAwardsInfo> AwardsInfoDic = new Dictionary<string, LgzxAwardsInfo>();

        /// <summary>
        /// A play matches only when playName equals category.Name + game.Name exactly; for example,
        /// category "五星" and game "直选复式" match "五星直选复式". The first match in category order wins.
        /// Request and JSON exceptions are not caught here; both callers catch them.
        /// </summary>
        private CategoryGame FindGame(ConfigurationStatus.LotteryType pType, string playName, out Category pCategory)
        {
            pCategory = null;
            string id = GetBetsLotteryID(pType);
            if (!AwardsInfoDic.TryGetValue(id, out LgzxAwardsInfo info))
            {
                string html = "";
                HttpHelper.GetResponse1(ref html, string.Format("{0}/Lottery/GetAwardsInfo?lotteryGameId={1}", GetLine(), id), "GET", "", GetLotteryLine(pType), 10000, "UTF-8", true, "", false);
                info = JsonConvert.DeserializeObject<LgzxAwardsInfo>(html);
                // A null answer or a missing Categories list returns no game and leaves pCategory
                // null, without caching.
                if (info?.Categories == null)
                {
                    return null;
                }
                AwardsInfoDic[id] = info;
            }
            foreach (Category category in info.Categories)
            {
                // A category whose Games is null is skipped by the null-conditional operator.
                CategoryGame game = category.Games?.FirstOrDefault(t => category.Name + t.Name == playName);
                if (game != null)
                {
                    pCategory = category;
                    return game;
                }
            }
            return null;
        }

        public override string GetPlayMethodID(ConfigurationStatus.LotteryType pType, string playName)
        {
            try
            {
                // No match and any exception both give an empty ID.
                return FindGame(pType, playName, out Category category)?.ID ?? "";
            }
            catch
            {
                return "";
            }
        }

        public override string GetPrize(ConfigurationStatus.LotteryType pType, string playName)
        {
            // The account's PTID is part of the key, so another account never reuses these prizes;
            // for example, a key reads "<PTID>_<lottery type>_<play name>".
            string key = string.Format("{0}_{1}_{2}", Class11.scaccountData_0.PTID, pType, playName);
            if (PrizeStorage.TryGetValue(key, out string value))
            {
                return value;
            }
            try
            {
                CategoryGame game = FindGame(pType, playName, out Category category);
                if (game != null)
                {
                    string html = "";
                    HttpHelper.GetResponse1(ref html, string.Format("{0}/Lottery/GetAwardsDetail?gameId={1}", GetLine(), game.ID), "GET", "", GetLotteryLine(pType), 10000, "UTF-8", true, "", false);
                    AwardsDetail detail = JsonConvert.DeserializeObject<AwardsDetail>(html);
                    // Rebate is set as a side effect only on a cache miss, so a cached hit leaves
                    // Rebate as it was.
                    Rebate = category.ReturnPoint;
                    // Prizes 1960 and 980, for example, become "1960:980". The string is cached
                    // before it is returned.
                    value = string.Join(":", detail.Awards.Select(t => t.Prize).ToArray());
                    PrizeStorage[key] = value;
                    return value;
                }
            }
            catch
            {
            }
            // Reached when no game matches or when any request or parse step throws.
            return base.GetPrize(pType, playName);
        }
    }
}
