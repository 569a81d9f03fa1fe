/*
 * Turns two packed text tables into lookups: lottery info by lottery type, and an XML tree of
 * plays by lottery group. Lottery rows are split on ';' and then '|'. Play rows are split on '#',
 * then '|', then ';' for each play, and finally ':' for the fields of a play. Both lookups are
 * built on first use and reused afterwards. The play trees are built and read under a lock, so
 * each group's tree is built once.
 */
using System.Collections.Generic;
using System.Xml;

namespace IntelligentPlanning
{
	public partial class ConfigurationStatus
	{
		// ID|name|group|minutes between draws
		private const string LotteryTable =
			"CQSSC|重庆时时彩|GPSSC|20;XJSSC|新疆时时彩|GPSSC|20;TJSSC|天津时时彩|GPSSC|20;YNSSC|云南时时彩|GPSSC|20;" +
			"BJSSC|北京时时彩|GPSSC|5;TWSSC|台湾五分彩|GPSSC|5;JNDSSC|加拿大3.5分彩|GPSSC|3.5;TXFFC|腾讯分分彩|GPSSC|1;" +
			"LSWJSOTXFFC|老腾讯分分彩|GPSSC|1;TX5FC|腾讯五分彩|GPSSC|5;TXTFC|腾讯十分彩|GPSSC|10;HN5FC|河内五分彩|GPSSC|5;" +
			"QQFFC|QQ分分彩|GPSSC|1;MD2FC|缅甸二分彩|GPSSC|2;LFDJSSC|东京时时彩|GPSSC|1.5;LFHGSSC|韩国时时彩|GPSSC|1.5;" +
			"const_2427|首尔时时彩|GPSSC|1.5;DDYLFFC|DD分分彩|GPSSC|1;DDYL3FC|DD三分彩|GPSSC|3;GDYLZSFFC|GD分分彩|GPSSC|1;" +
			"SHYLFFC|SH分分彩|GPSSC|1;SHYL3FC|SH三分彩|GPSSC|3;VRSSC|VR时时彩|GPSSC|5;VRSXFFC|VR分分彩|GPSSC|1;" +
			"VR3FC|VR三分彩|GPSSC|3;VR1FC|VR一分彩|GPSSC|1;VR5FC|VR五分彩|GPSSC|5;SUNDHN5FC|SD河内五分彩|GPSSC|5;" +
			"SUNDGGFFC|SD谷歌分分彩|GPSSC|1;SUNDSGFFC|SD搜狗分分彩|GPSSC|1;SUNDCA5|SD加州五分彩|GPSSC|5;" +
			"SUNDMLT5|SD马耳他五分彩|GPSSC|5;SUNDUS4|SD美国四分彩|GPSSC|4;SUNDSL5|SD斯洛伐克五分彩|GPSSC|5;" +
			"SUNDGR5|SD德国五分彩|GPSSC|5;SUNDMXG|SD墨西哥分分彩|GPSSC|1;SUNDKT4|SD快乐四分彩|GPSSC|4;SUNDAZ3|SD澳洲三分彩|GPSSC|3;" +
			"BALFC|币安两分彩|GPSSC|2;BA5FC|币安五分彩|GPSSC|5;HBLFC|火币两分彩|GPSSC|2;HB5FC|火币五分彩|GPSSC|5;" +
			"BAETHLFC|币安以太坊两分彩|GPSSC|2;BAETH5FC|币安以太坊五分彩|GPSSC|5;BABTCLFC|币安比特币两分彩|GPSSC|2;" +
			"BABTC5FC|币安比特币五分彩|GPSSC|5;A65FC|A6五分彩|GPSSC|5;GEO35|GEO3.5分彩|GPSSC|3.5;WMTWSSC|WM台湾时时彩|GPSSC|5;" +
			"SD11X5|山东11选5|GP11X5|20;GD11X5|广东11选5|GP11X5|20;JX11X5|江西11选5|GP11X5|20;SH11X5|上海11选5|GP11X5|20;" +
			"XJ11X5|新疆11选5|GP11X5|20;JS11X5|江苏11选5|GP11X5|20;LN11X5|辽宁11选5|GP11X5|20;HEB11X5|河北11选5|GP11X5|20;" +
			"HLJ11X5|黑龙江11选5|GP11X5|20;DDYLFF11X5|DD分分11选5|GP11X5|1;DDYL3F11X5|DD三分11选5|GP11X5|3;" +
			"VR1F11X5|VR一分11选5|GP11X5|1;VR5F11X5|VR五分11选5|GP11X5|5;SHYLFF11X5|SH分分11选5|GP11X5|1;" +
			"SHYL5F11X5|SH五分11选5|GP11X5|5;PK10|北京PK10|GPPK10|20;XYFTPK10|幸运飞艇|GPPK10|5;DDYLPK10|DD极速PK10|GPPK10|1;" +
			"VRPK10|VR赛车|GPPK10|5;VR1FPK10|VR一分PK10|GPPK10|1;VR5FPK10|VR五分PK10|GPPK10|5;SUND5FPK10|SD五分PK10|GPPK10|5;" +
			"SHYL3FPK10|SH三分PK10|GPPK10|3;VR1F3D|VR一分3D|GP3D|1;VR5F3D|VR五分3D|GP3D|5;" +
			"BNBTCUPDOWN|币安比特币涨跌|UpDown|1;BABTLINE1FC|比特币K线一分涨跌|UpDown|1;BABTLINE5FC|比特币K线五分涨跌|UpDown|5;" +
			"BAETHLINE1FC|以太坊K线一分涨跌|UpDown|1;BAETHLINE5FC|以太坊K线五分涨跌|UpDown|5";

