using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using IntelligentPlanning;
using WebLog;
using System.IO;
using Models;
using Newtonsoft.Json;

internal class Class14
{
	public class Class15
	{
		public int int_0 = 0;

		public int int_1 = 0;

		public string string_0 = "";

		public string string_1 = "";

		public string string_2 = "";

		public string WknOhpmdDys = "";
	}

	public int DownLoadCount { get; set; } = 1;
	public int DownLoadTotal { get; set; } = 2000;

	public IntelligentPlanning.ConfigurationStatus.LotteryType lotteryType_0;

	public PTBase ptbase_0;

	public Class15 class15_0 = null;

	public bool bool_0 = false;

	public int int_0 = -1;

	public int int_1 = 0;

	public int int_2 = 0;

	public List<string> list_0 = new List<string>();
	public List<string> list_1 = new List<string>();

	public string string_0 = "";

	private Class24 controller;

	public Class14(Class24 class24_1, IntelligentPlanning.ConfigurationStatus.LotteryType lotteryType_1, PTBase ptbase_1, int int_3, int int_4)
	{
		this.controller = class24_1;
		this.lotteryType_0 = lotteryType_1;
		this.int_1 = int_3;
		this.int_2 = int_4;
		this.ptbase_0 = ptbase_1;
		this.class15_0 = new Class15();
		this.method_0();
	}

	public static string smethod_0()
	{
		return Class11.scaccountData_0.Configuration.OpenDataUrl;
	}

	public static string smethod_1()
	{
		return Class14.smethod_0() + "TUHAOPLUS.ashx";
	}

	public void method_0()
	{
		this.class15_0.string_0 = Class1.smethod_59();
		this.class15_0.WknOhpmdDys = Class1.smethod_300(this.lotteryType_0);
		this.class15_0.string_1 = this.class15_0.string_0 + this.class15_0.WknOhpmdDys + ".txt";
		this.class15_0.string_2 = Class1.smethod_299(this.lotteryType_0);
		if (!Directory.Exists(this.class15_0.string_0))
		{
			Directory.CreateDirectory(this.class15_0.string_0);
		}
		if (Class11.appType_0 == IntelligentPlanning.ConfigurationStatus.AppType.OpenData)
		{
			this.int_0 = Class22.smethod_10(this.class15_0.WknOhpmdDys);
			if (this.int_0 == -1)
			{
				if (File.Exists(this.class15_0.string_1))
				{
					this.list_0 = Class1.smethod_41(this.class15_0.string_1);
					this.list_0.Sort();
					Class22.smethod_7(this.list_0, this.class15_0.WknOhpmdDys);
					this.int_0 = this.list_0.Count;
				}
				else
				{
					File.Create(this.class15_0.string_1);
				}
			}
			else
			{
				this.list_0 = Class22.smethod_9(this.class15_0.WknOhpmdDys, 10);
			}
		}
		else if (File.Exists(this.class15_0.string_1))
		{
			this.list_0 = Class1.smethod_41(this.class15_0.string_1);
		}
	}

	public bool method_1()
	{
		if (this.method_2())
		{
			Class0.form_0.Invoke(Class11.refreshListDelegate_0, new object[]
			{
				this.list_0,
				this.lotteryType_0,
				this.int_0
			});
			return true;
		}
		return false;
	}

	public bool method_2()
	{
		try
		{
			this.list_1.Clear();
            bool isSucces = method_3();
            if (isSucces)
			{
                list_0.Sort();
				this.list_0.Reverse();
				bool flag = this.list_0.Count > this.int_2;
				if (flag)
				{
					for (int i = this.list_0.Count - 1; i >= this.int_2; i--)
					{
						this.list_0.RemoveAt(i);
					}
				}
				this.UpdateLastIssue();
				bool flag2 = Class11.appType_0 == IntelligentPlanning.ConfigurationStatus.AppType.OpenData;
				if (flag2)
				{
					bool flag3 = this.list_1.Count > 0;
					if (flag3)
					{
						this.list_1.Sort();
						Class22.smethod_7(this.list_1, this.class15_0.WknOhpmdDys);
						this.list_0 = Class22.smethod_9(this.class15_0.WknOhpmdDys, 10);
					}
				}
				else
				{
					Class1.smethod_47(this.class15_0.string_1, this.list_0);
				}
				return true;
			}
		}
		catch
		{
		}
		return false;
	}

