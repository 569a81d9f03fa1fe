using System;
using System.IO;
using IntelligentPlanning;

/// <summary>The log files under the data folder: errors always, bet failures when 保存日志 (Class11.bool_1) is on.</summary>
internal static class Class10
{
	private static readonly object object_0 = new object();

	private static string smethod_0() => Path.Combine(Class11.smethod_19(), "Log");

	/// <summary>Creates the log folder and drops logs older than 30 days.</summary>
	public static void smethod_1()
	{
		Directory.CreateDirectory(smethod_0());
		foreach (string file in Directory.GetFiles(smethod_0(), "*.txt"))
		{
			if (File.GetLastWriteTime(file) < DateTime.Now.AddDays(-30))
			{
				File.Delete(file);
			}
		}
	}

	/// <summary>Logs a bet that was not placed.</summary>
	public static void smethod_2(ConfigurationStatus.AutoBets autoBets)
	{
		if (Class11.bool_1)
		{
			smethod_3("Bets", string.Format("{0} {1} 投注失败：{2}", autoBets.LotteryName, autoBets.Expect, autoBets.PTState));
		}
	}

	private static void smethod_3(string pKind, string pText)
	{
		lock (object_0)
		{
			Directory.CreateDirectory(smethod_0());
			File.AppendAllText(Path.Combine(smethod_0(), string.Format("{0}{1:yyyyMMdd}.txt", pKind, DateTime.Now)), string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}\r\n", DateTime.Now, pText));
		}
	}

	/// <summary>Logs an exception (or any value) with an optional note.</summary>
	public static void smethod_5(object pError, string pNote)
	{
		smethod_6(pError?.ToString(), pNote);
	}

	public static void smethod_6(string pError, string pNote)
	{
		try
		{
			smethod_3("Error", pNote == "" ? pError : pNote + " " + pError);
		}
		catch (IOException)
		{
		}
	}
}