		// group|play type|play name:code count:positions;...
		private const string PlayTable =
			"GPSSC|定位胆|定位胆:5:0,1,2,3,4;万位:1:0;千位:1:1;百位:1:2;十位:1:3;个位:1:4#" +
			"GPSSC|五星|直选复式:5:0,1,2,3,4#GPSSC|前四|直选复式:4:0,1,2,3#GPSSC|后四|直选复式:4:1,2,3,4#" +
			"GPSSC|前三|直选复式:3:0,1,2;组三复式:3:0,1,2;组六复式:3:0,1,2#" +
			"GPSSC|中三|直选复式:3:1,2,3;组三复式:3:1,2,3;组六复式:3:1,2,3#" +
			"GPSSC|后三|直选复式:3:2,3,4;组三复式:3:2,3,4;组六复式:3:2,3,4#" +
			"GPSSC|前二|直选复式:2:0,1;组选复式:2:0,1#GPSSC|后二|直选复式:2:3,4;组选复式:2:3,4#" +
			"GPSSC|任二|直选复式:2:3,4;组选复式:2:3,4#GPSSC|任三|直选复式:3:2,3,4#" +
			"GPSSC|不定位|前三一码:3:0,1,2;后三一码:3:2,3,4;五星一码:5:0,1,2,3,4#" +
			"GPSSC|龙虎|万千:2:0,1;万百:2:0,2;万十:2:0,3;万个:2:0,4;千百:2:1,2;千十:2:1,3;千个:2:1,4;百十:2:2,3;百个:2:2,4;十个:2:3,4#" +
			"GP11X5|定位胆|定位胆:5:0,1,2,3,4;第一位:1:0;第二位:1:1;第三位:1:2;第四位:1:3;第五位:1:4#GP11X5|前三|直选复式:3:0,1,2;组选复式:3:0,1,2#" +
			"GP11X5|前二|直选复式:2:0,1;组选复式:2:0,1#" +
			"GP11X5|任选复式|一中一:1:0,1,2,3,4;二中二:2:0,1,2,3,4;三中三:3:0,1,2,3,4;四中四:4:0,1,2,3,4;五中五:5:0,1,2,3,4#" +
			"GPPK10|定位胆|定位胆:10:0,1,2,3,4,5,6,7,8,9;冠军:1:0;亚军:1:1;第三名:1:2;第四名:1:3;第五名:1:4;第六名:1:5;第七名:1:6;第八名:1:7;第九名:1:8;第十名:1:9#" +
			"GPPK10|猜冠军|猜冠军:1:0#GPPK10|猜前二|复式:2:0,1#GPPK10|猜前三|复式:3:0,1,2#" +
			"GPPK10|龙虎|冠军:2:0,9;亚军:2:1,8;第三名:2:2,7;第四名:2:3,6;第五名:2:4,5#" +
			"GP3D|定位胆|定位胆:3:0,1,2;百位:1:0;十位:1:1;个位:1:2#GP3D|三星|直选复式:3:0,1,2;组三复式:3:0,1,2;组六复式:3:0,1,2#" +
			"GP3D|前二|直选复式:2:0,1#GP3D|后二|直选复式:2:1,2#" +
			"UpDown|涨跌|涨跌:1:0";