	public bool method_3()
	{
        if (Class11.list_11.Count > 0)
        {
            this.list_0 = Class1.smethod_70(Class11.list_11);
			Class11.list_11.Clear();
			Class11.bool_17 = true;
			return true;
		}

        if (ptbase_0.PTLoginStatus)
		{
			int gameid = Convert.ToInt32(this.ptbase_0.GetBetsLotteryID(this.lotteryType_0));
			if ((ptbase_0 == Class11.mtyl || ptbase_0 == Class11.jdyl || ptbase_0 == Class11.gdyl_0 || ptbase_0 == Class11.lgzx_0 || ptbase_0 == Class11.jyyl || ptbase_0 == Class11.ddyl_0 || ptbase_0 == Class11.xhui || ptbase_0 == Class11.qiyi_0 || ptbase_0 == Class11.lszx || ptbase_0 == Class11.olyl || ptbase_0 == Class11.fdyl || ptbase_0 == Class11.hryl || ptbase_0 == Class11.hryl2 || ptbase_0 == Class11.fbao_0 || ptbase_0 == Class11.shyl || ptbase_0 == Class11.xoyl || ptbase_0 == Class11.wtyl || ptbase_0 == Class11.ysyl || ptbase_0 == Class11.sjyl || ptbase_0 == Class11.ndyl) && Class11.configurationStatus_0.Lottery.Name.Contains("涨跌"))
			{
				if (CgCrawl())
				{
					return true;
				}
			}
			if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown && (ptbase_0 == Class11.ztyl || ptbase_0 == Class11.xbyl))
			{
				if (ZtCgCrawl())
				{
					return true;
				}
			}
			else if (ptbase_0 == Class11.gdyl_0 || ptbase_0 == Class11.yxyl)
			{
				if (ptbase_0.CheckLotteryIsVR(lotteryType_0))
				{
					if (gdyl_vr_opencode(gameid))
					{
						return true;
					}
				}
				else
				{
					if (gdyl_opencode(gameid))
					{
						return true;
					}
				}
			}
			else if (ptbase_0 == Class11.sund_0)
			{
				if (sund_opencode(gameid))
				{
					return true;
				}
			}
			else if (ptbase_0 == Class11.fdyl || ptbase_0 == Class11.hryl || ptbase_0 == Class11.hryl2 || ptbase_0 == Class11.xoyl)
			{
				if (fdyl_opencode(gameid))
				{
					return true;
				}
			}
			else if (ptbase_0 == Class11.fbao_0 || ptbase_0 == Class11.shyl || ptbase_0 == Class11.wtyl || ptbase_0 == Class11.sjyl || ptbase_0 == Class11.mtyl || ptbase_0 == Class11.ysyl || ptbase_0 == Class11.jdyl || ptbase_0 == Class11.jyyl || ptbase_0 == Class11.ndyl)
			{
				if (Class11.bool_15)
				{
                    while (GetOpenData(smethod_0(), Class14.smethod_1()))
                    {
						System.Threading.Thread.Sleep(1000);
					}

					Class11.bool_15 = false; 
					Class11.bool_16 = true;
					DownLoadCount = 1;
					DownLoadTotal = 2000;
					return true;
				}

				if (fbao_opencode(gameid))
				{
						return true;
				}
			}
			else if (ptbase_0 == Class11.qiyi_0 || ptbase_0 == Class11.ddyl_0 || ptbase_0 == Class11.xhui || ptbase_0 == Class11.lszx || ptbase_0 == Class11.olyl)
			{
				if (xhui_opencode(gameid))
				{
					return true;
				}
			}
			else if (ptbase_0 == Class11.lgzx_0)
			{
				if (ptbase_0.CheckLotteryIsVR(lotteryType_0))
				{
					if (lgzx_vr_opencode(gameid))
					{
						return true;
					}
				}
				else
				{
					if (lgzx_opencode(gameid))
					{
						return true;
					}
				}
			}
			else if (ptbase_0 == Class11.tmyl || ptbase_0 == Class11.llyl)
			{
				return this.tmyl_opencode(gameid);
			}
			else if (ptbase_0 == Class11.dzyl || ptbase_0 == Class11.ztyl || ptbase_0 == Class11.xbyl)
			{
				return dzyl_opencode(gameid);
			}
		}
		else
		{
			if (Class11.appType_0 == ConfigurationStatus.AppType.OpenData)
			{
				return false;
			}

			return true;
		}
		return false;
	}

	public string method_439()
	{
		return this.list_0.Count > 0 ? this.list_0[0].Split(new char[]
		{
			'\t'
		})[0] : "";
	}

	public void method_448()
	{
		this.bool_0 = false;
		this.string_0 = "";
	}

    private bool fdyl_opencode(int int_3)
	{
		bool result = false;
		this.class15_0.int_0 = 0;
		this.class15_0.int_1 = 0;
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		string str = string.Empty;
		string gameIssuePlanListApi;
        string IndexRefererUrl;
        string userInfoApi;
        string lotteryGameIssueApi;
		try
		{
			IndexRefererUrl = ptbase_0.GetIndexLine();
			userInfoApi = ptbase_0.GetLine() + "/api/v1/users/id=me";
			IntelligentPlanning.HttpHelper.GetResponse1(ref str, userInfoApi, "GET", "", IndexRefererUrl, 10000, "UTF-8", true, "", false);

			gameIssuePlanListApi = ptbase_0.GetIndexCode(lotteryType_0);
			lotteryGameIssueApi = ptbase_0.GetLine() + "/api/v1/lotteries/ids=" + ptbase_0.GetBetsLotteryID(lotteryType_0) + "/drawings";
			IntelligentPlanning.HttpHelper.GetResponse1(ref str, lotteryGameIssueApi, "GET", "", IndexRefererUrl, 10000, "UTF-8", true, "", false);
			var convbuild = Newtonsoft.Json.JsonConvert.DeserializeObject<List<IntelligentPlanning.OpenCodeData>>(str);
			var convconvbuild = convbuild.FirstOrDefault();
			if (!String.IsNullOrEmpty(convconvbuild.opencode))
			{
				ptbase_0.Expect = convbuild.FirstOrDefault().next.issue;
				Class1.NextExpect = ptbase_0.Expect;
			}

            IntelligentPlanning.HttpHelper.GetResponse1(ref str, gameIssuePlanListApi, "GET", "", IndexRefererUrl, 10000, "UTF-8", true, "", false);
			var history = from t in Newtonsoft.Json.JsonConvert.DeserializeObject<List<IntelligentPlanning.OpenCodeData>>(str)
						  orderby t.issue descending
						  select t;
			this.ptbase_0.int_0 = 0;
			Dictionary<string, string> dictionary2 = Class1.smethod_319(this.list_0);
			bool flag4 = true;
			string convbuildstring;
			foreach (var opencode in history)
			{
				if (opencode.opencode == null)
				{
					continue;
				}
				this.class15_0.int_1++;
				string code = opencode.opencode.Replace(",", string.Empty);
                if (class15_0.string_2.Contains("11选5"))
				{
					code = opencode.opencode;
				}
				if (this.class15_0.string_2.Contains("PK10") || this.class15_0.string_2.Contains("飞艇"))
				{
					code = opencode.opencode;
				}
				convbuildstring = opencode.issue + "\t" + code;
				convbuildstring = this.FormatIssue(convbuildstring);
				if (dictionary2.ContainsKey(convbuildstring))
				{
					result = (!this.controller.method_0() || dictionary.Count > 0);
					flag4 = false;
					break;
				}
				if (!dictionary.ContainsKey(opencode.issue))
				{
					dictionary[convbuildstring] = string.Empty;
					this.class15_0.int_0++;
				}
			}
			if (flag4)
			{
				this.CheckResetData(dictionary, ref result);
			}
		}
		catch (WebException ex14)
		{
			if (ex14.Response != null && ((System.Net.HttpWebResponse)ex14.Response).StatusCode == System.Net.HttpStatusCode.Forbidden)
			{
				string msg = "平台开奖返回403，请联系平台客服确认。";
				AppStatus.AddErrorMessage(new ExecutionHistory
				{
					Type = "开奖失败",
                    Message = msg,
					DateTime = DateTime.Now
				});
				AppStatus.WarnMessage = msg;
			}
			else
			{
				string fld1 = string.Format("平台开奖返回{0}，网路环境不佳。", (ex14.Response as HttpWebResponse)?.StatusCode.ToString() ?? ex14.Status.ToString());
				AppStatus.AddErrorMessage(new ExecutionHistory
				{
					Type = "开奖失败",
					Message = fld1,
					DateTime = DateTime.Now
				});
				AppStatus.WarnMessage = fld1;
			}
		}
		catch (Exception)
		{
		}

		this.AddNewData(result, dictionary);
		return result;
	}

    private bool GetOpenData(string referer, string openDataUrl)
    {
        bool result = false;
        try
        {
            string website = Class1.smethod_220("");
            string stringurl = this.class15_0.WknOhpmdDys;
            string str5 = string.Empty;
            string resourceSez = string.Empty;
            if (Class11.scaccountData_0.Configuration.LotteryMapping.TryGetValue(stringurl, out resourceSez))
            {
                str5 = string.Format($"{IntelligentPlanning.AppInfo.OpenCodeUrl}/api/opencode/{resourceSez}/{DownLoadTotal}/{DownLoadCount}");
            }
            string str6 = "";
            int timeout = 10000;
            if (Class11.bool_16)
            {
                timeout = Class11.int_7;
            }
            IntelligentPlanning.HttpHelper.GetResponse(ref str6, str5, "GET", string.Empty, referer, timeout, "UTF-8", true, false, "");

            if (!string.IsNullOrEmpty(resourceSez))
			{
				str6 = Class1.smethod_201(str6, "FASHAO");
			}

			if (str6 == "" || str6 == "-1")
            {
                if (str6 == "-1")
                {
                    Class11.bool_7 = true;
                }
                return false;
            }

            var build4 = JsonConvert.DeserializeObject<Models.OpenCode>(str6);
            DownLoadCount = build4.current + 1;
            DownLoadTotal = build4.total;
            var convbuild4 = from t in build4.Data
                             select String.Format($"{t.issue}{'\t'}{t.code.Replace(",", String.Empty)}");
            foreach (string str12 in convbuild4)
            {
                if (list_0.Contains(str12))
                {
                }
                else
                    list_0.Add(str12);
            }
            if (DownLoadCount == DownLoadTotal)
            {
                return false;
            }
            else
            {
                return result = true;
            }
        }
        catch
        {
        }
        return result;
    }

    private bool lgzx_opencode(int int_3)
	{
		bool result = false;
		this.class15_0.int_0 = 0;
		this.class15_0.int_1 = 0;
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		string str = "";
		try
		{
			string indexURL = this.ptbase_0.GetIndexCode(this.lotteryType_0);
			string lottertLine = this.ptbase_0.GetLotteryLine(this.lotteryType_0, false);
			string indexString = ("lotteryGameId=" + int_3);
			IntelligentPlanning.HttpHelper.GetResponse(ref str, indexURL, "POST", indexString, lottertLine, 10000, "UTF-8", true, false, "");
			string strfirstIssue = Class1.smethod_256(str, "\"OldIssues\":[", "]", 0);
			if ((str == "" || strfirstIssue == "") || this.ptbase_0.CheckBreakConnect(str))
			{
				ptbase_0.AgainLoginMain(lotteryType_0, str, 10, false);
				return false;
			}
			this.ptbase_0.int_0 = 0;
			this.ptbase_0.Expect = Class1.smethod_256(str, "GameSerialNumber\":\"", "\"", 0);
			this.ptbase_0.Expect = Class1.smethod_301(this.ptbase_0.Expect, this.lotteryType_0);
			if (this.ptbase_0.Prize == "")
			{
				string str2 = Class1.smethod_256(str, "\"UserReturnPoint\":", ",", 0);
				this.ptbase_0.Prize = (1800.0 + Convert.ToDouble(str2) * 2.0 * 10.0).ToString();
			}
			Dictionary<string, string> dictionary2 = Class1.smethod_319(this.list_0);
			string[] array = Microsoft.VisualBasic.Strings.Split(strfirstIssue, "},", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			bool nextStep = true;
			for (int num2 = 0; num2 < array.Length - 1; ++num2)
			{
				string str4 = array[num2];
				string str5 = Class1.smethod_256(str4, "GameSerialNumber\":\"", "\"", 0);
				str5 = Class1.smethod_301(str5, this.lotteryType_0);
				string str6 = Class1.smethod_80(Class1.smethod_256(str4, "GameWinningNumber\":\"", "\"", 0));
				str6 = Class1.smethod_306(str6, this.lotteryType_0);
				if (this.class15_0.string_2.Contains("PK10") || this.class15_0.string_2.Contains("飞艇"))
				{
					str6 = Class1.smethod_313(str6);
				}
				else if (this.class15_0.string_2.Contains("11选5"))
				{
					str6 = Class1.smethod_311(str6);
				}

				if (this.IsValidResult(str6))
				{
					string str7 = str5 + "\t" + str6;
					str7 = this.FormatIssue(str7);
					this.class15_0.int_1++;
					if (dictionary2.ContainsKey(str7))
					{
						result = (!this.controller.method_0() || dictionary.Count > 0);
						nextStep = false;
						break;
					}
					if (!dictionary.ContainsKey(str7))
					{
						dictionary[str7] = "";
						this.class15_0.int_0++;
					}
				}
			}
			if (nextStep)
			{
				this.CheckResetData(dictionary, ref result);
			}
		}
		catch (WebException ex14)
		{
			if (ex14.Response != null && ((System.Net.HttpWebResponse)ex14.Response).StatusCode == System.Net.HttpStatusCode.Forbidden)
			{
				string str8 = "平台开奖返回403，请联系平台客服确认。";
				AppStatus.AddErrorMessage(new ExecutionHistory
				{
					Type = "开奖失败",
					Message = str8,
					DateTime = DateTime.Now
				});
				AppStatus.WarnMessage = str8;
			}
			else
			{
				string str9 = string.Format("平台开奖返回{0}，网路环境不佳。", (ex14.Response as HttpWebResponse)?.StatusCode.ToString() ?? ex14.Status.ToString());
				AppStatus.AddErrorMessage(new ExecutionHistory
				{
					Type = "开奖失败",
					Message = str9,
					DateTime = DateTime.Now
				});
				AppStatus.WarnMessage = str9;
			}
		}
		catch
		{
		}
		this.AddNewData(result, dictionary);
		return result;
	}

	private bool gdyl_vr_opencode(int int_3)
	{
		bool result = false;
		this.class15_0.int_0 = 0;
		this.class15_0.int_1 = 0;
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		string str = "";
		try
		{
			bool isSucces = ptbase_0.VRWebLoginMain(lotteryType_0);
			if (!isSucces)
			{
				return false;
			}
			string indexURL = this.ptbase_0.GetIndexCode(this.lotteryType_0);
			string indexLine = this.ptbase_0.GetIndexLine();
			IntelligentPlanning.HttpHelper.GetResponse(ref str, indexURL, "GET", string.Empty, indexLine, 10000, "UTF-8", true, false, "");
			string strfirstIssue = Class1.smethod_256(str, "\"OldIssues\":", "}]", 0);
			int downloadCount = this.GetDownloadCount(3);
			if (str == "" || strfirstIssue == "" || this.ptbase_0.CheckBreakConnect(str))
			{
				if (this.IsOpenDataTarget())
				{
					this.ptbase_0.AgainLoginMain(this.lotteryType_0, str, downloadCount, false);
				}
				return false;
			}
			this.ptbase_0.int_0 = 0;
			this.ptbase_0.Expect = Class1.smethod_256(str, "GameSerialNumber\":\"", "\"", 0);
			this.ptbase_0.Expect = Class1.smethod_301(this.ptbase_0.Expect, this.lotteryType_0);
			this.ptbase_0.Token = Class1.smethod_256(str, "value=\"", "\"", str.IndexOf("__RequestVerificationToken"));
			Dictionary<string, string> dictionary2 = Class1.smethod_319(this.list_0);
			string[] array = Microsoft.VisualBasic.Strings.Split(strfirstIssue, "},", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			bool nextStep = true;
			for (int num2 = 0; num2 < array.Length - 1; ++num2)
			{
				string str4 = array[num2];
				string str5 = Class1.smethod_256(str4, "GameSerialNumber\":\"", "\"", 0);
				str5 = Class1.smethod_301(str5, this.lotteryType_0);
				string str6 = Class1.smethod_80(Class1.smethod_256(str4, "GameWinningNumber\":\"", "\"", 0));
				str6 = Class1.smethod_306(str6, this.lotteryType_0);
				if (this.class15_0.string_2.Contains("PK10") || this.class15_0.string_2.Contains("赛车") || this.class15_0.string_2.Contains("游泳") || this.class15_0.string_2.Contains("快艇"))
				{
					str6 = Class1.smethod_313(str6);
				}
				if (this.IsValidResult(str6))
				{
					string str7 = str5 + "\t" + str6;
					str7 = this.FormatIssue(str7);
					this.class15_0.int_1++;
					if (dictionary2.ContainsKey(str7))
					{
						result = (!this.controller.method_0() || dictionary.Count > 0);
						nextStep = false;
						break;
					}
					if (!dictionary.ContainsKey(str7))
					{
						dictionary[str7] = "";
						this.class15_0.int_0++;
					}
				}
			}
			if (nextStep)
			{
				this.CheckResetData(dictionary, ref result);
			}
		}
		catch
		{
		}
		this.AddNewData(result, dictionary);
		return result;
	}

    private bool lgzx_vr_opencode(int int_3)
	{
		bool result = false;
		this.class15_0.int_0 = 0;
		this.class15_0.int_1 = 0;
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		string str = "";
		try
		{
			bool isSucces = ptbase_0.VRWebLoginMain(lotteryType_0);
			if (!isSucces)
			{
				return false;
			}
			string indexURL = this.ptbase_0.GetIndexCode(this.lotteryType_0);
			string indexLine = this.ptbase_0.GetIndexLine();
			IntelligentPlanning.HttpHelper.GetResponse(ref str, indexURL, "GET", string.Empty, indexLine, 10000, "UTF-8", true, false, "");
			string strfirstIssue = Class1.smethod_256(str, "\"OldIssues\":", "}]", 0);
			int downloadCount = this.GetDownloadCount(3);
			if (str == "" || strfirstIssue == "" || this.ptbase_0.CheckBreakConnect(str))
			{
				if (this.IsOpenDataTarget())
				{
					this.ptbase_0.AgainLoginMain(this.lotteryType_0, str, downloadCount, false);
				}
				return false;
			}
			this.ptbase_0.int_0 = 0;
			this.ptbase_0.Expect = Class1.smethod_256(str, "GameSerialNumber\":\"", "\"", 0);
			this.ptbase_0.Expect = Class1.smethod_301(this.ptbase_0.Expect, this.lotteryType_0);
			this.ptbase_0.Token = Class1.smethod_256(str, "value=\"", "\"", str.IndexOf("__RequestVerificationToken"));
			Dictionary<string, string> dictionary2 = Class1.smethod_319(this.list_0);
			string[] array = Microsoft.VisualBasic.Strings.Split(strfirstIssue, "},", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			bool nextStep = true;
			for (int num2 = 0; num2 < array.Length - 1; ++num2)
			{
				string str4 = array[num2];
				string str5 = Class1.smethod_256(str4, "GameSerialNumber\":\"", "\"", 0);
				str5 = Class1.smethod_301(str5, this.lotteryType_0);
				string str6 = Class1.smethod_80(Class1.smethod_256(str4, "GameWinningNumber\":\"", "\"", 0));
				str6 = Class1.smethod_306(str6, this.lotteryType_0);
				if (this.class15_0.string_2.Contains("PK10") || this.class15_0.string_2.Contains("赛车") || this.class15_0.string_2.Contains("游泳") || this.class15_0.string_2.Contains("快艇"))
				{
					str6 = Class1.smethod_313(str6);
				}
				if (this.IsValidResult(str6))
				{
					string str7 = str5 + "\t" + str6;
					str7 = this.FormatIssue(str7);
					this.class15_0.int_1++;
					if (dictionary2.ContainsKey(str7))
					{
						result = (!this.controller.method_0() || dictionary.Count > 0);
						nextStep = false;
						break;
					}
					if (!dictionary.ContainsKey(str7))
					{
						dictionary[str7] = "";
						this.class15_0.int_0++;
					}
				}
			}
			if (nextStep)
			{
				this.CheckResetData(dictionary, ref result);
			}
		}
		catch
		{
		}
		this.AddNewData(result, dictionary);
		return result;
	}

	private bool gdyl_opencode(int int_3)
	{
		bool result = false;
		this.class15_0.int_0 = 0;
		this.class15_0.int_1 = 0;
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		string str = "";
		try
		{
			string indexURL = this.ptbase_0.GetIndexCode(this.lotteryType_0);
			string lottertLine = this.ptbase_0.GetLotteryLine(this.lotteryType_0, false);
			string indexString = ("lotteryGameId=" + int_3);
			IntelligentPlanning.HttpHelper.GetResponse(ref str, indexURL, "POST", indexString, lottertLine, 10000, "UTF-8", true, false, "");
			string strfirstIssue = Class1.smethod_256(str, "\"OldIssues\":[", "]", 0);
			if (str == "" || strfirstIssue == "" || this.ptbase_0.CheckBreakConnect(str))
			{
				this.ptbase_0.AgainLoginMain(lotteryType_0, str, 10, false);
				return false;
			}
			this.ptbase_0.int_0 = 0;
			GdylOpenCode build2 = Newtonsoft.Json.JsonConvert.DeserializeObject<GdylOpenCode>(str);
			Dictionary<string, string> dictionary2 = Class1.smethod_319(this.list_0);
			string[] array = Microsoft.VisualBasic.Strings.Split(strfirstIssue, "},", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			bool nextStep = true;
			for (int num2 = 0; num2 < array.Length - 1; num2++)
			{
				string str2 = array[num2];
				string str3 = Class1.smethod_256(str2, "GameSerialNumber\":\"", "\"", 0);
				string str4 = Class1.smethod_80(Class1.smethod_256(str2, "GameWinningNumber\":\"", "\"", 0));
				str4 = Class1.smethod_306(str4, this.lotteryType_0);
				if (this.class15_0.string_2.Contains("PK10") || this.class15_0.string_2.Contains("飞艇"))
				{
					str4 = Class1.smethod_313(str4);
				}
				else if (this.class15_0.string_2.Contains("11选5"))
				{
					str4 = Class1.smethod_311(str4);
				}
				if (this.IsValidResult(str4))
				{
					string str5 = str3 + "\t" + str4;
					str5 = this.FormatIssue(str5);
					this.class15_0.int_1++;
					if (dictionary2.ContainsKey(str5))
					{
						result = (!this.controller.method_0() || dictionary.Count > 0);
						nextStep = false;
						break;
					}
					if (!dictionary.ContainsKey(str5))
					{
						dictionary[str5] = "";
						this.class15_0.int_0++;
					}
				}
			}
			if (nextStep)
			{
				this.CheckResetData(dictionary, ref result);
			}

            if (string.IsNullOrEmpty(ptbase_0.Expect) && build2.OddsRestrict != null)
            {
                ptbase_0.Expect = build2.OddsRestrict.SerialNumber;
                Class1.NextExpect = ptbase_0.Expect;
            }
            else
            {
                //由历史如果存在nextExpect表示已经开奖，则更新Expect
                string tempResult = build2.OldIssues.FirstOrDefault(t => t.GameSerialNumber.Equals(ptbase_0.Expect))?.GameWinningNumber;
                var isExsit = build2?.OldIssues?.Exists(t => t.GameSerialNumber.Equals(ptbase_0.Expect));
                if (!string.IsNullOrEmpty(tempResult) || !isExsit.GetValueOrDefault())
                {
                    ptbase_0.Expect = build2?.OddsRestrict?.SerialNumber;
                    Class1.NextExpect = ptbase_0.Expect;
                }
            }
        }
		catch (WebException ex14)
		{
			if( ex14.Response != null && ((System.Net.HttpWebResponse)ex14.Response).StatusCode == System.Net.HttpStatusCode.Forbidden)
			{
				string msg = "平台开奖返回403，请联系平台客服确认。";
				AppStatus.AddErrorMessage(new ExecutionHistory
				{
					Type = "开奖失败",
					Message = msg,
					DateTime = DateTime.Now
				});
				AppStatus.WarnMessage = msg;
			}
			else
			{
				string msg = string.Format("平台开奖返回{0}，网路环境不佳。", (ex14.Response as HttpWebResponse)?.StatusCode.ToString() ?? ex14.Status.ToString());
				AppStatus.AddErrorMessage(new ExecutionHistory
				{
					Type = "开奖失败",
					Message = msg,
					DateTime = DateTime.Now
				});
				AppStatus.WarnMessage = msg;
			}
		}
		catch
		{
		}
		this.AddNewData(result, dictionary);
		return result;
	}

	private bool sund_opencode(int int_3)
	{
		bool result = false;
		this.class15_0.int_0 = 0;
		this.class15_0.int_1 = 0;
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		string str = "";
		try
		{
			string lotteryCycleApi = this.ptbase_0.GetIndexCode(this.lotteryType_0);
			string openCodeHistoryRefererurl = this.ptbase_0.GetIndexLine();
			string postData = $"(\"data\":{int_3})".Replace("(", "{").Replace(")", "}");
			IntelligentPlanning.HttpHelper.GetResponse1(ref str, lotteryCycleApi, "POST", postData, openCodeHistoryRefererurl, 10000, "UTF-8", true, "", false);
			string openCodeHistoryInfo = Class1.smethod_256(str, "\"data\":[{", "}]", 0);
			int newDownloadCount = this.GetDownloadCount(3);
			if (!(!(str == "") && !(openCodeHistoryInfo == "")) || this.ptbase_0.CheckBreakConnect(str))
			{
				if (this.IsOpenDataTarget())
				{
					this.ptbase_0.AgainLoginMain(this.lotteryType_0, str, newDownloadCount, false);
				}
				return false;
			}

			this.ptbase_0.int_0 = 0;
			Dictionary<string, string> dictionary2 = Class1.smethod_319(this.list_0);
			string[] array = Microsoft.VisualBasic.Strings.Split(openCodeHistoryInfo, "},{", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			bool nextStep = true;
			for (int i = 0; i < array.Length; i++)
			{
				string gameIssue = array[i];
				string expect = Class1.smethod_256(gameIssue, "\"n\":\"", "\"", 0);
				expect = this.ptbase_0.GetAppExpect(this.lotteryType_0, expect, false);
				expect = Class1.smethod_301(expect, this.lotteryType_0);
				string code = Class1.smethod_256(gameIssue, "\"o\":\"", "\"", 0);
				if (!this.class15_0.string_2.Contains("11选5"))
				{
					code = Class1.smethod_306(code, this.lotteryType_0);
				}
				if (this.class15_0.string_2.Contains("PK10") || this.class15_0.string_2.Contains("飞艇"))
				{
					code = Class1.smethod_313(code);
				}
				if (this.IsValidResult(code))
				{
					string convbuildstring = expect + "\t" + code;
					convbuildstring = this.FormatIssue(convbuildstring);
					this.class15_0.int_1++;
					if (dictionary2.ContainsKey(convbuildstring))
					{
						result = (!this.controller.method_0() || dictionary.Count > 0);
						nextStep = false;
						break;
					}
					if (!dictionary.ContainsKey(convbuildstring))
					{
						dictionary[convbuildstring] = "";
						this.class15_0.int_0++;
					}
				}
			}

			if (nextStep)
			{
				this.CheckResetData(dictionary, ref result);
			}
		}
		catch (WebException ex14)
		{
			if (ex14.Response != null && ((System.Net.HttpWebResponse)ex14.Response).StatusCode == System.Net.HttpStatusCode.Forbidden)
			{
				string msg = "平台开奖返回403，请联系平台客服确认。";
				AppStatus.AddErrorMessage(new ExecutionHistory
				{
					Type = "开奖失败",
					Message = msg,
					DateTime = DateTime.Now
				});
				AppStatus.WarnMessage = msg;
			}
			else
			{
				string msg = string.Format("平台开奖返回{0}，网路环境不佳。", (ex14.Response as HttpWebResponse)?.StatusCode.ToString() ?? ex14.Status.ToString());
				AppStatus.AddErrorMessage(new ExecutionHistory
				{
					Type = "开奖失败",
					Message = msg,
					DateTime = DateTime.Now
				});
				AppStatus.WarnMessage = msg;
			}
		}
		catch
		{
		}
		this.AddNewData(result, dictionary);
		return result;
	}

    private bool fbao_opencode(int int_3)
	{       
        bool result = false;
        this.class15_0.int_0 = 0;
        this.class15_0.int_1 = 0;
        Dictionary<string, string> dictionary = new Dictionary<string, string>();
        string str = "";
        try
		{
			string indexCodeApi = this.ptbase_0.GetIndexCode(this.lotteryType_0);
			string indexLine = this.ptbase_0.GetIndexLine();
			int readIssueCount = 20;
			string postData = string.Format("(\"operationName\":\"GetLotteryCycle\",\"variables\":(\"game_id\":{0},\"row_count\":{1}),\"query\":\"query GetLotteryCycle[$game_id: Int!, $row_count: Int] (\n  LotteryGame[game_id: $game_id] (\n    game_id\n    game_value\n    lottery_cycle_now (\n      now_cycle_id\n      now_cycle_value\n      now_cycle_count_down\n      last_cycle_value\n      last_cycle_game_result\n      future_cycle_list (\n        cycle_id\n        cycle_value\n        __typename\n      )\n      __typename\n    )\n    lottery_result_history[row_count: $row_count] (\n      cycle_value\n      game_result\n      open_time\n      __typename\n    )\n    __typename\n  )\n)\n\")", this.ptbase_0.GetBetsLotteryID(this.lotteryType_0), readIssueCount);
			postData = this.ptbase_0.ReplacePostdataChar(postData).Replace("[", "(").Replace("]", ")");
			IntelligentPlanning.HttpHelper.GetResponse1(ref str, indexCodeApi, "POST", postData, indexLine, 10000, "UTF-8", true, "", false);
			string resultHistory = Class1.smethod_256(str, "\"lottery_result_history\":[{", "}]", 0);
			if (str == "" || resultHistory == "" || this.ptbase_0.CheckBreakConnect(str) || this.ptbase_0.bool_0)
			{
				this.ptbase_0.AgainLoginMain(this.lotteryType_0, str, 3, false);
				return false;
			}
			this.ptbase_0.int_0 = 0;
			Models.FbaoOpenCode build2 = JsonConvert.DeserializeObject<Models.FbaoOpenCode>(str);
			string currentIssue = build2.data.LotteryGame.lottery_cycle_now.now_cycle_value;

			Dictionary<string, string> dictionary2 = Class1.smethod_319(list_0);
			bool nextStep = true;
			foreach (Models.lottery_result_history opencode in build2.data.LotteryGame.lottery_result_history)
			{
				if (opencode.game_result == null)
				{
					continue;
				}
				this.class15_0.int_1++;
				string issue = opencode.cycle_value;
				string code = string.Join(string.Empty, opencode.game_result.ToArray());
				if (class15_0.string_2.Contains("动物") || class15_0.string_2.Contains("PK10") || class15_0.string_2.Contains("飞艇") || class15_0.string_2.Contains("11选5"))
				{
					code = string.Join(",", opencode.game_result.ToArray());
				}
				else if (this.lotteryType_0 == IntelligentPlanning.ConfigurationStatus.LotteryType.BNBTCUPDOWN)
				{
					decimal price, change;
					decimal.TryParse(opencode.game_result[0], out price);
					decimal.TryParse(opencode.game_result[1], out change);
					decimal rate = change == 0 ? 0 : price / change;
					string changeTerm = "平";
					if (rate > 0)
					{
						changeTerm = "涨";
					}
					else if (rate < 0)
					{
						changeTerm = "跌";
					}
					string addSymbol = "+";
					if (price < 0)
					{
						addSymbol = string.Empty;
					}
					code = string.Format("{0} {1}{2:f2}({3:P2})", changeTerm, addSymbol, price, rate);
				}

				string convbuildstring = issue + "\t" + code;
				convbuildstring = this.FormatIssue(convbuildstring);
				if (dictionary2.ContainsKey(convbuildstring))
				{
					result = (!this.controller.method_0() || dictionary.Count > 0);
					nextStep = false;
					break;
				}
				if (!dictionary.ContainsKey(opencode.cycle_value))
				{
					dictionary[convbuildstring] = string.Empty;
					this.class15_0.int_0++;
				}
			}

			if (nextStep)
			{
				this.CheckResetData(dictionary, ref result);
			}
			this.AddNewData(result, dictionary);

			if (string.IsNullOrEmpty(this.ptbase_0.Expect))
			{
				this.ptbase_0.Expect = build2.data.LotteryGame.lottery_cycle_now.now_cycle_value;
				this.ptbase_0.ExpectID = build2.data.LotteryGame.lottery_cycle_now.now_cycle_id;
				Class1.NextExpect = this.ptbase_0.Expect;
			}
			else
			{
				bool hasLastResult = build2.data?.LotteryGame?.lottery_cycle_now.last_cycle_game_result != null;
				if (hasLastResult)
				{
					this.ptbase_0.Expect = build2.data.LotteryGame.lottery_cycle_now.now_cycle_value;
					this.ptbase_0.ExpectID = build2.data.LotteryGame.lottery_cycle_now.now_cycle_id;
					Class1.NextExpect = this.ptbase_0.Expect;
				}
			}
		}
		catch (WebException ex)
        {
            if (ex.Response != null && ((System.Net.HttpWebResponse)ex.Response).StatusCode == System.Net.HttpStatusCode.Forbidden)
            {
                string msg = "平台开奖返回403，请联系平台客服确认。";
                AppStatus.AddErrorMessage(new ExecutionHistory
                {
                    Type = "开奖失败",
                    Message = msg,
                    DateTime = DateTime.Now
                });
                AppStatus.WarnMessage = msg;
            }
            else
            {
                string msg = string.Format("平台开奖返回{0}，网路环境不佳。", (ex.Response as HttpWebResponse)?.StatusCode.ToString() ?? ex.Status.ToString());
                AppStatus.AddErrorMessage(new ExecutionHistory
                {
                    Type = "开奖失败",
                    Message = msg,
                    DateTime = DateTime.Now
                });
                AppStatus.WarnMessage = msg;
            }
            return false;
        }
        catch
        {
            return false;
        }
        return result;
    }

	private bool CgCrawl()
    {
        bool result = false;
        this.class15_0.int_0 = 0;
        this.class15_0.int_1 = 0;
        Dictionary<string, string> dictionary = new Dictionary<string, string>();
        string str = "";
        try
        {
            string cycleDrawResultHistoryApi = $"{HttpHelper.CgUrl}/graphql";
            string lotteryCycleRefererUrl = HttpHelper.CgUrl;

            var postData = @"{
      ""operationName"":""lotteryDrawResultHistory"",
      ""variables"":{
         ""input"":{
            ""lottery_id"":" + this.ptbase_0.GetBetsLotteryID(this.lotteryType_0) + @"
         }
      },
      ""query"":""query lotteryDrawResultHistory($input: LotteryDetailInput) {\n  lottery_detail(input: $input) {\n    lottery {\n      id\n      code\n      __typename\n    }\n    draw_result_history(input: {limit: 30}) {\n      cycle_id\n      cycle_issue\n      draw_result\n      beforehand_draw {\n        hash\n        complete\n        suffix\n        __typename\n      }\n      __typename\n    }\n    __typename\n  }\n}\n""
   }";

			IntelligentPlanning.HttpHelper.GetResponse1(ref str, cycleDrawResultHistoryApi, "POST", postData, lotteryCycleRefererUrl, 10000, "UTF-8", true, "", false);
			if (str == "" || str.Contains("error") || this.ptbase_0.CheckBreakConnect(str) || this.ptbase_0.bool_0)
			{
				this.ptbase_0.AgainLoginMain(this.lotteryType_0, str, 3, false);
				return false;
			}
			this.ptbase_0.int_0 = 0;
            Models.CgOpenCode build2 = Newtonsoft.Json.JsonConvert.DeserializeObject<Models.CgOpenCode>(str);

            var cycleApi = $"{HttpHelper.CgUrl}/graphql";
            var postDatas = @"{
   ""operationName"":""lottery_cycle_query"",
   ""variables"":{
      ""input"":{
         ""lottery_id"":" + this.ptbase_0.GetBetsLotteryID(this.lotteryType_0) + @"
      }
   },
   ""query"":""query lottery_cycle_query($input: LotteryDetailInput!) {\n  lottery_detail(input: $input) {\n    lottery {\n      id\n      code\n      name\n      base_type\n      enabled\n      __typename\n    }\n    now_cycle {\n      cycle_id\n      cycle_issue\n      countdown\n      is_allowed_bet_time\n      beforehand_draw {\n        hash\n        complete\n        suffix\n        __typename\n      }\n      __typename\n    }\n    last_cycle {\n      cycle_id\n      cycle_issue\n      draw_result\n      beforehand_draw {\n        hash\n        complete\n        suffix\n        __typename\n      }\n      __typename\n    }\n    __typename\n  }\n}\n""
}";

			IntelligentPlanning.HttpHelper.GetResponse1(ref str, cycleApi, "POST", postDatas, lotteryCycleRefererUrl, 10000, "UTF-8", true, "", false);
			Models.CgLotteryCycle build4 = Newtonsoft.Json.JsonConvert.DeserializeObject<Models.CgLotteryCycle>(str);
			Models.CgLotteryCycleNowCycle currentIssue = build4.data.lottery_detail.now_cycle;

			Dictionary<string, string> dictionary2 = Class1.smethod_319(this.list_0);

			bool nextStep = true;
			string convbuildstring;
			foreach (Models.CgOpenCodeDrawResultHistory opencode in build2.data.lottery_detail.draw_result_history)
			{
				this.class15_0.int_1++;
				string issue = opencode.cycle_issue;
				decimal draw_result_1, draw_result_2;
				decimal.TryParse(opencode.draw_result.FirstOrDefault(), out draw_result_1);
				decimal.TryParse((opencode.draw_result).ToList()[1], out draw_result_2);

				string changeTerm = "平";
				if (draw_result_1 > 0)
				{
					changeTerm = "涨";
				}
				else if (draw_result_1 < 0)
				{
					changeTerm = "跌";
				}

				string addSymbol = "";
				if (draw_result_1 > 0)
					addSymbol = "+";
				string winningNo = $"{changeTerm} {addSymbol}{draw_result_1:f2}({draw_result_2:f2})";

				convbuildstring = issue + '\t' + winningNo;
				convbuildstring = this.FormatIssue(convbuildstring);

				if (dictionary2.ContainsKey(convbuildstring))
				{
					result = (!this.controller.method_0() || dictionary.Count > 0);
					nextStep = false;
					break;
				}

				if (!dictionary.ContainsKey(opencode.cycle_issue))
				{
					dictionary[convbuildstring] = string.Empty;
					this.class15_0.int_0++;
				}
			}

			if (nextStep)
			{
				this.CheckResetData(dictionary, ref result);
			}

			this.AddNewData(result, dictionary);
			this.ptbase_0.Expect = currentIssue.cycle_issue;
			this.ptbase_0.ExpectID = currentIssue.cycle_id;
			Class1.NextExpect = this.ptbase_0.Expect;

			var heartBeat = "{\"query\":\"\\nmutation {\\n  heartBeat(input: {}) {\\n    success\\n  }\\n}\\n\",\"variables\":{},\"operationName\":null}";
			str = "";
			IntelligentPlanning.HttpHelper.GetResponse1(ref str, cycleDrawResultHistoryApi, "POST", heartBeat, lotteryCycleRefererUrl, 10000, "UTF-8", true, "", false);
		}
        catch (WebException ex14)
        {
			if (ex14.Response != null && ((System.Net.HttpWebResponse)ex14.Response).StatusCode == System.Net.HttpStatusCode.Forbidden)
			{
				string msg = "平台开奖返回403，请联系平台客服确认。";
				AppStatus.AddErrorMessage(new ExecutionHistory
				{
					Type = "开奖失败",
					Message = msg,
					DateTime = DateTime.Now
				});
				AppStatus.WarnMessage = msg;
			}
			else
			{
				string msg = string.Format("平台开奖返回{0}，网路环境不佳。", (ex14.Response as HttpWebResponse)?.StatusCode.ToString() ?? ex14.Status.ToString());
				AppStatus.AddErrorMessage(new ExecutionHistory
				{
					Type = "开奖失败",
					Message = msg,
					DateTime = DateTime.Now
				});
				AppStatus.WarnMessage = msg;
			}
			return false;
        }
        catch (Exception)
        {
            return false;
        }
        return result;
    }

    private bool ZtCgCrawl()
	{
		bool result = false;
		this.class15_0.int_0 = 0;
		this.class15_0.int_1 = 0;
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		string str = "";
		try
		{
			string lotteryCycleApi = this.ptbase_0.GetIndexCode(this.lotteryType_0);
			string lotteryId = this.ptbase_0.GetBetsLotteryID(this.lotteryType_0);
			var test = new Dictionary<string, int>()
			{
				{ "game_id",int.Parse(lotteryId) },
				{ "nums",60 }
			};
			System.Net.HttpStatusCode statuscode = IntelligentPlanning.HttpHelper.GetResponse(ref str, lotteryCycleApi, "POST", test.ToJson(), this.ptbase_0.GetLine(), 10000, "UTF-8", true, false, "");
			if (statuscode == HttpStatusCode.ExpectationFailed)
			{
				this.ptbase_0.AgainLoginMain(this.lotteryType_0, str, 10, false);
				return false;
			}

			this.ptbase_0.int_0 = 0;

			var build2 = JsonConvert.DeserializeObject<DzylOpenCodeResponse>(str);
			if (build2.code == 401)
			{
				this.ptbase_0.AgainLoginMain(this.lotteryType_0, str, 10, false);
				return false;
			}

			Dictionary<string, string> dictionary2 = Class1.smethod_319(this.list_0);
			bool flag3 = true;
			string convbuildstring;
			string prizeKey = string.Format("{0}_{1}", Class11.scaccountData_0.PTID, this.lotteryType_0);
			foreach (var opencode in build2.data.OrderByDescending(t => t.bet_no))
			{
				this.class15_0.int_1++;
				string betssue = opencode.bet_no;
				decimal number1, number2;
				decimal.TryParse(opencode.begin_money, out number1);
				decimal.TryParse(opencode.end_money, out number2);
				if (number1 == 0 && number2 == 0)
				{
					if (string.IsNullOrEmpty(Class1.NextExpect) || (!string.IsNullOrEmpty(Class1.NextExpect) && !Class1.NextExpect.Equals(opencode.bet_no)))
					{
						this.ptbase_0.Expect = opencode.bet_no;
						Class1.NextExpect = this.ptbase_0.Expect;
						try
						{
							var openTimeData = new Dictionary<string, int>()
							{
								{ "id", int.Parse(lotteryId) }
							};
							string line = this.ptbase_0.GetLine();
							IntelligentPlanning.HttpHelper.GetResponse(ref str, line + "/game/open_time", "POST", openTimeData.ToJson(), this.ptbase_0.GetLine(), 10000, "UTF-8", true, false, "");
							DzylOpenTimeResponse openTime = JsonConvert.DeserializeObject<DzylOpenTimeResponse>(str);
							string prize;
							if (this.ptbase_0.PrizeStorage.TryGetValue(prizeKey, out prize))
							{
								this.ptbase_0.PrizeStorage[prizeKey] = openTime.data.ratio + ":" + openTime.data.ratio;
							}
							else
							{
								this.ptbase_0.PrizeStorage.Add(prizeKey, openTime.data.ratio + ":" + openTime.data.ratio);
							}
							string tokensPriceUrl = this.ptbase_0.GetLine() + "/app/tokens_price";
							IntelligentPlanning.HttpHelper.GetResponse1(ref str, tokensPriceUrl, "POST", "", tokensPriceUrl, 10000, "UTF-8", true, "", false);
							var tokensPrice = JsonConvert.DeserializeObject<DzylResponse<Dictionary<string, decimal>>>(str);
							if (tokensPrice.code == 200)
							{
								AppStatus.CurrencyExchangeRate = tokensPrice.data;
							}
							else
							{
								WebLogAgent.Warn("更新賠率失敗 " + str);
							}
							DzylAppBaseResponse appBase = Class11.ptbase_0.GetBalanceTypeDic();
							if (appBase != null)
							{
								Models.DzSystemRatio systemRatio = JsonConvert.DeserializeObject<Models.DzSystemRatio>(appBase.data.system_config.systemRatio);
								AppStatus.dzRatios = systemRatio.ratios;
								AppStatus.SpecialRules = appBase.data.game_special_rules;
							}
						}
						catch (Exception ex)
						{
							WebLogAgent.Warn("更新賠率失敗 " + str + ", " + ex.StackTrace);
						}
					}
					continue;
				}
				if (number1 == 0 || number2 == 0)
				{
					continue;
				}

				string arg = "平";
				string joinSymbol = "";
				if (number2 > number1)
				{
					arg = "涨";
					joinSymbol = "+";
				}
				else if (number1 > number2)
				{
					arg = "跌";
					joinSymbol = "-";
				}
				convbuildstring = $"{betssue}\t{arg} {joinSymbol}{number1:f2}({number2:f2})";
				convbuildstring = this.FormatIssue(convbuildstring);
				if (dictionary2.ContainsKey(convbuildstring))
				{
					result = (!this.controller.method_0() || dictionary.Count > 0);
					flag3 = false;
					break;
				}
				if (!dictionary.ContainsKey(opencode.bet_no))
				{
					dictionary[convbuildstring] = string.Empty;
					this.class15_0.int_0++;
				}
			}
			if (flag3)
			{
				this.CheckResetData(dictionary, ref result);
			}
			this.AddNewData(result, dictionary);
		}
		catch (WebException ex14)
		{
			if (ex14.Response != null && ((System.Net.HttpWebResponse)ex14.Response).StatusCode == System.Net.HttpStatusCode.Forbidden)
			{
				string msg = "平台开奖返回403，请联系平台客服确认。";
				AppStatus.AddErrorMessage(new ExecutionHistory
				{
					Type = "开奖失败",
					Message = msg,
					DateTime = DateTime.Now
				});
				AppStatus.WarnMessage = msg;
			}
			else
			{
				string msg = string.Format("平台开奖返回{0}，网路环境不佳。", (ex14.Response as HttpWebResponse)?.StatusCode.ToString() ?? ex14.Status.ToString());
				AppStatus.AddErrorMessage(new ExecutionHistory
				{
					Type = "开奖失败",
					Message = msg,
					DateTime = DateTime.Now
				});
				AppStatus.WarnMessage = msg;
			}
			return false;
		}
		catch
		{
			return false;
		}
		return result;
	}

	private bool xhui_opencode(int int_3)
    {
        bool isnextStep = false;
        this.class15_0.int_0 = 0;
        this.class15_0.int_1 = 0;
        Dictionary<string, string> dictionary = new Dictionary<string, string>();
        string str = "";
        try
        {
            string indexCodeApi = this.ptbase_0.GetIndexCode(this.lotteryType_0);
            string lottertLine = this.ptbase_0.GetLotteryLine(this.lotteryType_0, false);
            string indexString = "{\"OldIssueLength\":20}";
            IntelligentPlanning.HttpHelper.GetResponse(ref str, indexCodeApi, "POST", indexString, lottertLine, 10000, "UTF-8", true, false, "");
            string strfirstIssue = Class1.smethod_256(str, "\"OldIssues\":[", "]", 0);
            if ((str == "" || strfirstIssue == "") || this.ptbase_0.CheckBreakConnect(str))
            {
                this.ptbase_0.AgainLoginMain(lotteryType_0, str, 10, false);
                return false;
            }
            this.ptbase_0.int_0 = 0;
            XhuiOpenCode build2 = Newtonsoft.Json.JsonConvert.DeserializeObject<XhuiOpenCode>(str);
            Dictionary<string, string> dictionary2 = Class1.smethod_319(this.list_0);

            bool nextStep = true;
            foreach (var opencode in build2.OldIssues)
            {
                if (string.IsNullOrEmpty(opencode.WinningNumber))
                {
                    continue;
                }
                this.class15_0.int_1++;
                string result = opencode.WinningNumber.Replace(",", string.Empty);
                if (this.class15_0.string_2.Contains("PK10") || this.class15_0.string_2.Contains("飞艇"))
                {
                    result = opencode.WinningNumber;
                }else if (class15_0.string_2.Contains("11选5"))
                {
                    result = opencode.WinningNumber;
                }

                string convbuildstring = opencode.SerialNumber + "\t" + result;
                convbuildstring = this.FormatIssue(convbuildstring);
                if (dictionary2.ContainsKey(convbuildstring))
                {
                    isnextStep = (!this.controller.method_0() || dictionary.Count > 0);
                    nextStep = false;
                    break;
                }
                if (!dictionary.ContainsKey(opencode.SerialNumber))
                {
                    dictionary[convbuildstring] = string.Empty;
                    this.class15_0.int_0++;
                }
            }
            if (nextStep)
            {
                this.CheckResetData(dictionary, ref isnextStep);
            }
            this.AddNewData(isnextStep, dictionary);

            if (string.IsNullOrEmpty(this.ptbase_0.Expect))
            {
                this.ptbase_0.Expect = build2.CurrentIssue.SerialNumber;
                Class1.NextExpect = this.ptbase_0.Expect;
            }
            else
            {
                //由历史如果存在nextExpect表示已经开奖，则更新Expect
                string tempResult = build2.OldIssues.FirstOrDefault(t => t.SerialNumber.Equals(ptbase_0.Expect))?.WinningNumber;
                var isExsit = build2?.OldIssues?.Exists(t => t.SerialNumber.Equals(ptbase_0.Expect));
                if (!string.IsNullOrEmpty(tempResult) || !isExsit.GetValueOrDefault())
                {
                    this.ptbase_0.Expect = build2.CurrentIssue.SerialNumber;
                    Class1.NextExpect = this.ptbase_0.Expect;
                }
            }
        }
        catch (WebException ex14)
        {
            if (ex14.Response != null && ((System.Net.HttpWebResponse)ex14.Response).StatusCode == System.Net.HttpStatusCode.Forbidden)
            {
                string msg = "平台开奖返回403，请联系平台客服确认。";
                AppStatus.AddErrorMessage(new ExecutionHistory
                {
                    Type = "开奖失败",
                    Message = msg,
                    DateTime = DateTime.Now
                });
                AppStatus.WarnMessage = msg;
            }
            else
            {
                string msg = string.Format("平台开奖返回{0}，网路环境不佳。", (ex14.Response as HttpWebResponse)?.StatusCode.ToString() ?? ex14.Status.ToString());
                AppStatus.AddErrorMessage(new ExecutionHistory
                {
                    Type = "开奖失败",
                    Message = msg,
                    DateTime = DateTime.Now
                });
                AppStatus.WarnMessage = msg;
            }
        }
        catch (Exception)
        {
        }
        return isnextStep;
    }

    private void AddNewData(bool bool_1, Dictionary<string, string> pAddData = null)
	{
		if (!bool_1 || pAddData == null)
		{
			return;
		}
		foreach (string text in pAddData.Keys)
		{
			this.list_0.Add(text);
			this.list_1.Add(text);
			this.int_0++;
		}
	}

	private bool CheckResetData(Dictionary<string, string> pAddData, ref bool bool_1)
	{
		if (this.int_1 != 0)
		{
			bool flag = pAddData.Count >= this.int_1;
			bool flag2 = false;
			if (pAddData.Count == 1)
			{
				List<string> list = Class1.smethod_187<string>(pAddData);
				string a = list[0].Split(new char[]
				{
					'\t'
				})[0];
				string text = this.method_439();
				if (Class1.smethod_285(text, "") != a)
				{
					flag2 = true;
				}
				else
				{
					bool_1 = true;
				}
			}
			if (flag | flag2)
			{
				this.list_0.Clear();
				Class22.smethod_11(this.class15_0.WknOhpmdDys);
				this.int_0 = 0;
				bool_1 = true;
				return true;
			}
		}
		return false;
	}

	private bool IsValidResult(string string_1)
	{
		int num = string_1.Length;
		switch (Class1.smethod_321(this.class15_0.string_2, this.class15_0.WknOhpmdDys))
		{
			case IntelligentPlanning.ConfigurationStatus.LotteryGroup.GPSSC:
				{
					return num == 5 && Class1.smethod_182(string_1);
				}
			case IntelligentPlanning.ConfigurationStatus.LotteryGroup.GP11X5:
				{
					return num == 14;
				}
			case IntelligentPlanning.ConfigurationStatus.LotteryGroup.GPPK10:
				{
					return num == 20;
				}
			case IntelligentPlanning.ConfigurationStatus.LotteryGroup.GP3D:
				{
					return num == 3;
				}
		}
		return false;
	}

	/// <summary>
	/// PK10的期数前加上日期，方便对比资料
	/// </summary>
	/// <param name="string_1"></param>
	/// <returns></returns>
	private string FormatIssue(string string_1)
	{
		string result = string_1;
		if (this.class15_0.WknOhpmdDys == "PK10")
		{
			string[] array = result.Split(new char[]
			{
				'\t'
			});
			string text = array[0];
			string text2 = array[1];
			string str = DateTime.Now.ToString("yyyy-MM-dd");
            if (Class11.dictionary_6.ContainsKey(text))
            {
                str = Class11.dictionary_6[text];
            }
            result = string.Concat(new string[]
			{
				str,
				" ",
				text,
				"\t",
				text2
			});
		}
		return result;
	}

	private int GetDownloadCount(int count = 3)
	{
		int result = count;
		if (Class11.appType_0 == IntelligentPlanning.ConfigurationStatus.AppType.OpenData)
		{
			result = 100;
		}
		return result;
	}

	private bool IsOpenDataTarget()
	{
		bool result = false;
		if (Class11.appType_0 != IntelligentPlanning.ConfigurationStatus.AppType.OpenData || Class11.dictionary_9[this.ptbase_0.PTName] == this.class15_0.WknOhpmdDys)
		{
			result = true;
		}
		return result;
	}

	private void UpdateLastIssue()
	{
		try
		{
			if (Class11.appType_0 == IntelligentPlanning.ConfigurationStatus.AppType.OpenData && this.list_0.Count > 0)
			{
				string text = this.list_0[0];
				string[] array = text.Split(new char[]
				{
					'\t'
				});
				string issue = array[0];
				if (this.lotteryType_0 == IntelligentPlanning.ConfigurationStatus.LotteryType.PK10)
				{
					string[] array2 = issue.Split(new char[]
					{
						' '
					});
					issue = array2[1];
				}
				this.string_0 = Class1.smethod_285(issue, this.class15_0.WknOhpmdDys);
			}
		}
		catch
		{
		}
	}

	private bool dzyl_opencode(int index)
	{
		var flag = false;
		this.class15_0.int_0 = 0;
		this.class15_0.int_1 = 0;
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		var str = string.Empty;

		try
		{
			var indexCodeApi = this.ptbase_0.GetIndexCode(this.lotteryType_0);
			var betsLotteryID = this.ptbase_0.GetBetsLotteryID(this.lotteryType_0);
			var ptgameid = new Dictionary<string, int>()
            {
				{ "game_id",int.Parse(betsLotteryID) },
				{ "nums",60 }
            };

			var httpStatus = IntelligentPlanning.HttpHelper.GetResponse(ref str, indexCodeApi, "POST", ptgameid.ToJson(), this.ptbase_0.GetLine(), 10000, "UTF-8", true, false, "");
			if (httpStatus == HttpStatusCode.ExpectationFailed)
			{
				this.ptbase_0.AgainLoginMain(this.lotteryType_0, str, 10, false);
				return false;
			}

			this.ptbase_0.int_0 = 0;

			var dzopenlist = JsonConvert.DeserializeObject<DzylOpenCodeResponse>(str);
			if(dzopenlist.code  == 401)
            {
				this.ptbase_0.AgainLoginMain(this.lotteryType_0, str, 10, false);
				return false;
			}

			var dictionary2 = Class1.smethod_319(this.list_0);

			var nextStep = true;
			foreach (var opencode in dzopenlist.data.OrderByDescending(t => t.bet_no))
			{
				this.class15_0.int_1++;
				string result = opencode.bet_open_number.Replace(",", string.Empty);
				if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5 || Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
                {
					result = opencode.bet_open_number;
				}
				var convbuildstring = opencode.bet_no + "\t" + result;
				convbuildstring = this.FormatIssue(convbuildstring);
				if (dictionary2.ContainsKey(convbuildstring))
				{
					flag = (!this.controller.method_0() || dictionary.Count > 0);
					nextStep = false;
					break;
				}
				if (!dictionary.ContainsKey(opencode.bet_no))
				{
					dictionary[convbuildstring] = string.Empty;
					this.class15_0.int_0++;
				}
			}

			var openTimeData = new Dictionary<string, int>()
			{
				{ "id", int.Parse(betsLotteryID) }
			};
			string line = this.ptbase_0.GetLine();
			IntelligentPlanning.HttpHelper.GetResponse(ref str, line + "/game/open_time", "POST", openTimeData.ToJson(), this.ptbase_0.GetLine(), 10000, "UTF-8", true, false, "");
			var openTime = JsonConvert.DeserializeObject<DzylOpenTimeResponse>(str);
			if (!this.ptbase_0.Expect.Equals(openTime.data.bet_no))
			{
				this.ptbase_0.Expect = openTime.data.bet_no;
				Class1.NextExpect = this.ptbase_0.Expect;
				try
				{
					if (Class11.ptbase_0 != Class11.xbyl)
					{
						string tokensPriceUrl = this.ptbase_0.GetLine() + "/app/tokens_price";
						IntelligentPlanning.HttpHelper.GetResponse1(ref str, tokensPriceUrl, "POST", "", tokensPriceUrl, 10000, "UTF-8", true, "", false);
						var tokensPrice = JsonConvert.DeserializeObject<DzylResponse<Dictionary<string, decimal>>>(str);
						if (tokensPrice.code == 200)
						{
							AppStatus.CurrencyExchangeRate = tokensPrice.data;
						}
						else
						{
							WebLogAgent.Warn("更新賠率失敗 " + str);
						}
						DzylAppBaseResponse appBase = Class11.ptbase_0.GetBalanceTypeDic();
						if (appBase != null)
						{
							Models.DzSystemRatio systemRatio = JsonConvert.DeserializeObject<Models.DzSystemRatio>(appBase.data.system_config.systemRatio);
							AppStatus.dzRatios = systemRatio.ratios;
							AppStatus.SpecialRules = appBase.data.game_special_rules;
						}
					}
				}
				catch (Exception ex)
				{
					WebLogAgent.Warn("更新賠率失敗 " + str + ", " + ex.StackTrace);
				}
			}

			if (nextStep)
				this.CheckResetData(dictionary, ref flag);
			this.AddNewData(flag, dictionary);
		}
		catch (WebException ex14)
		{
			if (ex14.Response != null && ((System.Net.HttpWebResponse)ex14.Response).StatusCode == System.Net.HttpStatusCode.Forbidden)
			{
				string msg = "平台开奖返回403，请联系平台客服确认。";
				AppStatus.AddErrorMessage(new ExecutionHistory
				{
					Type = "开奖失败",
					Message = msg,
					DateTime = DateTime.Now
				});
				AppStatus.WarnMessage = msg;
			}
			else
			{
				string msg = string.Format("平台开奖返回{0}，网路环境不佳。", (ex14.Response as HttpWebResponse)?.StatusCode.ToString() ?? ex14.Status.ToString());
				AppStatus.AddErrorMessage(new ExecutionHistory
				{
					Type = "开奖失败",
					Message = msg,
					DateTime = DateTime.Now
				});
				AppStatus.WarnMessage = msg;
			}
		}
		catch (Exception ex)
		{
			AppStatus.AddErrorMessage(new ExecutionHistory
			{
				Type = "开奖失败",
				Message = "开奖失败，返回资料异常",
				DateTime = DateTime.Now
			});
			WebLogAgent.Warn("开奖失败 " + str + ", " + ex.StackTrace);
			this.ptbase_0.AgainLoginMain(this.lotteryType_0, str, 10, false);
		}
		return flag;
	}

	private bool tmyl_opencode(int int_3)
	{
		bool result = false;
		this.class15_0.int_0 = 0;
		this.class15_0.int_1 = 0;
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		string str = "";
		try
		{
			string indexCodeApi = this.ptbase_0.GetIndexCode(this.lotteryType_0);
			HttpStatusCode httpStatus = IntelligentPlanning.HttpHelper.GetResponse(ref str, indexCodeApi, "GET", string.Empty, this.ptbase_0.GetLine(), 10000, "UTF-8", true, false, "");
			if (httpStatus == HttpStatusCode.ExpectationFailed)
			{
				this.ptbase_0.AgainLoginMain(this.lotteryType_0, str, 10, false);
				return false;
			}
			this.ptbase_0.int_0 = 0;
			TmylOpenCodeHistory build2 = Newtonsoft.Json.JsonConvert.DeserializeObject<TmylOpenCodeHistory>(str);
			Dictionary<string, string> dictionary2 = Class1.smethod_319(this.list_0);
			bool flag3 = true;
			foreach (var opencode in build2.content)
			{
				if (opencode.numero == null)
				{
					continue;
				}
				this.class15_0.int_1++;
				string code = opencode.winNo.Replace(",", string.Empty);
                if (this.class15_0.string_2.Contains("11选5"))
                {
                    code = opencode.winNo;
                }
                else if (class15_0.string_2.Contains("PK10") || class15_0.string_2.Contains("飞艇"))
                {
					code = opencode.winNo;
				}
				string convbuildstring = opencode.numero + "\t" + code;
				convbuildstring = this.FormatIssue(convbuildstring);
				if (dictionary2.ContainsKey(convbuildstring))
				{
					result = (!this.controller.method_0() || dictionary.Count > 0);
					flag3 = false;
					break;
				}
				if (!dictionary.ContainsKey(opencode.numero))
				{
					dictionary[convbuildstring] = string.Empty;
					this.class15_0.int_0++;
				}
			}
			string text2 = build2.content.FirstOrDefault().numero;
			this.ptbase_0.Expect = Class1.smethod_285(text2, "");
			if (flag3)
			{
				this.CheckResetData(dictionary, ref result);
			}
		}
		catch (WebException ex14)
		{
			if (ex14.Response != null && ((System.Net.HttpWebResponse)ex14.Response).StatusCode == System.Net.HttpStatusCode.Forbidden)
			{
				string msg = "平台开奖返回403，请联系平台客服确认。";
				AppStatus.AddErrorMessage(new ExecutionHistory
				{
					Type = "开奖失败",
					Message = msg,
					DateTime = DateTime.Now
				});
				AppStatus.WarnMessage = msg;
			}
			else
			{
                string msg = string.Format("平台开奖返回{0}，网路环境不佳。", (ex14.Response as HttpWebResponse)?.StatusCode.ToString() ?? ex14.Status.ToString());
				AppStatus.AddErrorMessage(new ExecutionHistory
				{
					Type = "开奖失败",
					Message = msg,
					DateTime = DateTime.Now
				});
				AppStatus.WarnMessage = msg;
			}
		}
		catch (Exception)
		{
		}

		this.AddNewData(result, dictionary);
		return result;
	}
}
