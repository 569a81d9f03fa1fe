using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace IntelligentPlanning
{
	/// <summary>Helpers of the platform and editor files: play tests, joins, control states and grids (the shared work is Class1's).</summary>
	internal static class CommFunc
	{
		/// <summary>
		/// These tests match the marker anywhere in the play name. The combined tests, such as
		/// CheckPlayIsRXDS, require both markers, and CheckPlayIsRX is true for any name containing
		/// 任.
		/// </summary>
		public static bool CheckPlayIsDS(string pPlay) => pPlay.Contains("单式");

		public static bool CheckPlayIsFS(string pPlay) => pPlay.Contains("复式");

		public static bool CheckPlayIsHZ(string pPlay) => pPlay.Contains("和值");

		public static bool CheckPlayIsLH(string pPlay) => Class1.smethod_266(pPlay);

		public static bool CheckPlayIsRX(string pPlay) => pPlay.Contains("任");

		public static bool CheckPlayIsZX(string pPlay) => pPlay.Contains("直选");

		public static bool CheckPlayIsRXDS(string pPlay) => CheckPlayIsRX(pPlay) && CheckPlayIsDS(pPlay);

		public static bool CheckPlayIsZXDS(string pPlay) => CheckPlayIsZX(pPlay) && CheckPlayIsDS(pPlay);

		public static bool CheckPlayIsZXFS(string pPlay) => CheckPlayIsZX(pPlay) && CheckPlayIsFS(pPlay);

		public static int GetPK10PlayIndex(string pPlay) => Class1.smethod_298(pPlay);

		public static int GetPlayNumberIndex(string pPlay) => Class1.smethod_298(pPlay);

		public static int GetBetsCodeCount(List<string> pCodeList, string pPlay, List<int> pRXWZ) => Class1.GetBetsCodeCount(pCodeList, pPlay, pRXWZ);

		public static string ConcatNumbers(List<string> pList) => Class1.rbriGeXpnX(pList);

		public static string GetNumberString(List<string> pList) => Class1.rbriGeXpnX(pList);

		public static string ConvertListToString<T>(IEnumerable<T> pList, string pSep) => Class1.Join(pList, pSep);

		public static string IntListToString(List<int> pList, string pSep) => Class1.Join(pList, pSep);

		public static string JoinIntList(List<int> pList, string pSep) => Class1.Join(pList, pSep);

		public static string JoinList(List<string> pList, string pSep) => Class1.Join(pList, pSep);

		public static string ListToString(List<string> pList, string pSep) => Class1.Join(pList, pSep);

		public static List<string> SplitStringNoBlank(string pText, string pSep, int pCount) => Class1.smethod_86(pText, pSep, pCount);

		/// <summary>
		/// Union drops duplicates and keeps first-seen order, pList1 first. For example, {"1","2"}
		/// with {"2","3"} gives {"1","2","3"}. A null list throws.
		/// </summary>
		public static List<string> GetListUnion(List<string> pList1, List<string> pList2) => pList1.Union(pList2).ToList();

		public static List<string> GetKeyList<T>(Dictionary<string, T> pDic) => Class1.smethod_187(pDic);

		public static string GetSubString(string pText, string pStart, string pEnd, int pIndex) => Class1.SelectString(pText, pStart, pEnd, pIndex);

		/// <summary>Turns \uXXXX escapes into their characters.</summary>
		public static string UnicodeDecode(string pText) => Regex.Replace(pText ?? "", @"\\u([0-9a-fA-F]{4})", m => ((char)System.Convert.ToInt32(m.Groups[1].Value, 16)).ToString());

		public static string FormatNumber(double pValue, bool pRound) => Class1.smethod_254(pValue, pRound);

		public static bool IsDigit(string pText, ref string pError) => Class1.smethod_281(pText, ref pError);

		// FBAO passes its captcha (base64 PNG) as the last argument
		public static string InputBox(string pHint, string pDefault, string pTitle, bool pIsPassword, string pImage) => Class1.smethod_57(pHint, pDefault, pTitle, pIsPassword, "", pImage);

		/// <summary>
		/// Same Class1.smethod_57 call as InputBox, except that pChars is passed through and no
		/// image argument is given.
		/// </summary>
		public static string ShowInputDialog(string pHint, string pDefault, string pTitle, bool pIsPassword, string pChars) => Class1.smethod_57(pHint, pDefault, pTitle, pIsPassword, pChars);

		public static void SaveControlInfo(List<Control> pList, string pPath) => Class1.smethod_0(pList, pPath);

		public static void LoadControlInfo(List<Control> pList, string pPath) => Class1.smethod_1(pList, pPath);

		public static void SaveOtherControlInfo(List<Control> pList, string pPath) => Class1.smethod_2(pList, pPath);

		public static void LoadOtherControlInfo(List<Control> pList, string pPath) => Class1.smethod_3(pList, pPath);

		/// <summary>
		/// SetConfigListButton, GetConfigListButton, SetConfigListCombox and GetConfigListCombox
		/// make the same calls as SaveControlInfo, LoadControlInfo, SaveOtherControlInfo and
		/// LoadOtherControlInfo, in that order.
		/// </summary>
		public static void SetConfigListButton(List<Control> pList, string pPath) => Class1.smethod_0(pList, pPath);

		public static void GetConfigListButton(List<Control> pList, string pPath) => Class1.smethod_1(pList, pPath);

		public static void SetConfigListCombox(List<Control> pList, string pPath) => Class1.smethod_2(pList, pPath);

		public static void GetConfigListCombox(List<Control> pList, string pPath) => Class1.smethod_3(pList, pPath);

		public static void SetStandardCheckBoxes(List<CheckBox> pList) => Class1.smethod_375(pList);

		public static void SetButtonOriStyle(List<CheckBox> pList) => Class1.smethod_375(pList);

		public static void LabelFont(List<Label> pList) => Class1.smethod_382(pList);

		public static void SetComboBoxItems(ComboBox pComboBox, List<string> pList) => Class1.smethod_386(pComboBox, pList);

		public static void InitFNList(ComboBox pComboBox, List<string> pList) => Class1.smethod_386(pComboBox, pList);

		public static void SelectedFNNum(ComboBox pComboBox, string pText) => Class1.smethod_385(pComboBox, pText);

		public static void SetErrorHint(ErrorProvider pProvider, Control pControl, string pHint) => Class1.smethod_142(pProvider, pControl, pHint);

		public static void SelectLine(DataGridView pGrid, string pValue, int pColumn) => Class1.smethod_387(pGrid, pValue, pColumn);

		public static void SelectRow(DataGridView pGrid, int pIndex)
		{
			// Out-of-range indexes, including -1 and any index on an empty grid, do nothing.
			if (pIndex >= 0 && pIndex < pGrid.RowCount)
			{
				// Clearing first means only this row is left selected, even in a multi-select
				// grid.
				pGrid.ClearSelection();
				pGrid.Rows[pIndex].Selected = true;
				// Scrolls so the chosen row becomes the first visible one.
				pGrid.FirstDisplayedScrollingRowIndex = pIndex;
			}
		}

		public static void SetFontSizeAll(DataGridView pGrid, int pSize) => Class1.smethod_395(pGrid, pSize);

		public static void SetGridOption(DataGridView pGrid, int pSize) => Class1.smethod_395(pGrid, pSize);

		public static void SetRowCount(DataGridView pGrid, int pCount) => Class1.smethod_397(pGrid, pCount);
	}

	/// <summary>Issue forms of the platforms.</summary>
	internal static class Method
	{
		/// <summary>App issue to the platform's "yyyyMMdd-NNN" (pToApp: back without "-"); other issues unchanged.</summary>
		public static string FormatExpect(string pExpect, string pLotteryID, bool pToApp)
		{
			// Null becomes empty, and dashes are removed first, so input with or without a dash
			// gives the same result. For example, "20123456789" becomes "20123456-789", and with
			// pToApp it stays "20123456789". A value such as "123-45" fails the length or pattern
			// test and comes back as "12345".
			string text = (pExpect ?? "").Replace("-", "");
			return pToApp || text.Length <= 8 || !Regex.IsMatch(text, @"^20\d{6}\d+$") ? text : text.Substring(0, 8) + "-" + text.Substring(8);
		}
	}

	/// <summary>The edit menu of a text box.</summary>
	internal static class ContextMenuStripHelper
	{
		/// <summary>
		/// Each call builds a new menu whose items are Cut, Copy, Paste and Select All. Each
		/// handler captures pTextBox and acts on it when clicked.
		/// </summary>
		public static ContextMenuStrip GetContextMenuStrip(TextBoxBase pTextBox)
		{
			ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
			contextMenuStrip.Items.Add("剪切", null, (s, e) => pTextBox.Cut());
			contextMenuStrip.Items.Add("复制", null, (s, e) => pTextBox.Copy());
			contextMenuStrip.Items.Add("粘贴", null, (s, e) => pTextBox.Paste());
			contextMenuStrip.Items.Add("全选", null, (s, e) => pTextBox.SelectAll());
			return contextMenuStrip;
		}
	}
}