		/// <summary>
		/// Null until the first GetLotteryInfo call fills it; maps a lottery ID to its name, group
		/// and minutes-between-draws text.
		/// </summary>
		private static Dictionary<string, string[]> lotteryInfoDic;

		/// <summary>
		/// Holds one cached Play root per group; every later caller gets the same node object, so
		/// changing it changes what all callers see.
		/// </summary>
		private static readonly Dictionary<LotteryGroup, XmlNode> playNodeDic = new Dictionary<LotteryGroup, XmlNode>();

		/// <summary>Name, group and minutes between draws of a lottery.</summary>
		public static string[] GetLotteryInfo(LotteryType pType)
		{
			// The table is filled in a local dictionary and assigned only once it is complete, so
			// a reader that finds the field non-null always sees the full table.
			if (lotteryInfoDic == null)
			{
				Dictionary<string, string[]> dic = new Dictionary<string, string[]>();
				foreach (string item in LotteryTable.Split(';'))
				{
					string[] array = item.Split('|');
					// For example, "CQSSC|重庆时时彩|GPSSC|20" becomes key "CQSSC" mapped to its name,
					// "GPSSC" and "20". Minutes stay text, such as "3.5". A repeated ID would
					// overwrite the earlier row.
					dic[array[0]] = new[] { array[1], array[2], array[3] };
				}
				lotteryInfoDic = dic;
			}
			// The key is the enum member's name, so each LotteryType member must spell its table
			// ID exactly; a name missing from the table throws KeyNotFoundException.
			return lotteryInfoDic[pType.ToString()];
		}

		/// <summary>Plays of a lottery group as &lt;Play&gt;&lt;Item Name&gt;&lt;Node Name Code Index/&gt;...</summary>
		public static XmlNode GetPlayNode(LotteryGroup pGroup)
		{
			lock (playNodeDic)
			{
				// The lock covers both the lookup and the build, so two threads asking for the
				// same group don't both build and store a tree.
				if (!playNodeDic.TryGetValue(pGroup, out XmlNode root))
				{
					XmlDocument doc = new XmlDocument();
					root = doc.AppendChild(doc.CreateElement("Play"));
					// GPFC3D reads the GP3D rows; every other group must match a table group by
					// its enum name. A group with no rows gets an empty Play element, and that
					// empty element is cached too.
					string group = pGroup == LotteryGroup.GPFC3D ? "GP3D" : pGroup.ToString();
					foreach (string type in PlayTable.Split('#'))
					{
						string[] array = type.Split('|');
						if (array[0] != group)
						{
							continue;
						}
						XmlElement item = doc.CreateElement("Item");
						item.SetAttribute("Name", array[1]);
						foreach (string play in array[2].Split(';'))
						{
							// For example, "前三一码:3:0,1,2" gives Name 前三一码, Code "3" and Index
							// "0,1,2"; the positions stay one comma-separated attribute.
							string[] value = play.Split(':');
							XmlElement node = doc.CreateElement("Node");
							node.SetAttribute("Name", value[0]);
							node.SetAttribute("Code", value[1]);
							node.SetAttribute("Index", value[2]);
							item.AppendChild(node);
						}
						root.AppendChild(item);
					}
					playNodeDic[pGroup] = root;
				}
				return root;
			}
		}
	}
}
