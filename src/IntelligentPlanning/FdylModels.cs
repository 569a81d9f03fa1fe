/*
 * Data-only classes shaped for JSON payloads, with lower-case property names that Newtonsoft.Json,
 * imported here, binds by default to the JSON fields of the same name. None of them holds logic.
 * Renaming a property or changing its type therefore changes which field is read, or what format a
 * value must have to parse.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace IntelligentPlanning
{
    public class LoginError
    {
        public string type { get; set; }

        public string message { get; set; }

        public string code { get; set; }
    }

    public class OpenCodeData
    {
        public string lotteryId { get; set; }

        public string issue { get; set; }

        public string index { get; set; }

        public string opencode { get; set; }

        /// <summary>
        /// DateTime properties need values the deserializer can parse as dates, or deserialization
        /// fails. The string properties accept any text.
        /// </summary>
        public DateTime closedAt { get; set; }

        public DateTime openedAt { get; set; }

        public DateTime startedAt { get; set; }

        public int status { get; set; }

        /// <summary>
        /// Nested object with the same timing and issue fields, but without lotteryId, opencode and
        /// status.
        /// </summary>
        public OpenCodeNext next { get; set; }
    }

    public class OpenCodeNext
    {
        public string issue { get; set; }

        public string index { get; set; }

        public DateTime closedAt { get; set; }

        public DateTime openedAt { get; set; }

        public DateTime startedAt { get; set; }
    }
    public class FdylWallet
    {
        public string userId { get; set; }

        public string username { get; set; }

        public string name { get; set; }

        public string type { get; set; }

        public string code { get; set; }

        /// <summary>
        /// Balance is the only floating-point value among these models; amounts elsewhere, such as
        /// bonus and rebate, are strings.
        /// </summary>
        public double balance { get; set; }

        public string isUsed { get; set; }
    }
    public class FdylBetResult
    {
        public FdylPrint print { get; set; }

        public List<FdylBetResultDetail> results { get; set; }

        public string type { get; set; }

        public string message { get; set; }

        public string code { get; set; }
    }

    public class FdylPrint
    {
        public string id { get; set; }

        public string userId { get; set; }

        public string type { get; set; }

        public string createdAt { get; set; }
    }

    public class FdylBetResultDetail
    {
        public string id { get; set; }

        /// <summary>
        /// Kept as strings, so any arithmetic needs parsing by the caller.
        /// </summary>
        public string bonus { get; set; }

        public string rebate { get; set; }
    }

    public class FdylLoginResult
    {
        public List<Commission> commissions { get; set; }
    }

    public class Commission
    {
        public string key { get; set; }

        public string value { get; set; }
    }

    public class FdylBonus
    {
        public FdylBonusDetail bonus { get; set; }
    }

    public class FdylBonusDetail
    {
        public int max { get; set; }

        public int min { get; set; }
    }


    /// <summary>
    /// Single-flag wrapper; a missing field leaves it false.
    /// </summary>
    public class FdylLoginStatus { public bool isEnableLoginGoogleTOTPValidation { get; set; } }



    public class FdylOdds
    {
        public string id { get; set; }
        /// <summary>
        /// Keyed by string; each entry keeps its numbers as strings, so callers must parse them
        /// before computing.
        /// </summary>
        public Dictionary<string, Awards> awards { get; set; } 
   }

    public class Awards
    {
        public string numerator { get; set; }
        public string deltaBonus { get; set; }
        public string denominator { get; set; }
     }

    public class PlatformResponse
    {
        public PlatformBonuse bonus { get; set; }
        public string name { get; set; }
        public string code { get; set; }
    }



    public class PlatformBonuse
    {
        /// <summary>
        /// Declared as IEnumerable&lt;int&gt;; Newtonsoft fills it with a concrete list when the
        /// JSON holds an array, and leaves it null when the field is absent.
        /// </summary>
        public IEnumerable<int> list { get; set; }
        public int max { get; set; }
        public int min { get; set; }
    }
    public class FdUser
    {
        public string ip { get; set; }
        public List<FdCommission> commissions { get; set; }
    }
    public class FdCommission
    {
        public string key { get; set; }
        public string value { get; set; }
        public string updatedAt { get; set; }
    }
    public class FdCgLoginResponse
    {
        public string url { get; set; }
    }
}
