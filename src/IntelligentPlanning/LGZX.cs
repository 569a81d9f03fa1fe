namespace IntelligentPlanning
{
    /// <summary>
    /// 与 GDYL 同一接口（开奖 OldIssues/GameSerialNumber/GameWinningNumber、VR 登录、赔率表），不另加成员。
    /// </summary>
    public class LGZX : GDYL
    {
    }
}
