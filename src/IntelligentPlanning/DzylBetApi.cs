using System.Collections.Generic;

namespace IntelligentPlanning
{
    /// <summary>
    /// 登录输入参数
    /// </summary>
    public class LoginInput
    {
        /// <summary>
        /// These property names are lowercase because, with no naming settings or JsonProperty
        /// attributes, Newtonsoft writes each name exactly as declared. Renaming any property here
        /// changes the field name sent on the wire.
        /// </summary>
        public string password { get; set; }
        /// <summary>
        /// The initializer makes source 1 whenever a caller never sets it, and ToJson still emits
        /// it because default values are not skipped.
        /// </summary>
        public int source { get; set; } = 1;
        public string username { get; set; }
        /// <summary>
        /// If valid is left unset it serializes as "valid":null rather than being omitted.
        /// </summary>
        public string valid { get; set; }
    }

    /// <summary>
    /// 爪子系统响应参数
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class DzylResponse<T>
    {
        /// <summary>
        /// 状态码
        /// </summary>
        public int code { get; set; }
        /// <summary>
        /// 消息
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public T data { get; set; }
    }

    /// <summary>
    /// 登录响应
    /// </summary>
    public class LoginResponse : DzylResponse<string>
    {
    }

    /// <summary>
    /// 爪子计算开奖时间响应
    /// </summary>
    public class DzylOpenTime
    {
        /// <summary>
        /// 当前期号
        /// </summary>
        public string bet_no { get; set; }
        /// <summary>
        /// 下一期时间
        /// </summary>
        public string next_time { get; set; }
        /// <summary>
        /// 从当前期向后的递增期号
        /// </summary>
        public IEnumerable<string> after_bet_no { get; set; }
        /// <summary>
        /// after_bet_no需要的递增期数
        /// </summary>
        public int nums { get; set; }
        /// <summary>
        /// 系统抽水
        /// </summary>
        public string ratio { get; set; }
    }

    /// <summary>
    /// 开奖时间响应
    /// </summary>
    public class DzylOpenTimeResponse : DzylResponse<DzylOpenTime>
    {
    }

    /// <summary>
    /// 爪子开奖记录
    /// </summary>
    public class DzylOpenCode
    {
        /// <summary>
        /// 开奖区块
        /// </summary>
        public string block { get; set; }
        /// <summary>
        /// 区块链接
        /// </summary>
        public string hash { get; set; }
        /// <summary>
        /// 开奖期号
        /// </summary>
        public string bet_no { get; set; }
        /// <summary>
        /// 开奖结果
        /// </summary>
        public string bet_open_number { get; set; }
        /// <summary>
        /// 倒计时
        /// </summary>
        public string open_time { get; set; }
        /// <summary>
        /// 开奖开始时间
        /// </summary>
        public string begin_money { get; set; }
        /// <summary>
        /// 该期三方系统开奖结束时间
        /// </summary>
        public string end_money { get; set; }
        /// <summary>
        /// 该期开奖创建时间
        /// </summary>
        public string create_time { get; set; }
        /// <summary>
        /// 系统抽水
        /// </summary>
        public string ratio { get; set; }
    }

    /// <summary>
    /// 开奖记录响应
    /// </summary>
    public class DzylOpenCodeResponse : DzylResponse<List<DzylOpenCode>>
    {
    }

    /// <summary>
    /// 星空余额
    /// </summary>
    public class DzylMoney
    {
        /// <summary>
        /// 对应的TokenId,0-星空,1-USDT
        /// </summary>
        public int token_id { get; set; } = 0;
        /// <summary>
        /// USDT余额
        /// </summary>
        public double usdt { get; set; } = 0;
        /// <summary>
        /// 余额 USDT
        /// </summary>
        public double money { get; set; }
    }

    /// <summary>
    /// 查询余额响应
    /// </summary>
    public class DzylMoneyResponse : DzylResponse<List<DzylMoney>>
    {
    }

    /// <summary>
    /// APP基础配置
    /// </summary>
    public class DzylAppBase
    {
        /// <summary>
        /// 代币信息和单位
        /// </summary>
        public Dictionary<string, string> tokens { get; set; }
        /// <summary>
        /// 游戏规则
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> game_special_rules { get; set; }
        /// <summary>
        /// 全局平台配置
        /// </summary>
        public DzylAppBaseSystemConfig system_config { get; set; }
    }

