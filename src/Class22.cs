using System.Collections.Generic;
using System.IO;
using System.Linq;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("IntelligentPlanning.Tests")]

/// <summary>The draw store of the open-data mode: one file per lottery key, lines "issue\tcode" in issue order.</summary>
internal static class Class22
{
	private static string smethod_0(string pKey) => Path.Combine(Directory.CreateDirectory(Path.Combine(Class11.smethod_19(), "OpenData")).FullName, pKey + ".txt");

	/// <summary>Adds the draws not stored yet.</summary>
	public static void smethod_7(List<string> pList, string pKey)
	{
		string path = smethod_0(pKey);
		SortedSet<string> set = new SortedSet<string>(File.Exists(path) ? File.ReadAllLines(path) : new string[0]);
		set.UnionWith(pList.Where(t => t != ""));
		File.WriteAllLines(path, set);
	}

	/// <summary>The last pCount draws, newest first.</summary>
	public static List<string> smethod_9(string pKey, int pCount)
	{
		string path = smethod_0(pKey);
		List<string> list = File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
		list = list.Skip(list.Count - pCount).ToList();
		list.Reverse();
		return list;
	}

	/// <summary>How many draws are stored, -1 when the lottery has no store yet.</summary>
	public static int smethod_10(string pKey)
	{
		string path = smethod_0(pKey);
		return File.Exists(path) ? File.ReadAllLines(path).Length : -1;
	}

	/// <summary>Empties the store (the platform's draws no longer match it).</summary>
	public static void smethod_11(string pKey)
	{
		File.WriteAllText(smethod_0(pKey), "");
	}
}
