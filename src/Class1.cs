/*
 * Shared static helpers for the whole program: text slicing and parsing, number and issue
 * formatting, DES text encryption, calls to the program's server for licence, settings and
 * version, registry storage of form controls, message, input and progress dialogs, and the bet
 * rules of the lottery plays. The play methods read the lottery group from Group(), which uses
 * Class11.configurationStatus_0 unless an ID is passed, so the current lottery must be set before
 * bets are counted or checked. Bet text goes through smethod_144 to take one form, then
 * BetContentValidate keeps the valid codes and GetBetsCodeCount counts the bets. smethod_295
 * settles a plan by calling smethod_293 for the draw places and then VerificationCode for each
 * group. The progress window is held in three static fields, so only one can be open at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using static IntelligentPlanning.ConfigurationStatus;

namespace IntelligentPlanning
{
	/// <summary>Shared helpers: text, numbers and plays, settings (registry), files, dialogs, encryption and the start-up checks.</summary>
	internal static class Class1
	{
		/// <summary>The issue the platform bets next, as the draw workers last saw it.</summary>
		public static string NextExpect = "";

		#region 文本

		/// <summary>Text between pStart and pEnd, searching from pIndex; "" when either marker is missing.</summary>
		public static string SelectString(string pText, string pStart, string pEnd, int pIndex)
		{
			// Null or empty text returns "" before IndexOf is reached, because IndexOf would throw
			// on null.
			if (string.IsNullOrEmpty(pText))
			{
				return "";
			}
			// The start index is clamped into 0..Length, so a negative or too large pIndex
			// searches from the start or the end instead of throwing. Ordinal comparison matches
			// exact characters whatever the culture.
			int num = pText.IndexOf(pStart, Math.Max(0, Math.Min(pIndex, pText.Length)), StringComparison.Ordinal);
			if (num < 0)
			{
				return "";
			}
			// The result begins right after the start marker. Example: text "a[b]c" with markers
			// "[" and "]" gives num = 1 + 1 = 2 and num2 = 3, so the result is "b".
			num += pStart.Length;
			// An empty end marker takes everything up to the end of the text.
			int num2 = pEnd == "" ? pText.Length : pText.IndexOf(pEnd, num, StringComparison.Ordinal);
			return num2 < 0 ? "" : pText.Substring(num, num2 - num);
		}

		/// <summary>
		/// Alias of SelectString in which pIndex defaults to 0.
		/// </summary>
		public static string smethod_256(string pText, string pStart, string pEnd, int pIndex = 0) => SelectString(pText, pStart, pEnd, pIndex);

		public static string Base64Decode(string pText)
		{
			try
			{
				// Convert.FromBase64String throws on text that is not Base64. The catch returns
				// the input unchanged, so callers can pass either encoded or plain text.
				return Encoding.UTF8.GetString(Convert.FromBase64String(pText));
			}
			catch
			{
				return pText;
			}
		}

		public static string smethod_195(string pText) => Base64Decode(pText);

		public static string GetMD5(string pText)
		{
			using (MD5 md = MD5.Create())
			{
				// Each hash byte becomes two lowercase hex characters, giving 32 characters in
				// all. A null input is hashed as the empty string.
				return string.Concat(md.ComputeHash(Encoding.UTF8.GetBytes(pText ?? "")).Select(b => b.ToString("x2")));
			}
		}

		public static string smethod_222(string pText) => GetMD5(pText);

		/// <summary>
		/// A null list is treated as an empty one, so the result is "".
		/// </summary>
		public static string Join<T>(IEnumerable<T> pList, string pSep) => string.Join(pSep, pList ?? new T[0]);

		public static string smethod_95<T>(IEnumerable<T> pList, string pSep) => Join(pList, pSep);

		public static string smethod_99<T>(IEnumerable<T> pList, string pSep) => Join(pList, pSep);

		/// <summary>Numbers written one after another ("1","2" gives "12").</summary>
		public static string rbriGeXpnX(List<string> pList) => string.Concat(pList ?? new List<string>());

		public static string smethod_92<T>(List<T> pList) => string.Concat(pList);

		/// <summary>Parts of the text between separators, blanks dropped; pCount > 0 keeps only the first pCount.</summary>
		public static List<string> smethod_86(string pText, string pSep, int pCount)
		{
			// Splitting with None keeps empty parts, which are then trimmed and dropped. Example:
			// "1, ,2,," split on "," gives ["1","2"]. A null text gives an empty list.
			List<string> list = (pText ?? "").Split(new[] { pSep }, StringSplitOptions.None).Select(t => t.Trim()).Where(t => t != "").ToList();
			// A pCount of 0 or below keeps every part.
			return pCount > 0 ? list.Take(pCount).ToList() : list;
		}

		/// <summary>
		/// int.Parse throws on any part that is not an integer. A text with no parts gives an empty
		/// list.
		/// </summary>
		public static List<int> smethod_88(string pText, string pSep) => smethod_86(pText, pSep, -1).Select(int.Parse).ToList();

		/// <summary>Money limits such as "500;-500".</summary>
		public static List<double> CoWiqOocMs(string pText, string pSep) => smethod_86(pText, pSep, -1).Select(Convert.ToDouble).ToList();

		/// <summary>"3-19" gives "3" to "19".</summary>
		public static List<string> smethod_75(string pRange)
		{
			// Only a "start-end" pair of non-negative integers parses. A leading minus adds an
			// empty first part, and int.Parse throws on it.
			string[] array = pRange.Split('-');
			int num = int.Parse(array[0]);
			// Example: "3-19" gives num = 3 and count = 19 - 3 + 1 = 17, so the values run from 3
			// to 19. An end below the start makes a negative count, and Enumerable.Range throws.
			return Enumerable.Range(num, int.Parse(array[1]) - num + 1).Select(t => t.ToString()).ToList();
		}

		/// <summary>Keeps digits and the separators "," and " ".</summary>
		public static string smethod_80(string pText) => new string((pText ?? "").Where(c => char.IsDigit(c) || c == ',' || c == ' ').ToArray()).Trim();

		/// <summary>
		/// Duplicates are kept, with pList1's items first and pList2's after them.
		/// </summary>
		public static List<T> smethod_69<T>(List<T> pList1, List<T> pList2) => pList1.Concat(pList2).ToList();

		/// <summary>
		/// Returns a new list holding the same items, so adding to or removing from it leaves the
		/// source alone. A null source gives an empty list.
		/// </summary>
		public static List<T> smethod_70<T>(List<T> pList) => new List<T>(pList ?? new List<T>());

		public static List<string> smethod_187<T>(Dictionary<string, T> pDic) => pDic.Keys.ToList();

		/// <summary>
		/// An empty text gives true, because All is true on an empty sequence.
		/// </summary>
		public static bool smethod_107(string pText, string pChars) => pText.All(c => pChars.IndexOf(c) >= 0);

		/// <summary>
		/// Parsing follows the current culture's number format.
		/// </summary>
		public static bool smethod_182(string pText) => double.TryParse(pText, out double _);

		/// <summary>pText matches the wildcard pattern pFind (e.g. "*abc*"), case ignored.</summary>
		public static bool smethod_189(string pText, string pFind) => Microsoft.VisualBasic.CompilerServices.LikeOperator.LikeString(pText ?? "", pFind, Microsoft.VisualBasic.CompareMethod.Text);

		/// <summary>
		/// Math.Round without a mode rounds a midpoint to the even digit.
		/// </summary>
		public static double smethod_253(double pValue) => Math.Round(pValue, 3);

		/// <summary>Money as text; pRound rounds to 2 places.</summary>
		public static string smethod_254(double pValue, bool pRound) => (pRound ? Math.Round(pValue, 2) : pValue).ToString("0.####");

		/// <summary>
		/// Only a number above zero passes. Zero, negatives and non-numbers put a message naming
		/// the text into pError and return false. On success pError is left untouched.
		/// </summary>
		public static bool smethod_281(string pText, ref string pError)
		{
			if (double.TryParse(pText, out double num) && num > 0.0)
			{
				return true;
			}
			pError = $"倍数【{pText}】格式错误，请输入大于0的数字！";
			return false;
		}

		public static double smethod_282(string pText) => Convert.ToDouble(pText);

		/// <summary>
		/// The text ends in a full-width question mark when pAsk is set and in an exclamation mark
		/// otherwise; example: hint, then "3个方案和2个倍投方案？".
		/// </summary>
		public static string smethod_147(string pHint, int pSchemeCount, int pBTCount, bool pAsk) => $"{pHint}{pSchemeCount}个方案和{pBTCount}个倍投方案{(pAsk ? "？" : "！")}";

		/// <summary>
		/// Two names that share the same non-digit prefix and end in digits compare by the value of
		/// those digits, so "方案2" sorts before "方案10". Any other pair compares ordinally.
		/// </summary>
		private static int NaturalCompare(string a, string b)
		{
			Match m = Regex.Match(a ?? "", @"^(\D*)(\d+)$"), m2 = Regex.Match(b ?? "", @"^(\D*)(\d+)$");
			if (m.Success && m2.Success && m.Groups[1].Value == m2.Groups[1].Value)
			{
				string x = m.Groups[2].Value.TrimStart('0'), y = m2.Groups[2].Value.TrimStart('0');
				// With leading zeros stripped, the longer digit string is the larger number, and
				// strings of equal length compare character by character. Example: "x010" against
				// "x9" compares "10" with "9", and the length 2 beats 1, so "x9" sorts first.
				return x.Length != y.Length ? x.Length.CompareTo(y.Length) : string.CompareOrdinal(x, y);
			}
			return string.CompareOrdinal(a, b);
		}

		/// <summary>
		/// Sorts the list in place.
		/// </summary>
		public static void smethod_329(List<string> pList) => pList.Sort(NaturalCompare);

		/// <summary>
		/// Sorts in place by FNName, using the same natural order as smethod_329.
		/// </summary>
		public static void smethod_330(List<ZHFNCH> pList) => pList.Sort((a, b) => NaturalCompare(a.FNName, b.FNName));

		#endregion

		#region 加密

		/// <summary>
		/// The same 8-byte array serves as both key and IV, so Encrypt and Decrypt only match when
		/// both are given the same pKey. DES.Create uses CBC mode with PKCS7 padding by default.
		/// </summary>
		private static ICryptoTransform Cipher(string pKey, bool pEncrypt)
		{
			byte[] array = new byte[8];
			byte[] bytes = Encoding.UTF8.GetBytes(pKey ?? "");
			// The key's bytes are cut or zero-padded to 8. Example: "abcdefghij" uses "abcdefgh",
			// and "abc" uses a, b and c followed by five zero bytes.
			Array.Copy(bytes, array, Math.Min(8, bytes.Length));
			DES des = DES.Create();
			return pEncrypt ? des.CreateEncryptor(array, array) : des.CreateDecryptor(array, array);
		}

		/// <summary>DES-CBC (PKCS7), key = IV = the key's UTF-8 bytes cut or zero-padded to 8; Base64 text (the platform list's format).</summary>
		public static string Encrypt(string pText, string pKey)
		{
			using (ICryptoTransform transform = Cipher(pKey, true))
			{
				byte[] bytes = Encoding.UTF8.GetBytes(pText ?? "");
				// TransformFinalBlock encrypts the whole input in one call and adds the padding,
				// so the output is a multiple of 8 bytes before it is turned into Base64.
				return Convert.ToBase64String(transform.TransformFinalBlock(bytes, 0, bytes.Length));
			}
		}

		/// <summary>The text Encrypt made, or "" when it is not such a text.</summary>
		public static string Decrypt(string pText, string pKey)
		{
			try
			{
				using (ICryptoTransform transform = Cipher(pKey, false))
				{
					// Trimming first lets a value that was read with a trailing newline still
					// decode.
					byte[] array = Convert.FromBase64String((pText ?? "").Trim());
					return Encoding.UTF8.GetString(transform.TransformFinalBlock(array, 0, array.Length));
				}
			}
			catch
			{
				// Bad Base64, a wrong key or broken padding all end up here as "". Callers such as
				// smethod_201 treat "" as text that was not encrypted.
				return "";
			}
		}

		/// <summary>
		/// With a null or empty key, the text passes through unencrypted.
		/// </summary>
		public static string smethod_208(string pText, string pKey) => string.IsNullOrEmpty(pKey) ? pText : Encrypt(pText, pKey);

		/// <summary>
		/// With a null or empty key, the text is returned as it is.
		/// </summary>
		public static string smethod_209(string pText, string pKey) => string.IsNullOrEmpty(pKey) ? pText : Decrypt(pText, pKey);

		/// <summary>Open data sent encrypted with pKey; plain text is passed through.</summary>
		public static string smethod_201(string pText, string pKey)
		{
			string text = Decrypt(pText, pKey);
			// An empty result means the text could not be decrypted with this key, so the original
			// text is returned.
			return text == "" ? pText : text;
		}

		/// <summary>Signature of a request to the program's server: MD5 of app name, UTC hour and pValue.</summary>
		public static string smethod_220(string pValue) => GetMD5(Class11.string_3647 + DateTime.UtcNow.ToString("yyyyMMddHH") + pValue);

		/// <summary>The program's server answers "True" on success and "【错误】-..." on failure.</summary>
		public static bool smethod_178(string pResponse) => pResponse == "True";

		#endregion

		#region 启动检查

		/// <summary>
		/// Calls pName under the server base that Class11.eixmymJvhb() returns, and passes that
		/// base again as another argument. The reply is written into text through the ref parameter
		/// and stays "" unless HttpHelper fills it.
		/// </summary>
		private static string Server(string pName, string pMethod, object pData)
		{
			string text = "";
			HttpHelper.GetResponseForShowCode(ref text, Class11.eixmymJvhb() + pName, pMethod, pData, Class11.eixmymJvhb(), Class11.int_5, "UTF-8", true);
			return text;
		}

		/// <summary>Licence check at the program's server: true only on its "True"; otherwise pError holds its reason.</summary>
		public static bool IsCanUse(ref string pError)
		{
			// Posts the app name together with AppInfo's Biaoshi and AppVer.
			string text = Server("IsCanUse", "POST", new { AppName = Class11.string_3647, AppInfo.Biaoshi, AppInfo.AppVer });
			if (smethod_178(text))
			{
				return true;
			}
			// An empty reply is reported as a failed connection. Otherwise the server's error
			// prefix is stripped so that only its reason remains.
			pError = text == "" ? "连接服务器失败！" : text.Replace("【错误】-", "");
			return false;
		}

		/// <summary>Loads the server's settings of the app into the account; false (after saying so) without a valid reply.</summary>
		public static bool CheckVER()
		{
			try
			{
				// The app name is escaped so that it is safe inside the query string.
				string text = Server("getConfiguration?AppName=" + Uri.EscapeDataString(Class11.string_3647), "GET", "");
				// Only a reply that starts with "{" after any leading whitespace is read as JSON.
				// Any other reply, and any exception from deserializing, falls through to the
				// message and false.
				if (text.TrimStart().StartsWith("{"))
				{
					Class11.scaccountData_0.Configuration = Newtonsoft.Json.JsonConvert.DeserializeObject<SCConfiguration>(text);
					return true;
				}
			}
			catch
			{
			}
			// smethod_54 shows the box with DefaultDesktopOnly, so it appears even when no window
			// is open.
			smethod_54("读取软件配置失败，请检查网络后重新打开软件！", MessageBoxIcon.Asterisk, "");
			return false;
		}

		/// <summary>True when the server's newest version is above AppInfo.AppVer.</summary>
		public static bool IsNewAppVer()
		{
			string text = Server("getVersion?AppName=" + Uri.EscapeDataString(Class11.string_3647), "GET", "").Trim();
			// Both versions must parse as System.Version, and if either fails the result is false.
			// Parts compare as numbers, so server "1.2.10" against local "1.2.9" gives true.
			return Version.TryParse(text, out Version version) && Version.TryParse(AppInfo.AppVer, out Version version2) && version > version2;
		}

		/// <summary>Opens the server's download of the app.</summary>
		public static void UpdateAPP(string pAppName) => OpenUrlByIE(Class11.eixmymJvhb() + "download?Name=" + Uri.EscapeDataString(pAppName));

		public static void OpenUrlByIE(string pUrl)
		{
			try
			{
				// On .NET Framework, Process.Start with a URL hands it to the shell's default
				// handler. Any failure to open it is ignored.
				Process.Start(pUrl);
			}
			catch
			{
			}
		}

		public static void smethod_170(string pUrl) => OpenUrlByIE(pUrl);

		public static void smethod_171(string pQQ) => OpenUrlByIE("tencent://message/?uin=" + pQQ);

		/// <summary>Prepares .NET's web stack for the platforms (TLS versions, connections).</summary>
		public static void smethod_192()
		{
			// These settings are process-wide defaults that apply to connections made after the
			// call, so the method belongs at start-up.
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
			// Requests that send a body no longer add the "Expect: 100-continue" header and wait
			// for the server's reply before sending it.
			ServicePointManager.Expect100Continue = false;
			// Raises the per-host connection limit (two for client apps by default), so parallel
			// workers are not queued behind one another.
			ServicePointManager.DefaultConnectionLimit = 512;
		}

		/// <summary>Ends the workers still running after the window closed, so the process can end.</summary>
		public static void smethod_167()
		{
			// Gathers threads from Class11.dictionary_0 and, when Class11.class24_0 is set, from
			// its own dictionary and its nine named thread fields.
			List<Thread> list = Class11.dictionary_0.Values.ToList();
			Class24 class24 = Class11.class24_0;
			if (class24 != null)
			{
				list.AddRange((class24.dictionary_0?.Values ?? Enumerable.Empty<Thread>()).Concat(new[] { class24.thread_0, class24.thread_1, class24.thread_2, class24.thread_3, class24.thread_4, class24.thread_5, class24.thread_6, class24.thread_7, class24.thread_8 }));
			}
			// Null threads, threads that have already ended and the calling thread are skipped, so
			// the method never aborts the thread running it.
			foreach (Thread thread in list.Where(t => t != null && t != Thread.CurrentThread && t.IsAlive))
			{
				try
				{
					// Each Abort has its own catch, so an error with one thread does not stop the
					// others from being aborted.
					thread.Abort();
				}
				catch
				{
				}
			}
		}

		/// <summary>Machine name, user, OS and MAC addresses, sent with the login.</summary>
		public static List<string> smethod_149()
		{
			List<string> list = new List<string> { Environment.MachineName, Environment.UserName, Environment.OSVersion.ToString() };
			try
			{
				// Adds the MAC address of every adapter that is not loopback, written as hex
				// without separators. Adapters with no address give "" and are dropped. If listing
				// the adapters fails, only the first three items are returned.
				list.AddRange(NetworkInterface.GetAllNetworkInterfaces().Where(t => t.NetworkInterfaceType != NetworkInterfaceType.Loopback).Select(t => t.GetPhysicalAddress().ToString()).Where(t => t != ""));
			}
			catch
			{
			}
			return list;
		}

		/// <summary>Plays Sound\{pName}.wav when present.</summary>
		public static void smethod_168(string pName)
		{
			try
			{
				// The file is looked up in the Sound folder under the app's base folder.
				string text = smethod_58() + "\\Sound\\" + pName + ".wav";
				if (File.Exists(text))
				{
					// SoundPlayer.Play plays asynchronously, so the caller does not wait. Errors
					// such as a bad wave file are ignored.
					new System.Media.SoundPlayer(text).Play();
				}
			}
			catch
			{
			}
		}

		#endregion

		#region 文件

		/// <summary>
		/// BaseDirectory ends in a separator, which is trimmed off so callers can append "\\..."
		/// paths themselves.
		/// </summary>
		public static string smethod_58() => AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

		/// <summary>
		/// Unlike smethod_58, this path ends in a backslash.
		/// </summary>
		public static string smethod_59() => smethod_58() + "\\OpenData\\";

		public static void smethod_129(string pPath)
		{
			if (!Directory.Exists(pPath))
			{
				// CreateDirectory also creates any missing parent folders.
				Directory.CreateDirectory(pPath);
			}
		}

		/// <summary>
		/// A missing file gives "" instead of throwing.
		/// </summary>
		public static string smethod_40(string pFile) => File.Exists(pFile) ? File.ReadAllText(pFile, Encoding.UTF8) : "";

		/// <summary>
		/// Lines that are blank or hold only whitespace are dropped. A missing file gives an empty
		/// list.
		/// </summary>
		public static List<string> smethod_41(string pFile) => File.Exists(pFile) ? File.ReadAllLines(pFile, Encoding.UTF8).Where(t => t.Trim() != "").ToList() : new List<string>();

		private static void MakeDir(string pFile)
		{
			// The full path is taken first, so a bare file name resolves against the current
			// directory and still has a parent folder to create.
			string directoryName = Path.GetDirectoryName(Path.GetFullPath(pFile));
			if (directoryName != "")
			{
				smethod_129(directoryName);
			}
		}

		public static void smethod_47(string pFile, List<string> pList)
		{
			MakeDir(pFile);
			// Creates the folder first, then writes UTF-8 through Encoding.UTF8, replacing any
			// existing file.
			File.WriteAllLines(pFile, pList, Encoding.UTF8);
		}

		public static void smethod_49(string pFile, string pText)
		{
			MakeDir(pFile);
			// A null text writes an empty file.
			File.WriteAllText(pFile, pText ?? "", Encoding.UTF8);
		}

		// Files only: the one caller copies the flat scheme root into its own group subfolder.
		public static void smethod_143(string pSource, string pTarget)
		{
			// A missing source folder returns quietly and copies nothing.
			if (!Directory.Exists(pSource))
			{
				return;
			}
			smethod_129(pTarget);
			foreach (string text in Directory.GetFiles(pSource))
			{
				// Only files at the top level are copied, and a file already in the target is
				// overwritten.
				File.Copy(text, Path.Combine(pTarget, Path.GetFileName(text)), true);
			}
		}

		/// <summary>
		/// pPath seeds the dialog and receives the chosen folder only on OK. On cancel it stays as
		/// it was and the result is false.
		/// </summary>
		public static bool smethod_112(ref string pPath, string pOwner, string pDescription)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog { Description = pDescription, SelectedPath = pPath })
			{
				if (dialog.ShowDialog() != DialogResult.OK)
				{
					return false;
				}
				pPath = dialog.SelectedPath;
				return true;
			}
		}

		/// <summary>
		/// pPath seeds the file name and is replaced only on OK.
		/// </summary>
		public static bool smethod_117(ref string pPath, string pFilter)
		{
			using (OpenFileDialog dialog = new OpenFileDialog { Filter = pFilter, FileName = pPath })
			{
				if (dialog.ShowDialog() != DialogResult.OK)
				{
					return false;
				}
				pPath = dialog.FileName;
				return true;
			}
		}

		/// <summary>Adds image pKey from pPath (or pDataPath), fetching it from the server's Image/ when missing or pRefresh.</summary>
		public static void smethod_174(ref List<Image> pList, string pPath, string pDataPath, string pKey, bool pRefresh)
		{
			try
			{
				// The copy in pPath is tried first. If it is missing but pDataPath has one, that
				// copy is used and nothing is downloaded, even when pRefresh is set. Otherwise the
				// image is downloaded when it is missing or when pRefresh is set.
				string text = Path.Combine(pPath, pKey);
				if (!File.Exists(text) && File.Exists(Path.Combine(pDataPath, pKey)))
				{
					text = Path.Combine(pDataPath, pKey);
				}
				else if (!File.Exists(text) || pRefresh)
				{
					MakeDir(text);
					using (WebClient webClient = new WebClient())
					{
						webClient.DownloadFile(Class11.eixmymJvhb() + "Image/" + pKey, text);
					}
				}
				// The bytes are read into memory so the image does not hold the file open, and a
				// later refresh can overwrite it. Any failure, whether in the download or the
				// image, adds nothing to the list.
				pList.Add(Image.FromStream(new MemoryStream(File.ReadAllBytes(text))));
			}
			catch
			{
			}
		}

		/// <summary>Platform list text: blocks "ID Name" then one line a server, a blank line between blocks. Fills pDic by name and returns the names.</summary>
		public static List<string> smethod_315(ref Dictionary<string, PTLine> pDic, string pText)
		{
			// The dictionary is cleared first, so afterwards it holds only the platforms in this
			// text.
			pDic.Clear();
			PTLine pTLine = null;
			// Carriage returns are removed so that CRLF and LF text split into the same lines.
			foreach (string text in (pText ?? "").Replace("\r", "").Split('\n').Select(t => t.Trim()))
			{
				if (text == "")
				{
					// A blank line ends the current block, and the next line that is not blank
					// starts a new one.
					pTLine = null;
				}
				else if (pTLine == null)
				{
					int num = text.IndexOf(' ');
					// Example: "12 平台A" gives ID "12" and name "平台A". A line with no space is used
					// as both the ID and the name.
					pTLine = num < 0 ? new PTLine(text, text) : new PTLine(text.Substring(0, num), text.Substring(num + 1).Trim());
					// If two blocks share a name, the later block replaces the earlier one.
					pDic[pTLine.Name] = pTLine;
				}
				else
				{
					// Every further line in the block is one of its server lines.
					pTLine.LineList.Add(text);
				}
			}
			return pDic.Keys.ToList();
		}

		#endregion

		#region 注册表

		/// <summary>
		/// Keys live under HKEY_CURRENT_USER. The write path creates the key when it is missing,
		/// while the read path returns null for a missing key.
		/// </summary>
		private static RegistryKey Key(string pPath, bool pWrite) => pWrite ? Registry.CurrentUser.CreateSubKey(pPath) : Registry.CurrentUser.OpenSubKey(pPath);

		public static string smethod_10(string pPath, string pName, string pDefault)
		{
			try
			{
				using (RegistryKey registryKey = Key(pPath, false))
				{
					// A missing key or value, or any error while reading, gives pDefault.
					return registryKey?.GetValue(pName)?.ToString() ?? pDefault;
				}
			}
			catch
			{
				return pDefault;
			}
		}

		/// <summary>
		/// Matches "True" in any case, so a stored "true" counts. Any other value gives false.
		/// </summary>
		public static bool smethod_8(string pPath, string pName, string pDefault) => smethod_10(pPath, pName, pDefault).Equals("True", StringComparison.OrdinalIgnoreCase);

		public static void smethod_13(string pPath, string pName, string pValue)
		{
			using (RegistryKey registryKey = Key(pPath, true))
			{
				// A null value is stored as "".
				registryKey.SetValue(pName, pValue ?? "");
			}
		}

		public static void smethod_11(string pPath)
		{
			try
			{
				// Passing false means an absent key throws no exception, and any other error is
				// ignored as well.
				Registry.CurrentUser.DeleteSubKeyTree(pPath, false);
			}
			catch
			{
			}
		}

		/// <summary>Adds every value stored under pPath.</summary>
		public static void smethod_12(string pPath, ref List<string> pList)
		{
			using (RegistryKey registryKey = Key(pPath, false))
			{
				if (registryKey != null)
				{
					// Appends every value under the key to what pList already holds, without
					// replacing it.
					pList.AddRange(registryKey.GetValueNames().Select(t => registryKey.GetValue(t).ToString()));
				}
			}
		}

		/// <summary>
		/// Checked states become "True" or "False", and dates use a fixed format that
		/// DateTime.Parse reads back. A combo box gives its index only when pIndex is set and falls
		/// to its Text otherwise.
		/// </summary>
		private static string ControlValue(Control c, bool pIndex)
		{
			switch (c)
			{
				case CheckBox checkBox: return checkBox.Checked.ToString();
				case RadioButton radioButton: return radioButton.Checked.ToString();
				case NumericUpDown numericUpDown: return numericUpDown.Value.ToString();
				case DateTimePicker dateTimePicker: return dateTimePicker.Value.ToString("yyyy-MM-dd HH:mm:ss");
				case ComboBox comboBox when pIndex: return comboBox.SelectedIndex.ToString();
				default: return c.Text;
			}
		}

		private static void SetControlValue(Control c, string v, bool pIndex)
		{
			switch (c)
			{
				case CheckBox checkBox: checkBox.Checked = bool.Parse(v); break;
				case RadioButton radioButton: radioButton.Checked = bool.Parse(v); break;
				// The value is clamped into Minimum..Maximum, so a stored value outside the
				// current range does not throw. Example: a stored "150" with Maximum 100 sets 100.
				case NumericUpDown numericUpDown: numericUpDown.Value = Math.Max(numericUpDown.Minimum, Math.Min(numericUpDown.Maximum, decimal.Parse(v))); break;
				case DateTimePicker dateTimePicker: dateTimePicker.Value = DateTime.Parse(v); break;
				// The index is capped at the last item. With no items the cap is -1, which clears
				// the selection.
				case ComboBox comboBox when pIndex: comboBox.SelectedIndex = Math.Min(int.Parse(v), comboBox.Items.Count - 1); break;
				default: c.Text = v; break;
			}
		}

		private static void SaveControls(List<Control> pList, string pPath, bool pIndex)
		{
			foreach (Control control in pList ?? new List<Control>())
			{
				// Each value is stored under the control's Name, so names must be unique within
				// pPath.
				smethod_13(pPath, control.Name, ControlValue(control, pIndex));
			}
		}

		private static void LoadControls(List<Control> pList, string pPath, bool pIndex)
		{
			foreach (Control control in pList ?? new List<Control>())
			{
				// null as the default marks a value that was never saved, and such a control is
				// left as it is.
				string text = smethod_10(pPath, control.Name, null);
				try
				{
					if (text != null)
					{
						// A value that fails to parse leaves that control unchanged, and the rest
						// still load.
						SetControlValue(control, text, pIndex);
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>Saves the controls' values (text, checked, number; a combo box's text).</summary>
		public static void smethod_0(List<Control> pList, string pPath) => SaveControls(pList, pPath, false);

		/// <summary>
		/// Reads what smethod_0 saved. The load mode must match the save mode, or a combo box would
		/// get its stored index as its Text.
		/// </summary>
		public static void smethod_1(List<Control> pList, string pPath) => LoadControls(pList, pPath, false);

		/// <summary>As smethod_0, but a combo box keeps its selected index.</summary>
		public static void smethod_2(List<Control> pList, string pPath) => SaveControls(pList, pPath, true);

		/// <summary>
		/// Reads what smethod_2 saved, setting combo boxes by their index.
		/// </summary>
		public static void smethod_3(List<Control> pList, string pPath) => LoadControls(pList, pPath, true);

		#endregion

		#region 对话框

		/// <summary>
		/// An empty title falls back to Class11.AppCnName, and to "提示" when that is empty too.
		/// </summary>
		private static string Title(string pTitle) => pTitle == "" ? (Class11.AppCnName == "" ? "提示" : Class11.AppCnName) : pTitle;

		/// <summary>
		/// DefaultDesktopOnly shows the box on the active desktop without an owner window.
		/// </summary>
		public static void smethod_54(string pHint, MessageBoxIcon pIcon, string pTitle) => MessageBox.Show(pHint, Title(pTitle), MessageBoxButtons.OK, pIcon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

		/// <summary>A message; without requireUserConfirmation it does not wait for the user.</summary>
		public static void smethod_55(string pHint, bool requireUserConfirmation = true, MessageBoxIcon pIcon = MessageBoxIcon.Asterisk, string pTitle = "")
		{
			if (requireUserConfirmation)
			{
				MessageBox.Show(pHint, Title(pTitle), MessageBoxButtons.OK, pIcon);
			}
			else
			{
				// The box runs on a background thread, so the caller returns at once and the
				// thread does not keep the process alive.
				new Thread(() => MessageBox.Show(pHint, Title(pTitle), MessageBoxButtons.OK, pIcon)) { IsBackground = true }.Start();
			}
		}

		/// <summary>OK/Cancel question; pDefaultOK makes OK the default button.</summary>
		public static bool smethod_56(string pHint, bool pDefaultOK = true, MessageBoxIcon pIcon = MessageBoxIcon.Asterisk, string pTitle = "")
		{
			// When pDefaultOK is false, Cancel becomes the default button, so pressing Enter does
			// not confirm.
			return MessageBox.Show(pHint, Title(pTitle), MessageBoxButtons.OKCancel, pIcon, pDefaultOK ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2) == DialogResult.OK;
		}

		/// <summary>
		/// When pIsCenter is false, no option is passed (0).
		/// </summary>
		public static void ShowDialogTip(string pHint, bool pIsCenter) => MessageBox.Show(pHint, Title(""), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, pIsCenter ? MessageBoxOptions.DefaultDesktopOnly : 0);

		public static bool QuryDialogTip(string pHint, bool pIsCenter) => MessageBox.Show(pHint, Title(""), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, pIsCenter ? MessageBoxOptions.DefaultDesktopOnly : 0) == DialogResult.Yes;

		/// <summary>Asks for a line of text; "" when cancelled. pChars, when set, are the only characters accepted; pImage a picture above the box.</summary>
		public static string smethod_57(string pHint, string pDefault = "", string pTitle = "", bool isPassword = false, string pChars = "", string pImage = "")
		{
			// A fixed-size dialog built in code. The using block disposes it once it closes.
			using (Form form = new Form { Text = Title(pTitle), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, MinimizeBox = false, MaximizeBox = false, ClientSize = new Size(320, 110) })
			{
				TextBox textBox = new TextBox { Text = pDefault, UseSystemPasswordChar = isPassword, Bounds = new Rectangle(12, 36, 296, 23) };
				if (pChars != "")
				{
					// Keys outside pChars are swallowed. Control characters such as backspace
					// still pass.
					textBox.KeyPress += (s, e) => e.Handled = !char.IsControl(e.KeyChar) && pChars.IndexOf(e.KeyChar) < 0;
				}
				Button button = new Button { Text = "确定", DialogResult = DialogResult.OK, Bounds = new Rectangle(152, 72, 75, 26) };
				Button button2 = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(233, 72, 75, 26) };
				form.Controls.AddRange(new Control[] { new Label { Text = pHint, AutoSize = true, Location = new Point(12, 12) }, textBox, button, button2 });
				if (pImage != "")
				{
					// a captcha (base64 PNG) shown above the text box
					PictureBox picture = new PictureBox { Image = Image.FromStream(new MemoryStream(Convert.FromBase64String(pImage))), SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(12, 36) };
					form.Controls.Add(picture);
					// The text box and buttons move down by the picture height plus 6 pixels so
					// that nothing overlaps, and the form grows to fit.
					Array.ForEach(new Control[] { textBox, button, button2 }, t => t.Top += picture.Height + 6);
					form.ClientSize = new Size(320, 116 + picture.Height);
				}
				form.AcceptButton = button;
				form.CancelButton = button2;
				// Cancelling or closing the form gives "", which callers cannot tell apart from an
				// empty entry. The text is trimmed.
				return form.ShowDialog() == DialogResult.OK ? textBox.Text.Trim() : "";
			}
		}

		/// <summary>
		/// These three fields are shared by smethod_51, smethod_52 and smethod_53, so only one
		/// progress window exists at a time.
		/// </summary>
		private static Form progressForm;

		private static ProgressBar progressBar;

		private static bool progressCancel;

		/// <summary>Shows a progress window of pMax steps over pOwner; pMode 2 offers a cancel button.</summary>
		public static void smethod_51(Form pOwner, string pHint, long pMax, int pMode)
		{
			// Any progress window still open is closed before the new one is made.
			smethod_53();
			progressCancel = false;
			progressForm = new Form { Text = pHint == "" ? "正在处理，请稍候..." : pHint, FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(320, pMode == 2 ? 72 : 40), ControlBox = false, ShowInTaskbar = false };
			// ProgressBar takes an int, so the maximum is clamped into 1..int.MaxValue. Example:
			// pMax 0 gives 1.
			progressBar = new ProgressBar { Bounds = new Rectangle(10, 10, 300, 20), Maximum = (int)Math.Max(1L, Math.Min(pMax, int.MaxValue)) };
			progressForm.Controls.Add(progressBar);
			if (pMode == 2)
			{
				Button button = new Button { Text = "取消", Bounds = new Rectangle(235, 40, 75, 26) };
				// The click only sets a flag. smethod_52 reports it at the next step.
				button.Click += (s, e) => progressCancel = true;
				progressForm.Controls.Add(button);
			}
			// The window is shown modeless over its owner. DoEvents paints it before the caller's
			// work begins on the UI thread.
			progressForm.Show(pOwner);
			Application.DoEvents();
		}

		/// <summary>One step done; true (and pCancel) when the user cancelled.</summary>
		public static bool smethod_52(ref bool pCancel)
		{
			// The value stops at Maximum, so extra steps do not throw.
			if (progressBar != null && progressBar.Value < progressBar.Maximum)
			{
				progressBar.Value++;
			}
			// DoEvents lets the bar repaint and a cancel click be handled inside the caller's
			// loop.
			Application.DoEvents();
			// Once pCancel is true it stays true.
			pCancel = pCancel || progressCancel;
			return pCancel;
		}

		public static void smethod_53()
		{
			// Does nothing when no window is open.
			progressForm?.Close();
			progressForm?.Dispose();
			progressForm = null;
			// The bar is cleared as well, so smethod_52 stops stepping until a new window is
			// shown.
			progressBar = null;
		}

		[DllImport("user32.dll")]
		private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		[DllImport("user32.dll")]
		private static extern IntPtr FindWindowEx(IntPtr parent, IntPtr after, string lpClassName, string lpWindowName);

		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		private static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int count);

		[DllImport("user32.dll")]
		private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		/// <summary>Reads (and with pClose closes) the web page's message boxes titled pTitle; returns the last message. Windows only; elsewhere "".</summary>
		public static string smethod_138(string pOwnerTitle, string pTitle, List<string> pList, bool pClose)
		{
			string result = "";
			try
			{
				IntPtr intPtr;
				// "#32770" is the window class of standard dialog boxes, matched here by title.
				// The loop also stops once pList holds 20 entries, counting any it already held,
				// even if boxes keep appearing.
				while ((intPtr = FindWindow("#32770", pTitle)) != IntPtr.Zero && pList.Count < 20)
				{
					IntPtr intPtr2 = IntPtr.Zero;
					StringBuilder stringBuilder = new StringBuilder(1024);
					// Walks every Static child of the box, and the last one with text becomes the
					// message.
					while ((intPtr2 = FindWindowEx(intPtr, intPtr2, "Static", null)) != IntPtr.Zero)
					{
						stringBuilder.Clear();
						GetWindowText(intPtr2, stringBuilder, 1024);
						if (stringBuilder.Length > 0)
						{
							result = stringBuilder.ToString();
						}
					}
					// result carries over from box to box, so a box with no text repeats the
					// previous message.
					pList.Add(result);
					if (!pClose)
					{
						// Without pClose only the first box is read. Closing each box is what lets
						// FindWindow find the next one.
						break;
					}
					// Sends the box its close message (WM_CLOSE). SendMessage waits until the box
					// has handled it.
					SendMessage(intPtr, 0x0010, IntPtr.Zero, IntPtr.Zero);
				}
			}
			catch
			{
			}
			return result;
		}

		#endregion

		#region 控件

		public static void smethod_142(ErrorProvider pProvider, Control pControl, string pHint)
		{
			// The icon sits to the right of the control with 2 pixels of padding. An empty hint
			// clears the error.
			pProvider.SetIconAlignment(pControl, ErrorIconAlignment.MiddleRight);
			pProvider.SetIconPadding(pControl, 2);
			pProvider.SetError(pControl, pHint);
		}

		public static void smethod_180(TextBox pTextBox)
		{
			if (Clipboard.ContainsText())
			{
				// The clipboard text replaces the box's text instead of being appended. Non-text
				// content leaves the box unchanged.
				pTextBox.Text = Clipboard.GetText().Trim();
			}
		}

		public static void smethod_375(List<CheckBox> pList) => pList.ForEach(t => t.Cursor = Cursors.Hand);

		public static void smethod_378(List<Button> pList) => pList.ForEach(t => t.Cursor = Cursors.Hand);

		public static void smethod_379(List<CheckBox> pList) => pList.ForEach(t =>
		{
			// Each check box is drawn as a flat toggle button.
			t.Appearance = Appearance.Button;
			t.FlatStyle = FlatStyle.Flat;
			t.Cursor = Cursors.Hand;
		});

		public static void smethod_380(List<RadioButton> pList) => pList.ForEach(t => t.Cursor = Cursors.Hand);

		/// <summary>Combo boxes that find an item as the user types, showing pCount items.</summary>
		public static void smethod_381(List<ComboBox> pList, int pCount) => pList.ForEach(t =>
		{
			t.MaxDropDownItems = pCount;
			// Suggestions come from the box's own items.
			t.AutoCompleteSource = AutoCompleteSource.ListItems;
			t.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		});

		public static void smethod_382(List<Label> pList) => pList.ForEach(t => t.AutoSize = true);

		public static void smethod_385(ComboBox pComboBox, string pText)
		{
			// FindStringExact ignores case. Without a match the selection stays as it was.
			int num = pComboBox.FindStringExact(pText);
			if (num >= 0)
			{
				pComboBox.SelectedIndex = num;
			}
		}

		public static void smethod_386(ComboBox pComboBox, List<string> pList)
		{
			pComboBox.Items.Clear();
			// Replaces all items, then selects the first one when there is any.
			pComboBox.Items.AddRange(pList.Cast<object>().ToArray());
			if (pComboBox.Items.Count > 0)
			{
				pComboBox.SelectedIndex = 0;
			}
		}

		/// <summary>Unit and mode boxes as lists whose first item is chosen when none is.</summary>
		public static void smethod_413(ComboBox pUnit, ComboBox pMode)
		{
			foreach (ComboBox comboBox in new[] { pUnit, pMode }.Where(t => t != null))
			{
				// DropDownList stops the user from typing a value that is not in the list. The
				// drop-down shows every item, and at least one row.
				comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				comboBox.MaxDropDownItems = Math.Max(1, comboBox.Items.Count);
				if (comboBox.SelectedIndex < 0 && comboBox.Items.Count > 0)
				{
					comboBox.SelectedIndex = 0;
				}
			}
		}

		public static void smethod_403(TabControl pTab, string pText)
		{
			// Selects the first tab whose text matches exactly. Without a match the current tab
			// stays.
			TabPage tabPage = pTab.TabPages.Cast<TabPage>().FirstOrDefault(t => t.Text == pText);
			if (tabPage != null)
			{
				pTab.SelectedTab = tabPage;
			}
		}

		/// <summary>Selects the row whose cell pColumn shows pValue.</summary>
		public static void smethod_387(DataGridView pGrid, string pValue, int pColumn)
		{
			// A pColumn beyond the last column means the loop never runs.
			for (int i = 0; i < pGrid.RowCount && pColumn < pGrid.ColumnCount; i++)
			{
				// Compares the formatted display text, so it matches what the user sees in the
				// grid.
				if (pGrid.Rows[i].Cells[pColumn].FormattedValue?.ToString() == pValue)
				{
					pGrid.ClearSelection();
					pGrid.CurrentCell = pGrid.Rows[i].Cells[pColumn];
					pGrid.Rows[i].Selected = true;
					return;
				}
			}
		}

		/// <summary>Cells and headers in pSize-point type.</summary>
		public static void smethod_395(DataGridView pGrid, int pSize)
		{
			// A new font of pSize points in the grid's current family is shared by cells and
			// headers.
			Font font = new Font(pGrid.Font.FontFamily, pSize);
			pGrid.DefaultCellStyle.Font = font;
			pGrid.ColumnHeadersDefaultCellStyle.Font = font;
		}

		public static void smethod_397(DataGridView pGrid, int pCount)
		{
			// The new-row line counts as a row, so it is added on top of pCount. Example: pCount 5
			// with AllowUserToAddRows gives 6. A negative pCount counts as 0.
			int num = Math.Max(0, pCount) + (pGrid.AllowUserToAddRows ? 1 : 0);
			if (pGrid.RowCount != num)
			{
				pGrid.RowCount = num;
			}
			// Repaints even when the count is unchanged, so changed cell values show.
			pGrid.Invalidate();
		}

		/// <summary>
		/// A missing attribute, or a node without attributes, gives pDefault.
		/// </summary>
		public static string smethod_162(XmlNode pNode, string pName, string pDefault) => pNode.Attributes?[pName]?.Value ?? pDefault;

		/// <summary>
		/// A missing attribute or a value that is not an integer gives pDefault.
		/// </summary>
		public static int smethod_164(XmlNode pNode, string pName, int pDefault) => int.TryParse(smethod_162(pNode, pName, ""), out int num) ? num : pDefault;

		#endregion

		#region 彩种与期号

		public static string smethod_300(LotteryType pType) => pType.ToString();

		public static string GetEnumNote(LotteryType pType) => smethod_300(pType);

		public static string smethod_299(LotteryType pType) => GetLotteryInfo(pType)[0];

		/// <summary>
		/// The group is read from the second entry of GetLotteryInfo for the type parsed from pID.
		/// An ID that is not a LotteryType name makes Enum.Parse throw.
		/// </summary>
		public static LotteryGroup smethod_321(string pName, string pID) => (LotteryGroup)Enum.Parse(typeof(LotteryGroup), GetLotteryInfo((LotteryType)Enum.Parse(typeof(LotteryType), pID))[1]);

		/// <summary>
		/// IDs that are not in LotteryDic are dropped, and the rest map to their names in order.
		/// </summary>
		public static List<string> smethod_325(List<string> pIDList) => pIDList.Where(t => Class11.configurationStatus_0.LotteryDic.ContainsKey(t)).Select(t => Class11.configurationStatus_0.LotteryDic[t].Name).ToList();

		/// <summary>
		/// With no ID, or one that does not parse, this is the current lottery's group, or GPSSC
		/// when none is configured. Otherwise it is the group of that ID.
		/// </summary>
		private static LotteryGroup Group(string pID = "") => pID == "" || !Enum.TryParse(pID, out LotteryType type) ? (Class11.configurationStatus_0?.Lottery?.Group ?? LotteryGroup.GPSSC) : smethod_321("", type.ToString());

		/// <summary>Issue without "-" or blanks ("20240101-001" gives "20240101001").</summary>
		public static string smethod_301(string pExpect, LotteryType pType) => (pExpect ?? "").Replace("-", "").Replace(" ", "").Trim();

		/// <summary>
		/// Text with separators splits on them. Text without them is cut into chunks as wide as one
		/// number. Example: "0105" in 11X5 gives "01" and "05", and "123" in SSC gives "1", "2" and
		/// "3". An incomplete last chunk is dropped, so "012" at width 2 gives only "01".
		/// </summary>
		private static List<string> Numbers(string pCode, LotteryGroup pGroup)
		{
			string text = (pCode ?? "").Trim();
			if (text.IndexOfAny(new[] { ',', ' ' }) >= 0)
			{
				return text.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
			}
			int num = Width(pGroup);
			List<string> list = new List<string>();
			for (int i = 0; i + num <= text.Length; i += num)
			{
				list.Add(text.Substring(i, num));
			}
			return list;
		}

		/// <summary>
		/// 11X5 and PK10 numbers are written with two digits, and every other group with one.
		/// </summary>
		private static int Width(LotteryGroup pGroup) => (pGroup == LotteryGroup.GP11X5 || pGroup == LotteryGroup.GPPK10) ? 2 : 1;

		/// <summary>Draw code in the app's form: SSC/3D "12345", 11X5 "01 02 03 04 05", PK10 "0102...10".</summary>
		public static string smethod_306(string pCode, LotteryType pType)
		{
			LotteryGroup lotteryGroup = smethod_321("", pType.ToString());
			switch (lotteryGroup)
			{
				case LotteryGroup.GP11X5: return smethod_311(pCode);
				case LotteryGroup.GPPK10: return smethod_313(pCode);
				// UpDown codes are words, not numbers, and are returned as given.
				case LotteryGroup.UpDown: return pCode;
				default: return string.Concat(Numbers(pCode, lotteryGroup));
			}
		}

		/// <summary>
		/// Each number is padded to two digits. Example: "1,2,11" gives "01 02 11".
		/// </summary>
		public static string smethod_311(string pCode) => string.Join(" ", Numbers(pCode, LotteryGroup.GP11X5).Select(t => t.PadLeft(2, '0')));

		/// <summary>
		/// Each number is padded to two digits and written with no separator. Example: "1,2,10"
		/// gives "010210".
		/// </summary>
		public static string smethod_313(string pCode) => string.Concat(Numbers(pCode, LotteryGroup.GPPK10).Select(t => t.PadLeft(2, '0')));

		/// <summary>Draw lines ("issue\tcode") as a set.</summary>
		public static Dictionary<string, string> smethod_319(List<string> pList)
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			foreach (string text in pList)
			{
				// The value is unused. The keys make a set, so duplicate lines collapse into one.
				dictionary[text] = "";
			}
			return dictionary;
		}

		/// <summary>
		/// The issue after pExpect of lottery pID ("" the current one). A date issue ("yyyyMMdd" then a number) counts up to the
		/// day's draws (one each interval from 00:00), then goes on with 1 of the next day; any other issue counts up by one.
		/// </summary>
		public static string smethod_285(string pExpect, string pID)
		{
			string text = (pExpect ?? "").Trim();
			// "yyyyMMdd-NNN" steps as "yyyyMMddNNN" and keeps its dash.
			if (Regex.IsMatch(text, @"^\d+-\d+$"))
			{
				// Steps the digits with the dash removed, then puts the dash back at its old
				// index. Example: an issue "<day>-001" becomes "<day>-002". The width stays the
				// same, even across a day change, so the index still fits.
				return smethod_285(text.Replace("-", ""), pID).Insert(text.IndexOf('-'), "-");
			}
			if (!Regex.IsMatch(text, @"^\d+$"))
			{
				// An issue that is not all digits is returned unchanged.
				return text;
			}
			// Only an issue longer than eight digits whose first eight form a valid yyyyMMdd date
			// is stepped as a date issue.
			if (text.Length > 8 && DateTime.TryParseExact(text.Substring(0, 8), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out DateTime dateTime))
			{
				string text2 = text.Substring(8);
				// An empty pID uses the current lottery's config. An ID that does not parse gives
				// null, which means no daily limit.
				LotteryConfig lotteryConfig = pID == "" ? Class11.configurationStatus_0?.Lottery : (Enum.TryParse(pID, out LotteryType type) ? new LotteryConfig(type) : null);
				// Draws per day = floor((1440 - tiny) / interval) + 1. Example: a 5-minute
				// interval gives floor(287.99…) + 1 = 288, and a 7-minute interval gives
				// floor(205.7) + 1 = 206. The tiny amount stops an interval that divides 1440
				// exactly from adding an extra draw.
				int num = lotteryConfig == null ? int.MaxValue : (int)Math.Floor((1440.0 - 1e-6) / lotteryConfig.OpenInterval) + 1;
				int num2 = int.Parse(text2) + 1;
				// Example with 288 draws a day: "<day>288" steps to 289, which is above 288, so
				// the result is the next day's "001".
				if (num2 > num)
				{
					dateTime = dateTime.AddDays(1.0);
					num2 = 1;
				}
				// The number is padded to its old width, so "009" becomes "010".
				return dateTime.ToString("yyyyMMdd") + num2.ToString().PadLeft(text2.Length, '0');
			}
			// A plain number counts up, padded to its old width: "0099" becomes "0100". decimal
			// handles issues too long for int or long. Example: "999" grows to "1000".
			return (decimal.Parse(text) + 1m).ToString().PadLeft(text.Length, '0');
		}

		#endregion

		#region 玩法

		/// <summary>
		/// An unknown play type gives an empty list.
		/// </summary>
		public static List<string> smethod_288(string pPlayType) => Class11.dictionary_14.TryGetValue(pPlayType, out List<PlayBase> list) ? list.Select(t => t.PlayName).ToList() : new List<string>();

		/// <summary>
		/// Gives the first play of that type with the given name, or null when the type or the name
		/// is unknown.
		/// </summary>
		public static PlayBase smethod_289(string pPlayType, string pPlayName) => Class11.dictionary_14.TryGetValue(pPlayType ?? "", out List<PlayBase> list) ? list.FirstOrDefault(t => t.PlayName == pPlayName) : null;

		/// <summary>
		/// Searches every play type for the first play whose Play code matches, and gives null when
		/// none does.
		/// </summary>
		private static PlayBase PlayInfo(string pPlay) => Class11.dictionary_14.Values.SelectMany(t => t).FirstOrDefault(t => t.Play == pPlay);

		/// <summary>任选 with positions to choose (SSC).</summary>
		public static bool smethod_260(string pPlay) => pPlay.Contains("任选") && Group() == LotteryGroup.GPSSC;

		public static bool smethod_261(string pPlay) => smethod_260(pPlay);

		/// <summary>Positional 复式: one entry a position, each the numbers of that position ("*" none).</summary>
		public static bool smethod_258(string pPlay) => pPlay.Contains("复式") && !pPlay.Contains("组") && !pPlay.Contains("任选复式") && (pPlay.Contains("直选") || pPlay.Contains("猜前"));

		public static bool SpecialPlaysForMixtureBetting(string pPlay) => smethod_258(pPlay);

		/// <summary>Plays betting a set of numbers in any place (不定位, 一码, 11X5 任选).</summary>
		public static bool smethod_259(string pPlay) => pPlay.Contains("不定位") || pPlay.Contains("一码") || pPlay.Contains("任选复式");

		public static bool isSame(string pPlay) => smethod_259(pPlay);

		/// <summary>PK10 plays of results, not numbers (龙虎, 冠亚和).</summary>
		public static bool smethod_257(string pPlay) => pPlay.Contains("龙虎") || pPlay.Contains("冠亚");

		public static bool isFrequency(string pPlay) => smethod_257(pPlay);

		public static bool smethod_266(string pPlay) => pPlay.Contains("龙虎");

		public static bool is1(string pPlay) => smethod_266(pPlay);

		public static bool smethod_273(string pPlay) => pPlay.Contains("组");

		public static bool is2(string pPlay) => smethod_273(pPlay);

		private static readonly string ChineseNumbers = "一二三四五六七八九十";

		/// <summary>First number in the text, Chinese numerals included ("第三名" gives 3).</summary>
		public static int smethod_298(string pText)
		{
			foreach (char c in pText)
			{
				if (char.IsDigit(c))
				{
					return int.Parse(Regex.Match(pText, @"\d+").Value);
				}
				if (ChineseNumbers.IndexOf(c) >= 0)
				{
					return ChineseNumbers.IndexOf(c) + 1;
				}
			}
			return 0;
		}

		public static int GetFirstNum(string pText) => smethod_298(pText);

		/// <summary>Result codes of a play family ("龙虎和" gives 龙, 虎, 和).</summary>
		public static List<string> smethod_105(string pName) => pName.Select(t => t.ToString()).ToList();

		/// <summary>
		/// "组三" is tested before plain "组" because it also contains "组".
		/// </summary>
		public static CombinaType smethod_373(string pPlay) => pPlay.Contains("组三") ? CombinaType.ZX3 : (pPlay.Contains("组") ? CombinaType.ZX6 : CombinaType.ZX);

		private static List<string> AllNumbers(LotteryGroup pGroup)
		{
			switch (pGroup)
			{
				// 11X5 uses "01" to "11", PK10 uses "01" to "10", UpDown uses the characters 涨 and
				// 跌, and every other group uses "0" to "9".
				case LotteryGroup.GP11X5: return Enumerable.Range(1, 11).Select(t => t.ToString("00")).ToList();
				case LotteryGroup.GPPK10: return Enumerable.Range(1, 10).Select(t => t.ToString("00")).ToList();
				case LotteryGroup.UpDown: return smethod_105("涨跌");
				default: return Enumerable.Range(0, 10).Select(t => t.ToString()).ToList();
			}
		}

		/// <summary>
		/// Every bet of pCount numbers of the current lottery: ZX ordered (11X5/PK10 without repeats), ZX3 组三 (one pair),
		/// ZX6 distinct numbers in order; pMinSum/pMaxSum (-1 none) bound the sum.
		/// </summary>
		public static List<string> smethod_247(CombinaType pType, int pCount, int pMinSum, int pMaxSum)
		{
			LotteryGroup lotteryGroup = Group();
			List<string> all = AllNumbers(lotteryGroup);
			bool flag = Width(lotteryGroup) == 2;
			// Starts from one empty tuple, and each round appends every index. After pCount rounds
			// there are all.Count^pCount lists, for example 10^3 = 1000 for three SSC numbers.
			// They are built lazily, only when enumerated.
			IEnumerable<List<int>> source = new[] { new List<int>() };
			for (int i = 0; i < pCount; i++)
			{
				source = source.SelectMany(t => Enumerable.Range(0, all.Count).Select(n => new List<int>(t) { n }));
			}
			// With one number, or with UpDown, every number is returned alone, and neither the
			// type filter nor the sum bounds apply.
			if (pCount == 1 || lotteryGroup == LotteryGroup.UpDown)
			{
				return all;
			}
			// ZX3 keeps sorted tuples with exactly one repeat, such as "001". ZX6 keeps strictly
			// increasing tuples such as "012". ZX keeps everything, except that two-digit groups
			// drop tuples with repeats.
			source = source.Where(t =>
			{
				int num = t.Distinct().Count();
				bool sorted = t.SequenceEqual(t.OrderBy(n => n));
				switch (pType)
				{
					case CombinaType.ZX3: return sorted && num == pCount - 1;
					case CombinaType.ZX6: return sorted && num == pCount;
					default: return !flag || num == pCount;
				}
			});
			return source.Where(t =>
			{
				// The sum is over the numbers' values, so "123" gives 6. A bound of -1 is ignored.
				int num = t.Sum(n => int.Parse(all[n]));
				return (pMinSum < 0 || num >= pMinSum) && (pMaxSum < 0 || num <= pMaxSum);
			}).Select(t => string.Concat(t.Select(n => all[n]))).ToList();
		}

		/// <summary>Bet text in one form: numbers and parts separated by ",", Chinese and blank separators turned into ","; pSort sorts the parts of non-positional plays.</summary>
		public static string smethod_144(string pText, PlayBase pInfo, bool pSort)
		{
			// Splits on ASCII and full-width commas and semicolons, whitespace, "|" and "、".
			// Example: "1，2 3|4" gives "1,2,3,4".
			List<string> list = Regex.Split(pText ?? "", @"[，,;；\s|、]+").Where(t => t != "").ToList();
			if (pSort && pInfo != null && !smethod_258(pInfo.Play))
			{
				// In a positional play each part is a position, so the order is kept. Other plays
				// drop duplicates and sort ordinally, so "3,1,3" gives "1,3".
				list = list.Distinct().OrderBy(t => t, StringComparer.Ordinal).ToList();
			}
			return string.Join(",", list);
		}

		/// <summary>The codes of the bet text; pError names the first part that is no code of the play (and is left out).</summary>
		public static List<string> BetContentValidate(string pText, int pCodeCount, string pPlay, ref string pError)
		{
			LotteryGroup lotteryGroup = Group();
			// The allowed codes are 龙, 虎 and 和 for 龙虎 plays, the four characters for 大小单双, and the
			// group's numbers otherwise.
			List<string> all = smethod_266(pPlay) ? smethod_105("龙虎和") : (pPlay.Contains("大小单双") ? smethod_105("大小单双") : AllNumbers(lotteryGroup));
			List<string> list = new List<string>();
			foreach (string text in smethod_86(pText, ",", -1))
			{
				List<string> list2 = Numbers(text, lotteryGroup);
				// A part is valid when it is itself an allowed code. It is also valid when it
				// splits wholly into allowed numbers and then either has no repeats (positional
				// plays) or holds exactly pCodeCount numbers. Examples: with three SSC numbers
				// "123" passes and "12" fails. In 11X5, "011" splits to just "01", which leaves a
				// character over, so it fails.
				bool flag = all.Contains(text) || (list2.Count > 0 && string.Concat(list2) == text && list2.All(all.Contains)
					&& (smethod_258(pPlay) ? list2.Distinct().Count() == list2.Count : (list2.Count == pCodeCount || text == "*")));
				// A positional play also accepts "*" for a position with no numbers.
				if (flag || (smethod_258(pPlay) && text == "*"))
				{
					list.Add(text);
				}
				else if (pError == "")
				{
					// Only the first bad part is reported, and only if pError was "" on entry.
					pError = $"号码【{text}】格式错误！";
				}
			}
			return list;
		}

		/// <summary>
		/// Uses the multiplicative formula. Each running product is divisible by i, so every step
		/// is exact. Example: C(5,2) gives 1*4/1 = 4 and then 4*5/2 = 10. An out-of-range k gives
		/// 0.
		/// </summary>
		private static long Combination(int n, int k)
		{
			if (k < 0 || k > n)
			{
				return 0L;
			}
			long num = 1L;
			for (int i = 1; i <= k; i++)
			{
				num = num * (n - k + i) / i;
			}
			return num;
		}

		/// <summary>Bets (注数) of the codes under the play; pRXWZ are the chosen positions of a 任选 play.</summary>
		public static int GetBetsCodeCount(List<string> pCodeList, string pPlay, List<int> pRXWZ)
		{
			List<string> list = (pCodeList ?? new List<string>()).Where(t => t != "").ToList();
			PlayBase playBase = PlayInfo(pPlay);
			// The play's CodeCount, or 1 when the play is unknown.
			int num = playBase?.CodeCount ?? 1;
			LotteryGroup lotteryGroup = Group();
			int num2 = Width(lotteryGroup);
			bool flag = smethod_260(pPlay) && pRXWZ != null && pRXWZ.Count > 0;
			if (smethod_258(pPlay))
			{
				// For each position, the count of numbers is its length divided by the number
				// width, with "*" counting 0. Example: "135", "*" and "24" give 3, 0 and 2.
				List<int> list2 = list.Select(t => t == "*" ? 0 : t.Length / num2).ToList();
				if (!flag && !smethod_260(pPlay))
				{
					// A plain positional play multiplies the position counts, so one "*" makes the
					// total 0. Example: 3, 2 and 2 give 12.
					return list2.Count == 0 ? 0 : list2.Aggregate(1, (a, b) => a * b);
				}
				// A 任选 positional play adds up, over every choice of CodeCount positions, the
				// product of their counts. Example: counts 3, 0 and 2 with CodeCount 2 give 0 + 6
				// + 0 = 6.
				return (int)Subsets(Enumerable.Range(0, list2.Count).ToList(), num).Sum(t => t.Aggregate(1L, (a, b) => a * list2[b]));
			}
			// True when every code is a single number, or is not digits at all (such as 龙). False
			// means some code holds a whole multi-number bet.
			bool flag2 = list.All(t => t.Length <= num2 || !char.IsDigit(t[0]));
			long num3;
			// Each code is one bet for codes that are whole bets, single-number plays, 不定位-type
			// plays, 龙虎, 大小单双 and 涨跌.
			if (!flag2 || num == 1 || smethod_259(pPlay) && !pPlay.Contains("任选复式") || smethod_266(pPlay) || pPlay.Contains("大小单双") || pPlay.Contains("涨跌"))
			{
				num3 = list.Count;
			}
			else if (pPlay.Contains("组三"))
			{
				// 组三 takes an ordered pair of numbers (one doubled, one single), so n(n-1) bets.
				// Example: 4 numbers give 12.
				num3 = list.Count * (list.Count - 1);
			}
			else if (smethod_273(pPlay) || pPlay.Contains("任选复式"))
			{
				// 组 and 任选复式 plays choose CodeCount of the numbers. Example: 5 numbers in a
				// 3-number 组 give C(5,3) = 10.
				num3 = Combination(list.Count, num);
			}
			else
			{
				num3 = list.Count;
			}
			// A 任选 play with chosen positions multiplies by C(positions, CodeCount). Example: 10
			// bets over 4 positions choosing 2 give 60.
			return (int)(flag ? num3 * Combination(pRXWZ.Count, num) : num3);
		}

		/// <summary>
		/// Lazily yields every CodeCount-sized subset in order, each as a fresh list. Example:
		/// [0,1,2] choosing 2 gives [0,1], [0,2] and [1,2]. A count above the list size yields
		/// nothing.
		/// </summary>
		private static IEnumerable<List<int>> Subsets(List<int> pList, int pCount)
		{
			if (pCount == 0)
			{
				yield return new List<int>();
				yield break;
			}
			for (int i = 0; i <= pList.Count - pCount; i++)
			{
				foreach (List<int> item in Subsets(pList.Skip(i + 1).ToList(), pCount - 1))
				{
					item.Insert(0, pList[i]);
					yield return item;
				}
			}
		}

		/// <summary>Places of the draw each bet is checked against: the play's, or for 任选 every choice among the chosen positions.</summary>
		public static List<List<int>> smethod_293(string pPlayType, string pPlayName, List<int> pRXWZ, List<string> pCodeList)
		{
			PlayBase playBase = smethod_289(pPlayType, pPlayName);
			if (playBase == null)
			{
				// An unknown play gives no places, so VerificationCode counts no wins.
				return new List<List<int>>();
			}
			if (smethod_260(playBase.Play) && pRXWZ != null && pRXWZ.Count > 0)
			{
				// The positions are sorted, so every subset lists places from left to right.
				return Subsets(pRXWZ.OrderBy(t => t).ToList(), playBase.CodeCount).ToList();
			}
			return new List<List<int>> { playBase.IndexList };
		}

		private static string Result(List<string> pOpen, List<int> pWZ, LotteryGroup pGroup, string pPlay)
		{
			// Gives 龙 when the first place is higher, 虎 when the second is, and 和 when they are
			// equal. Example: 7 against 3 gives 龙. Without exactly two places the result is "",
			// which matches no code.
			if (smethod_266(pPlay) && pWZ.Count == 2)
			{
				int num = int.Parse(pOpen[pWZ[0]]), num2 = int.Parse(pOpen[pWZ[1]]);
				return num > num2 ? "龙" : (num < num2 ? "虎" : "和");
			}
			return "";
		}

		/// <summary>
		/// Winning bets of the codes against the draw at each place list of pWZList. pState is "撤" when the draw has no code
		/// (cancelled); pText gets the draw's numbers at the places.
		/// </summary>
		public static int VerificationCode(string pPlay, List<List<int>> pWZList, List<string> pOpenList, List<string> pCodeList, ref string pText, out string pState)
		{
			pState = "";
			LotteryGroup lotteryGroup = Group();
			int num = Width(lotteryGroup);
			// No draw, or any empty or "撤" number, means a cancelled draw: zero wins and pState
			// "撤".
			if (pOpenList == null || pOpenList.Count == 0 || pOpenList.Any(t => t == "" || t == "撤"))
			{
				pState = "撤";
				return 0;
			}
			List<string> list = (pCodeList ?? new List<string>()).Where(t => t != "").ToList();
			bool flag = smethod_260(pPlay);
			int num2 = 0;
			List<string> list2 = new List<string>();
			foreach (List<int> item in pWZList)
			{
				if (item.Any(t => t >= pOpenList.Count))
				{
					// A place list that reaches beyond the draw's numbers is skipped.
					continue;
				}
				List<string> open = item.Select(t => pOpenList[t]).ToList();
				// Keeps the draw's numbers at each place list, which pText later gets joined by
				// spaces.
				list2.Add(string.Join(",", open));
				if (smethod_258(pPlay))
				{
					bool win = true;
					for (int i = 0; i < item.Count; i++)
					{
						// In a 任选 play the codes are indexed by draw position. Otherwise the i-th
						// code belongs to the i-th place. A place list wins only when every
						// place's number is in its code.
						int num3 = flag ? item[i] : i;
						win &= num3 < list.Count && Numbers(list[num3], lotteryGroup).Contains(open[i]);
					}
					num2 += win ? 1 : 0;
				}
				else if (smethod_266(pPlay))
				{
					// Each code equal to the 龙虎 result counts as one win.
					num2 += list.Count(t => t == Result(pOpenList, item, lotteryGroup, pPlay));
				}
				else if (pPlay.Contains("大小单双") || pPlay.Contains("涨跌"))
				{
					int value = int.TryParse(open[0], out int n) ? n : -1;
					int big = lotteryGroup == LotteryGroup.GPPK10 ? 6 : 5;
					// 大 means at least 5, or at least 6 for PK10, and 单 means odd. Example: an SSC
					// 7 wins both 大 and 单. A code equal to the drawn number also wins.
					num2 += list.Count(t => t == open[0] || (value >= 0 && ((t == "大" && value >= big) || (t == "小" && value < big) || (t == "单" && value % 2 == 1) || (t == "双" && value % 2 == 0))));
				}
				else if (list.All(t => t.Length <= num))
				{
					// Single-number codes are padded to the group's width, so "1" matches a drawn
					// "01".
					List<string> set = list.Select(t => t.PadLeft(num, '0')).ToList();
					if (item.Count == 1 || (smethod_259(pPlay) && !pPlay.Contains("任选复式")))
					{
						// With one place, or in a 不定位-type play, every code that appears in the
						// draw counts as one win.
						num2 += set.Count(open.Contains);
					}
					else if (pPlay.Contains("任选复式"))
					{
						PlayBase playBase = PlayInfo(pPlay);
						// 任选复式 wins C(matched codes, CodeCount) bets. Example: 4 drawn codes with
						// CodeCount 3 give 4.
						num2 += (int)Combination(set.Count(open.Contains), playBase?.CodeCount ?? 1);
					}
					else if (smethod_273(pPlay))
					{
						int num4 = open.Distinct().Count();
						// 组三 needs exactly two distinct numbers. 组六, two-digit groups and 组选 need
						// them all distinct, and other 组 plays need more than one.
						bool flag2 = pPlay.Contains("组三") ? num4 == 2 : (pPlay.Contains("组六") || num == 2 || pPlay.Contains("组选") ? num4 == open.Count : num4 > 1);
						num2 += flag2 && open.All(set.Contains) ? 1 : 0;
					}
					else
					{
						// Anything else wins only with a single place whose number was chosen.
						num2 += open.All(set.Contains) && open.Count == 1 ? 1 : 0;
					}
				}
				else
				{
					string text = string.Concat(open);
					string sorted = string.Concat(open.OrderBy(t => t));
					// With whole-bet codes, a 组 play compares sorted numbers, so "312" wins on a
					// draw of 1, 2, 3. 不定位 and 任选复式 plays need every number of the code in the
					// draw, and other plays need the exact text.
					num2 += list.Count(t => smethod_273(pPlay) ? string.Concat(Numbers(t, lotteryGroup).OrderBy(x => x)) == sorted : (smethod_259(pPlay) || pPlay.Contains("任选复式") ? Numbers(t, lotteryGroup).All(open.Contains) : t == text));
				}
			}
			pText = string.Join(" ", list2);
			return num2;
		}

		/// <summary>Won: for a 任选 play with 中奖个数 set, the winning count is one of them; else any win.</summary>
		public static bool smethod_297(int pCount, string pPlay, List<int> pRXZJList) => (smethod_260(pPlay) && pRXZJList != null && pRXZJList.Count > 0) ? pRXZJList.Contains(pCount) : pCount > 0;

		/// <summary>Settles every group of the plan against the draw codes: win or cancel.</summary>
		public static void smethod_295(BetsScheme pScheme, SCPlan pPlan, List<string> pOpenList)
		{
			// 中奖个数 come from the scheme's FNBase when it is present, and otherwise are parsed from
			// the plan's RXZJ.
			List<int> list = pScheme?.SchemeInfo?.fnbase_0?.RXZJList ?? FNBase.ParseIntList(pPlan.RXZJ);
			foreach (BetsCode betsCode in pPlan.ZuKeyDic.Values)
			{
				string text = "";
				int num = VerificationCode(pPlan.Play, smethod_293(pPlan.PlayType, pPlan.PlayName, pPlan.RXWZ, betsCode.CodeList), pOpenList, betsCode.CodeList, ref text, out string text2);
				// Each group is cancelled when the draw is, and it can only be marked a win when
				// it is not cancelled.
				betsCode.IsCancel = text2 == "撤";
				betsCode.IsWin = !betsCode.IsCancel && smethod_297(num, pPlan.Play, list);
			}
		}

		/// <summary>Codes as shown: positions with "|", other codes with ",".</summary>
		public static string smethod_276(List<string> pCodeList, string pPlay) => string.Join(smethod_258(pPlay) ? "|" : ",", pCodeList ?? new List<string>());

		#endregion
	}
}