    /// <summary>
    /// 全局平台配置子类
    /// </summary>
    public class DzylAppBaseSystemConfig
    {
        /// <summary>
        /// 绑定钱袋子最大金额
        /// </summary>
        public string maxBindWalletMoney { get; set; }
        /// <summary>
        /// USDT汇率
        /// </summary>
        public string usdt2rmb { get; set; }
        /// <summary>
        /// 下注开启(已废弃)
        /// </summary>
        public string betStatus { get; set; }
        /// <summary>
        /// 充值开启
        /// </summary>
        public string rechargeStatus { get; set; }
        /// <summary>
        /// 单日最大提现次数
        /// </summary>
        public string maxWithdrawNum { get; set; }
        /// <summary>
        /// 维护开启
        /// </summary>
        public string maintenance { get; set; }
        /// <summary>
        /// 最小下注额
        /// </summary>
        public string minBetMoney { get; set; }
        /// <summary>
        /// 最小充值额
        /// </summary>
        public string minChargeMoney { get; set; }
        /// <summary>
        /// 全局平台赔率(已废弃)
        /// </summary>
        public string systemRatio { get; set; }
    }

    /// <summary>
    /// APP基础配置响应
    /// </summary>
    public class DzylAppBaseResponse : DzylResponse<DzylAppBase>
    {
    }

    /// <summary>
    /// 爪子投注类别
    /// </summary>
    public class DzylPrize
    {
        /// <summary>
        /// 投注类别
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 玩法分组
        /// </summary>
        public IEnumerable<DzylPrizeGroups> groups { get; set; }
    }

    /// <summary>
    /// 玩法组别
    /// </summary>
    public class DzylPrizeGroups
    {
        /// <summary>
        /// 分组ID
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 冷热模式
        /// </summary>
        public bool is_smp { get; set; }
        /// <summary>
        /// 分组名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 该组玩法的队伍列表
        /// </summary>
        public IEnumerable<DzylPrizeTeam> teams { get; set; }
    }

    /// <summary>
    /// 玩法所属队伍
    /// </summary>
    public class DzylPrizeTeam
    {
        /// <summary>
        /// 所属队伍
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 队伍名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 队伍下的所有玩法
        /// </summary>
        public IEnumerable<DzylPrizeRule> rules { get; set; }
    }

    /// <summary>
    /// 玩法
    /// </summary>
    public class DzylPrizeRule
    {
        /// <summary>
        /// 玩法ID
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 玩法名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 玩法全名
        /// </summary>
        public string full_name { get; set; }
        /// <summary>
        /// 请求函数名称
        /// </summary>
        public string function_name { get; set; }
        /// <summary>
        /// 组ID
        /// </summary>
        public int group_id { get; set; }
        /// <summary>
        /// 所属队伍ID
        /// </summary>
        public int team_id { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string rules_title { get; set; }
        /// <summary>
        /// 玩法格式化实例
        /// </summary>
        public string show_format { get; set; }
        /// <summary>
        /// 限制输入的数字范围
        /// </summary>
        public string numbers { get; set; }
        /// <summary>
        /// 玩法键
        /// </summary>
        public string show_key { get; set; }
        /// <summary>
        /// 规则
        /// </summary>
        public string rules_desc { get; set; }
        /// <summary>
        /// 规则举例
        /// </summary>
        public string rules_example { get; set; }
        /// <summary>
        /// 总注数
        /// </summary>
        public int zhushu_all { get; set; }
        /// <summary>
        /// 可能不准确的注数
        /// </summary>
        public string zhushu_maybe { get; set; }
        /// <summary>
        /// 平台投注抽水
        /// </summary>
        public string discount { get; set; }
        /// <summary>
        /// 赔率单独计算
        /// </summary>
        public int is_smp { get; set; }
        /// <summary>
        /// 冷热玩法单独计算
        /// </summary>
        public int is_special { get; set; }
        /// <summary>
        /// 赔率
        /// </summary>
        public string peilv { get; set; }
    }

    /// <summary>
    /// 玩法响应
    /// </summary>
    public class DzylPrizeResponse : DzylResponse<Dictionary<string, DzylPrize>>
    {
    }

    /// <summary>
    /// 用户详情
    /// </summary>
    public class DzylUser
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string username { get; set; }
        /// <summary>
        /// 昵称
        /// </summary>
        public string nickname { get; set; }
        /// <summary>
        /// 上级ID
        /// </summary>
        public int pid { get; set; }
        /// <summary>
        /// 用户所在层级
        /// </summary>
        public int level { get; set; }
        /// <summary>
        /// 字组关系
        /// </summary>
        public string uid_path { get; set; }
        /// <summary>
        /// 公屏问候语
        /// </summary>
        public string greeting { get; set; }
        /// <summary>
        /// 已阅读公告
        /// </summary>
        public int readed { get; set; }
        /// <summary>
        /// 当前游戏代号
        /// </summary>
        public string index_game { get; set; }
        /// <summary>
        /// 下级人数
        /// </summary>
        public int son_num { get; set; }
        /// <summary>
        /// USDT赔率
        /// </summary>
        public decimal ratio_usdt { get; set; }
        /// <summary>
        /// 下级赔率范围
        /// </summary>
        public decimal min_ratio_usdt { get; set; }
        /// <summary>
        /// 隐藏USDT赔率
        /// </summary>
        public int hide_ratio_usdt { get; set; }
        /// <summary>
        /// 星空赔率
        /// </summary>
        public decimal ratio_pop { get; set; }
        /// <summary>
        /// 下级星空赔率范围
        /// </summary>
        public decimal min_ratio_pop { get; set; }
        /// <summary>
        /// TC赔率
        /// </summary>
        public decimal ratio_tc { get; set; }
        /// <summary>
        /// 0-冷热玩法不同赔率,1-开奖玩法冷热不同赔率
        /// </summary>
        public int mode { get; set; }
        /// <summary>
        /// 0-不允许给下级充值,1-允许
        /// </summary>
        public int is_chlid_charge { get; set; }
        /// <summary>
        /// 是否绑定问题
        /// </summary>
        public bool is_bind_question { get; set; }
        /// <summary>
        /// 是否绑定谷歌验证器
        /// </summary>
        public bool is_bind_google { get; set; }
        /// <summary>
        /// 1-代理 0-不是代理
        /// </summary>
        public int is_agent { get; set; }
        /// <summary>
        /// 是否允许下注
        /// </summary>
        public int is_bet { get; set; }
        /// <summary>
        /// 是否允许提现
        /// </summary>
        public int is_withdraw { get; set; }
        /// <summary>
        /// 最后登录时间
        /// </summary>
        public string lastlogin_time { get; set; }
    }

    /// <summary>
    /// 用户详情响应
    /// </summary>
    public class DzylUserResponse : DzylResponse<DzylUser>
    {
    }

    /// <summary>
    /// 下注输入参数
    /// </summary>
    public class DzylAddBet
    {
        /// <summary>
        /// 投注期号
        /// </summary>
        public string bet_no { get; set; }
        /// <summary>
        /// 下注参数数组
        /// </summary>
        public List<DzylBetNumber> bet_numbers { get; set; }
        /// <summary>
        /// 游戏ID
        /// </summary>
        public int game_id { get; set; }
        /// <summary>
        /// 来源 1-公众号 2-APP
        /// </summary>
        public int source { get; set; }
        /// <summary>
        /// 代币
        /// </summary>
        public int token_id { get; set; }
    }

    /// <summary>
    /// One entry of DzylAddBet.bet_numbers. It carries its own bet_no alongside the outer
    /// DzylAddBet.bet_no, and nothing here ties the two together, so callers must fill both.
    /// money_unit and money are decimal, so amounts are not subject to binary floating-point
    /// rounding before serialization. That differs from the double fields on DzylMoney.
    /// </summary>
    public class DzylBetNumber
    {
        /// <summary>
        /// 玩法ID
        /// </summary>
        public int rule_id { get; set; }
        /// <summary>
        /// 投注期号
        /// </summary>
        public string bet_no { get; set; }
        /// <summary>
        /// 投注匹配后的数字
        /// </summary>
        public string bet_number { get; set; }
        /// <summary>
        /// 每注金额
        /// </summary>
        public decimal money_unit { get; set; }
        /// <summary>
        /// 本次下注注数
        /// </summary>
        public int zhushu { get; set; }
        /// <summary>
        /// 倍率
        /// </summary>
        public int multiple { get; set; }
        /// <summary>
        /// 总倍率
        /// </summary>
        public decimal money { get; set; }
        /// <summary>
        /// 单独下注
        /// </summary>
        public bool solo { get; set; }
    }

    /// <summary>
    /// 投注响应
    /// </summary>
    public class DzylAddBetResponse : DzylResponse<string>
    {
    }

    /// <summary>
    /// Token价格比例
    /// </summary>
    public class DzylTokenPrice : DzylResponse<Dictionary<string, decimal>>
    {

    }

    /// <summary>
    /// ToJson extends every object, so it applies to the request types here and to anything else in
    /// scope of this namespace.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Serializes with Newtonsoft's default settings, or with JsonConvert.DefaultSettings if
        /// that has been set anywhere in the process. Formatting.None puts the whole payload on one
        /// line. Nulls and default values are written out, not dropped. For example, new LoginInput
        /// { username = "a" }.ToJson() yields
        /// {"password":null,"source":1,"username":"a","valid":null}. Because this is an extension
        /// method, calling it on a null reference does not throw; it returns the text "null".
        /// </summary>
        public static string ToJson(this object obj) => Newtonsoft.Json.JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.None);
    }
}
