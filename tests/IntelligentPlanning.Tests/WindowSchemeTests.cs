/*
 * Drives the main window's scheme, times-scheme, history, statistics and gain-trend features
 * through the shared WindowFixture, calling event handlers by name and reading private fields by
 * reflection. Modal dialogs are answered by queued handlers: OnDialog and its wrappers (Input,
 * Folder, InputFN, Times) add a match/act pair to the static pending list before the call that
 * opens the dialog. Answer, installed as WindowFixture.Dialog, gives each dialog to the first pair
 * that matches it, or cancels it. The constructor sets OK answers and cancels any open edit, and
 * Dispose restores cancel answers and drops unused handlers. Tests share window state such as the
 * Class11 lists, so several check what exists before adding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IntelligentPlanning;
using Xunit;

[Collection("Window")]
public class WindowSchemeTests : IDisposable
{
	/// <summary>
	/// One fixture shared by the "Window" collection, so schemes, times schemes and login state
	/// carry over from test to test.
	/// </summary>
	private readonly WindowFixture f;

	public WindowSchemeTests(WindowFixture fixture)
	{
		f = fixture;
		// The licence-check start runs only while bool_0 is false, so later tests on the same
		// window skip it.
		if (!f.Get<bool>("bool_0"))
		{
			f.RunAfterLicenceCheck();
		}
		// Message boxes are confirmed and every modal form is routed to Answer. Cancelling the
		// scheme edit first clears any edit an earlier test left open.
		WindowFixture.Answer = text => DialogResult.OK;
		WindowFixture.Dialog = Answer;
		f.Call("Ckb_CancelScheme_Click", null, null);
	}

	public void Dispose()
	{
		// Puts back the cancelling defaults so dialogs opened after this class are refused.
		WindowFixture.Answer = text => DialogResult.Cancel;
		WindowFixture.Dialog = form => form.DialogResult = DialogResult.Cancel;
		// Handlers queued but never used are dropped so they cannot answer a later test's dialog.
		pending.Clear();
	}

	/// <summary>
	/// Walks the type and each base type, because GetField with NonPublic does not return private
	/// fields declared on a base class. When no level has the field it throws
	/// MissingFieldException, which Answer treats as "no match".
	/// </summary>
	internal static object Field(object o, string name)
	{
		for (Type t = o.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo info = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null)
			{
				return info.GetValue(o);
			}
		}
		throw new MissingFieldException(o.GetType().Name, name);
	}

	/// <summary>
	/// Queue of (matcher, action) pairs in the order tests expect dialogs. It is locked because
	/// Answer runs from the fixture's dialog watcher while tests add to it.
	/// </summary>
	private static readonly List<Tuple<Func<Form, bool>, Action<Form>>> pending = new List<Tuple<Func<Form, bool>, Action<Form>>>();

	/// <summary>Hands the next modal dialog of type T to act (which closes it), through the fixture's dialog watcher.</summary>
	private void OnDialog<T>(Action<T> act) where T : Form => OnDialog(form => form.GetType() == typeof(T), form => act((T)form));

	/// <summary>
	/// Queue the answer before the call that opens the dialog: the dialog is modal, so the call
	/// returns only after it is answered.
	/// </summary>
	private void OnDialog(Func<Form, bool> match, Action<Form> act)
	{
		lock (pending)
		{
			pending.Add(Tuple.Create(match, act));
		}
	}

	/// <summary>Answers the folder dialog (Class1.smethod_112) with path: Mono's dialog form keeps its FolderBrowserDialog as owner.</summary>
	private void Folder(string path) => OnDialog(form => Field(form, "owner") is FolderBrowserDialog, form =>
	{
		((FolderBrowserDialog)Field(form, "owner")).SelectedPath = path;
		// Setting DialogResult on a modal form closes it and makes its ShowDialog return OK.
		form.DialogResult = DialogResult.OK;
	});

	/// <summary>
	/// Called for each modal form the watcher sees; picks and removes the first queued pair whose
	/// matcher accepts the form.
	/// </summary>
	private static void Answer(Form form)
	{
		Tuple<Func<Form, bool>, Action<Form>> next;
		lock (pending)
		{
			// A matcher that reads a missing field (Folder's "owner" on a form without one) counts
			// as a miss, so the search goes on.
			next = pending.FirstOrDefault(t => { try { return t.Item1(form); } catch (MissingFieldException) { return false; } });
			// When nothing matched, next is null and Remove finds nothing to remove.
			pending.Remove(next);
		}
		if (next == null)
		{
			// Dialogs no test asked for are cancelled rather than left open.
			form.DialogResult = DialogResult.Cancel;
		}
		else
		{
			// The action runs after the lock is released, so one that opens a further dialog does
			// not hold the list while that dialog waits for its own answer.
			next.Item2(form);
		}
	}

	/// <summary>Answers the program's input box (Class1.smethod_57) with text.</summary>
	private void Input(string text) => OnDialog<Form>(form =>
	{
		// OnDialog<Form> matches the exact type Form, so subclasses such as FrmBatchEdit never
		// reach this handler. Single() throws unless the form has exactly one TextBox.
		form.Controls.OfType<TextBox>().Single().Text = text;
		form.DialogResult = DialogResult.OK;
	});

	/// <summary>
	/// Sets the Text of a control held in a private field of an editor or form.
	/// </summary>
	private void Text(object editor, string field, string value) => ((Control)Field(editor, field)).Text = value;

	/// <summary>
	/// The scheme name method_117 returns, which the asserts treat as the selected scheme.
	/// </summary>
	private string Selected() => (string)f.Call("method_117");

	[Fact]
	public void SchemeLifeCycleThroughTheWindow()
	{
		// Starts from no schemes at all; list_8 is the scheme name list the later asserts read.
		f.Call("Ckb_ClearScheme_Click", null, null);
		Assert.Empty(Class11.list_8);
		// The kind is chosen before the add; the add then asks for the name through the input box
		// answered by Input.
		f.OnUi(() => f.Get<ComboBox>("Cbb_FNCHType").Text = "开某投某");
		Input("方案A");
		f.Call("Ckb_AddScheme_Click", null, null);
		Assert.Equal("方案A", Selected());
		string path = f.OnUi(() => f.Window.SchemePath);
		// Each scheme is saved as one file whose name starts with the scheme name and a hyphen.
		Assert.Single(Directory.GetFiles(path, "方案A-*.txt"));

		f.Call("Ckb_EditScheme_Click", null, null);
		Assert.True(f.Get<bool>("bool_1")); // Pnl_SchemeInfo enabled (Tab_Main itself waits for a platform login)
		object editor = f.Get<object>("FN_KMTM");
		f.OnUi(() => { Text(editor, "Txt_KCValue", "1 2"); Text(editor, "Txt_BetsValue", "3 4 5"); Text(editor, "Txt_BTPlan", "1,2,4"); });
		f.Call("Ckb_SaveScheme_Click", null, null);
		// On failure the window's messages are shown, which tells why the save was refused.
		Assert.False(f.Get<bool>("bool_1"), string.Join(";", WindowFixture.Messages));
		var kmtm = (ConfigurationStatus.FNKMTM)Class11.scaccountData_0.SchemeDic["方案A"].fnbase_0;
		Assert.Equal("3 4 5", kmtm.BetsValue);
		// The plan text "1,2,4" is kept split at the commas, as "1", "2", "4".
		Assert.Equal(new[] { "1", "2", "4" }, kmtm.list_0);

		f.Call("Ckb_EditScheme_Click", null, null);
		f.OnUi(() => { Text(editor, "Txt_BetsValue", "9"); Text(editor, "Txt_KCValue", ""); });
		f.Call("Ckb_SaveScheme_Click", null, null); // refused: the opened numbers are missing
		Assert.Equal("请输入开出的号码！", WindowFixture.Messages.Last());
		Assert.True(f.Get<bool>("bool_1"));
		// Cancelling puts the saved values back in the editor, so the unsaved "9" is gone.
		f.Call("Ckb_CancelScheme_Click", null, null);
		Assert.Equal("3 4 5", f.OnUi(() => ((Control)Field(editor, "Txt_BetsValue")).Text));

		Input("方案B");
		// The copy takes the selected scheme's settings under the new name and becomes the
		// selection.
		f.Call("Ckb_CopyScheme_Click", null, null);
		Assert.Equal("方案B", Selected());
		Assert.Equal("3 4 5", ((ConfigurationStatus.FNKMTM)Class11.scaccountData_0.SchemeDic["方案B"].fnbase_0).BetsValue);

		// Batch edit sets the plan "5,10" on every scheme, as the next assert checks over all of
		// SchemeDic.
		OnDialog<FrmBatchEdit>(form =>
		{
			((Control)Field(form, "Txt_BTPlan")).Text = "5,10";
			Invoke(form, "Ckb_Ok_Click");
		});
		f.Call("Ckb_BatchEdit_Click", null, null);
		Assert.All(Class11.scaccountData_0.SchemeDic.Values, t => Assert.Equal(new[] { "5", "10" }, t.fnbase_0.list_0));

		// A fresh folder per run, so the import below sees only this export.
		string export = Path.Combine(Path.GetTempPath(), "WinB-export-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(export);
		Input("倍投X");
		f.Call("Ckb_AddBTFN_Click", null, null); // exported and imported with the schemes (GJBTScheme folder)
		Folder(export);
		f.Call("Ckb_ExportScheme_Click", null, null);
		// Deletes the selected scheme, 方案B after the copy, together with its file.
		f.Call("Ckb_DeleteScheme_Click", null, null);
		Assert.Equal(new[] { "方案A" }, Class11.list_8);
		Assert.Empty(Directory.GetFiles(path, "方案B-*.txt"));
		// After method_119 no scheme is left in memory, so the import below must bring both back.
		f.Call("method_119");
		Assert.Empty(Class11.scaccountData_0.SchemeDic);

		// Folder is queued again, because each queued answer is used up by one dialog.
		Folder(export);
		f.Call("Ckb_ImportScheme_Click", null, null);
		// The import reports two schemes and the one times scheme exported with them.
		Assert.Equal("成功导入2个方案和1个倍投方案！", WindowFixture.Messages.Last());
		Assert.Equal(new[] { "倍投X" }, Class11.list_7);
		Assert.Equal(new[] { "方案A", "方案B" }, Class11.list_8);
		Assert.Equal("3 4 5", ((ConfigurationStatus.FNKMTM)Class11.scaccountData_0.SchemeDic["方案B"].fnbase_0).BetsValue);
		Assert.Equal(new[] { "5", "10" }, Class11.scaccountData_0.SchemeDic["方案B"].fnbase_0.list_0);
		// The grid shows one row per imported scheme.
		Assert.Equal(2, f.OnUi(() => f.Get<DataGridView>("Egv_SchemeList").RowCount));

		// a name that another extends after a hyphen: saving 方案A keeps 方案A-1's file, and a reload keeps the whole name
		Input("方案A-1");
		f.Call("Ckb_AddScheme_Click", null, null);
		// method_115 is called with 方案A; the next assert checks that 方案A-1's file survives it.
		f.Call("method_115", "方案A", "");
		Assert.Single(Directory.GetFiles(path, "方案A-1-*.txt"));
		f.OnUi(() => { Class11.scaccountData_0.SchemeDic.Clear(); Class11.list_8.Clear(); });
		// The scheme folder is read back into emptied collections, and every name, hyphenated or
		// not, must return.
		f.Call("method_113", path, false);
		Assert.Equal(new[] { "方案A", "方案A-1", "方案B" }, Class11.list_8);
		// batch edit with no row selected opens with no scheme to start from
		f.OnUi(() => f.Get<DataGridView>("Egv_SchemeList").ClearSelection());
		// There is no assert here: the test only needs the batch edit to open without throwing
		// when no row is selected.
		f.Call("Ckb_BatchEdit_Click", null, null);
	}

	/// <summary>
	/// Calls a handler the way a click would, with a null sender and EventArgs.Empty.
	/// </summary>
	private void Invoke(object o, string method) => o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, new object[] { null, EventArgs.Empty });

	/// <summary>Answers FrmInputFN with the scheme name.</summary>
	private void InputFN(string name) => OnDialog<FrmInputFN>(form =>
	{
		((Control)Field(form, "Cbb_FNName")).Text = name;
		// Confirms FrmInputFN with the typed scheme name.
		Invoke(form, "Ckb_Ok_Click");
	});

	[Theory]
	[InlineData("开某投某", "FN_KMTM", "Txt_KCValue=1;Txt_BetsValue=2 3")]
	[InlineData("遗漏出号", "FN_YLCH", "Nm_YLCount=3")]
	[InlineData("足迹出号", "FN_ZJCH", "Nm_ModeExpect=2")]
	[InlineData("高级定码轮换", "FN_GJDMLH", "Txt_Value=1 2|3")]
	[InlineData("随机出号", "FN_SJCH", "Nm_SJCount=5")]
	[InlineData("外接计划", "FN_WJJH", "Txt_Path=plan.txt")]
	[InlineData("冷热温出号", "FN_LRWCH", "Nm_LRWExpect=20")]
	[InlineData("高级开某投某", "FN_GJKMTM", "Txt_Value=1=2 3")]
	[InlineData("龙虎开某投某", "FN_LHKMTM", "Txt_KCValue=1;Txt_LHValue=龙")]
	[InlineData("定码轮换", "FN_DMLH", "Txt_Value=1 2 3")]
	[InlineData("固定取码", "FN_GDQM", "Txt_Value=4 5 6")]
	[InlineData("超级开某投某", "FN_CJKMTM", "Txt_KCValue=1;Txt_BetsValue=2")]
	[InlineData("组合方案出号", "FN_ZHFNCH", "")]
	[InlineData("组合方案轮投", "FN_ZHFNLT", "")]
	public void EachKindIsEditedSavedAndReloadedThroughItsEditor(string kind, string editorName, string edits)
	{
		// The sub-scheme used by the two combination kinds is added only once per window.
		if (!Class11.list_8.Contains("子方案"))
		{
			f.OnUi(() => f.Get<ComboBox>("Cbb_FNCHType").Text = "开某投某");
			Input("子方案");
			f.Call("Ckb_AddScheme_Click", null, null);
		}
		string name = "K" + kind;
		// A scheme left by an earlier run of this row is deleted first, so the add below does not
		// meet a duplicate name.
		if (Class11.list_8.Contains(name))
		{
			f.OnUi(() => Class1.smethod_387(f.Get<DataGridView>("Egv_SchemeList"), name, 1));
			f.Call("Ckb_DeleteScheme_Click", null, null);
		}
		// Each scheme is added with the first kind; the kind under test is picked while editing.
		f.OnUi(() => f.Get<ComboBox>("Cbb_FNCHType").SelectedIndex = 0);
		Input(name);
		f.Call("Ckb_AddScheme_Click", null, null);
		Assert.Equal(name, Selected());
		f.Call("Ckb_EditScheme_Click", null, null);
		f.OnUi(() => f.Get<ComboBox>("Cbb_FNCHType").Text = kind); // the kind is chosen while editing
		Assert.Equal(kind, Class11.scaccountData_0.SchemeDic[name].CHType);
		object editor = f.Get<object>(editorName);
		f.OnUi(() =>
		{
			Text(editor, "Txt_BTPlan", "1,2,4");
			// Edits are "Field=value" pairs split on ';', and each pair is split only at its first
			// '='. So "Txt_Value=1=2 3" sets Txt_Value to "1=2 3", and an empty string gives no
			// edits.
			foreach (string[] edit in edits.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Split(new[] { '=' }, 2)))
			{
				if (Field(editor, edit[0]) is NumericUpDown number)
				{
					// Numeric boxes are set through Value, parsed from the text; other controls
					// through Text.
					number.Value = decimal.Parse(edit[1]);
				}
				else
				{
					Text(editor, edit[0], edit[1]);
				}
			}
		});
		if (kind == "组合方案出号")
		{
			// The name answer is queued before the click that opens FrmInputFN.
			InputFN("子方案");
			f.OnUi(() => Invoke(editor, "Ckb_AddZHFNCH_Click"));
		}
		else if (kind == "组合方案轮投")
		{
			OnDialog<FrmInputZHFNLT>(form =>
			{
				// The group form's handler queues the name answer itself, just before its own add
				// click opens FrmInputFN.
				InputFN("子方案");
				Invoke(form, "Ckb_AddFN_Click");
				Invoke(form, "Ckb_Ok_Click");
			});
			f.OnUi(() => Invoke(editor, "Ckb_AddZHFNLT_Click"));
			// a second group is not offered the scheme the first one holds
			List<string> offered = null;
			OnDialog<FrmInputZHFNLT>(form =>
			{
				// Records the names the second group's FrmInputFN offers, then cancels both forms.
				OnDialog<FrmInputFN>(fn => { offered = (List<string>)Field(fn, "SchemeNameList"); fn.DialogResult = DialogResult.Cancel; });
				Invoke(form, "Ckb_AddFN_Click");
				form.DialogResult = DialogResult.Cancel;
			});
			f.OnUi(() => Invoke(editor, "Ckb_AddZHFNLT_Click"));
			Assert.DoesNotContain("子方案", offered);
		}
		f.Call("Ckb_SaveScheme_Click", null, null);
		Assert.False(f.Get<bool>("bool_1"), string.Join(";", WindowFixture.Messages));
		ConfigurationStatus.Scheme saved = Class11.scaccountData_0.SchemeDic[name];
		Assert.Equal(kind, saved.CHType);
		Assert.Equal(new[] { "1", "2", "4" }, saved.fnbase_0.list_0);
		// The saved text must contain every value typed in, with or without a numeric box.
		string json = saved.GetFileValue(true, false);
		foreach (string value in edits.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Split(new[] { '=' }, 2)[1]))
		{
			Assert.Contains(value, json);
		}
		// When Boolean_0 is true, the saved text must also name the sub-scheme.
		if (saved.Boolean_0)
		{
			Assert.Contains("子方案", json);
		}
		// A round trip: drop the schemes, reload the folder, select, edit and save again. The
		// saved text must then be unchanged, so the editor shows and reads back every stored
		// field.
		Class11.scaccountData_0.SchemeDic.Clear();
		f.Call("method_113", f.OnUi(() => f.Window.SchemePath), false);
		f.OnUi(() => Class1.smethod_387(f.Get<DataGridView>("Egv_SchemeList"), name, 1));
		f.Call("Ckb_EditScheme_Click", null, null);
		f.Call("Ckb_SaveScheme_Click", null, null); // the reloaded values, shown in the editor and read back
		Assert.Equal(json, Class11.scaccountData_0.SchemeDic[name].GetFileValue(true, false));
	}

	/// <summary>
	/// Queues the FrmTimesInput answer: a times value and the count typed into Nud_NoAfter.
	/// </summary>
	private void Times(int times, int noAfter) => OnDialog<FrmTimesInput>(form =>
	{
		((NumericUpDown)Field(form, "Nud_Times")).Value = times;
		((NumericUpDown)Field(form, "Nud_NoAfter")).Value = noAfter;
		Invoke(form, "Ckb_Ok_Click");
	});

	/// <summary>
	/// The times of each row of the named times scheme, in order.
	/// </summary>
	private int[] TimesOf(string name) => Class11.dictionary_15[name].TimesSchemeList.Select(t => t.Times).ToArray();

	[Fact]
	public void TimesSchemesThroughTheWindowAndFromTheCounts()
	{
		f.Call("method_150", true, false); // what opening the 倍投 tab runs
		// ToList copies the names, because each delete changes list_7 while the loop runs.
		foreach (string old in Class11.list_7.ToList())
		{
			f.OnUi(() => Class1.smethod_387(f.Get<DataGridView>("Egv_BTFNMain"), old, 0));
			f.Call("Ckb_DeleteBTFN_Click", null, null);
		}
		Assert.Empty(Class11.dictionary_15);
		Input("倍投A");
		f.Call("Ckb_AddBTFN_Click", null, null);
		Assert.Equal("倍投A", f.Call("method_152"));
		Times(1, 2);
		f.Call("Ckb_AddTimes_Click", null, null);
		Times(3, 1);
		f.Call("Ckb_AddTimes_Click", null, null);
		// Rows keep the order they were added in.
		Assert.Equal(new[] { 1, 3 }, TimesOf("倍投A"));
		Assert.Equal(2, f.OnUi(() => f.Get<DataGridView>("Egv_BTFNTimesList").RowCount));
		Times(5, 1);
		f.Call("Ckb_EditTimes_Click", null, null); // the last row is selected
		Assert.Equal(new[] { 1, 5 }, TimesOf("倍投A"));
		f.Call("Ckb_SaveTimes_Click", null, null);
		string file = AutoBetsWindow.BTFNPath + "倍投A.txt";
		Assert.True(File.Exists(file));
		// The delete takes the selected last row, the 5, leaving the 1.
		f.Call("Ckb_DeleteTimes_Click", null, null);
		Assert.Equal(new[] { 1 }, TimesOf("倍投A"));
		f.Call("Ckb_ClearTimes_Click", null, null);
		Assert.Empty(TimesOf("倍投A"));
		// The file saved before the delete and the clear still holds 1 and 5, so reading the
		// folder back must bring those.
		Class11.dictionary_15.Clear();
		Assert.Equal(1, f.Call("method_147", AutoBetsWindow.BTFNPath)); // the import of a folder of times schemes
		Assert.Equal(new[] { 1, 5 }, TimesOf("倍投A"));
		// Operator "*" with 3 multiplies every row: 1 becomes 3 and 5 becomes 15.
		f.OnUi(() => { f.Get<ComboBox>("Cbb_BTFNEdit").Text = "*"; f.Get<NumericUpDown>("Nm_BTFNEdit").Value = 3; });
		f.Call("Ckb_BTFNEdit_Click", null, null);
		Assert.Equal(new[] { 3, 15 }, TimesOf("倍投A"));

		object zjch = f.Get<object>("FN_ZJCH");
		f.OnUi(() => { Text(zjch, "Txt_BTPlan", "1,3,9"); Invoke(zjch, "Ckb_BTCount_Click"); }); // a scheme's 计算 shows its plan in the BT tab
		Assert.Equal(new[] { 1.0, 3, 9 }, ((List<ConfigurationStatus.TimesData>)Field(f.Get<object>("BT_Main"), "TimesList")).Select(t => t.Times));
		// Each counter computes its table and imports it as a times scheme; Input answers the name
		// prompt with the counter's own name.
		foreach (string count in new[] { "BT_Main", "TB_Main", "HJFG_Main" })
		{
			object counter = f.Get<object>(count);
			Input(count);
			f.OnUi(() =>
			{
				counter.GetType().GetMethod("CountMoneyMain", Type.EmptyTypes).Invoke(counter, null);
				counter.GetType().GetMethod("ImportTimes", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(counter, null); // its 导入倍投 button
			});
			var list = (List<ConfigurationStatus.TimesData>)Field(counter, "TimesList");
			Assert.NotEmpty(list);
			// TB_Main's times are expected multiplied by 100 and rounded, so a Times of 1.5 would
			// be stored as 150; the other counters use them as they are.
			int[] expected = list.Select(t => (int)Math.Round(t.Times * (count == "TB_Main" ? 100 : 1))).ToArray();
			Assert.Equal(expected, TimesOf(count));
			// The imported times scheme is also the one selected afterwards.
			Assert.Equal(count, f.Call("method_152"));
		}
		f.OnUi(() => Class1.smethod_387(f.Get<DataGridView>("Egv_BTFNMain"), "倍投A", 0));
		f.Call("Ckb_DeleteBTFN_Click", null, null);
		// Deleting the times scheme removes its file and its name.
		Assert.False(File.Exists(file));
		Assert.DoesNotContain("倍投A", Class11.list_7);
	}

	/// <summary>The LS/TJ tabs wait for a platform login (Tab_Main); the same login as WindowBetsTests (FBAO stand-in, TXFFC).</summary>
	private void LogIn()
	{
		// Logs in only when not already logged in with TXFFC as the lottery.
		if (Class11.ptbase_0.PTLoginStatus && Class11.configurationStatus_0.Lottery?.ID == "TXFFC")
		{
			return;
		}
		f.OnUi(() =>
		{
			f.Get<ComboBox>("Cbb_LoginPT").Text = "示例十娱乐";
			f.Call("method_61", false);
			f.Get<ComboBox>("Cbb_Lottery").Text = Class11.configurationStatus_0.LotteryDic["TXFFC"].Name;
			// The platform's only line is the fixture host's address, so the login goes there.
			Class11.ptbase_0.LineList = new List<string> { WindowFixture.Hosts["FBAOPort"].BaseUrl };
			Class11.ptbase_0.LineIndex = 0;
			f.Get<TextBox>("Txt_ID").Text = "test01";
			f.Get<TextBox>("Txt_PW").Text = "abc123";
		});
		f.Call("Ckb_Login_Click", null, null);
		// The login counts once draws have arrived in list_0 as well.
		Assert.True(WindowFixture.WaitUntil(() => Class11.ptbase_0.PTLoginStatus && Class11.list_0.Count > 0, 20), string.Join("\n", WindowFixture.Messages));
	}

	/// <summary>After the login, a 定位胆/万位 scheme betting the digits (by default all ten: wins every draw), made through the window.</summary>
	private void DigitsScheme(string name, string digits = "0 1 2 3 4 5 6 7 8 9")
	{
		LogIn();
		// The scheme is built only once per name; later tests reuse it.
		if (!Class11.list_8.Contains(name))
		{
			f.OnUi(() => f.Get<ComboBox>("Cbb_FNCHType").Text = "固定取码");
			Input(name);
			f.Call("Ckb_AddScheme_Click", null, null);
			f.Call("Ckb_EditScheme_Click", null, null);
			object editor = f.Get<object>("FN_GDQM");
			f.OnUi(() =>
			{
				Text(editor, "Cbb_PlayType", "定位胆");
				Text(editor, "Cbb_PlayName", "万位");
				Text(editor, "Txt_Value", digits);
				Text(editor, "Txt_BTPlan", "1");
			});
			f.Call("Ckb_SaveScheme_Click", null, null);
			Assert.Equal("万位", Class11.scaccountData_0.SchemeDic[name].fnbase_0.PlayName);
		}
	}

	/// <summary>
	/// Static, so the download runs once for all tests of this class.
	/// </summary>
	private static bool downloaded;

	/// <summary>下载 (shown as the server's DownMore is on) asks; 取消 changes nothing, 确定 has the draw worker page the server's
	/// history into the draw store (once a window: both buttons then stay disabled).</summary>
	private void DownloadHistory()
	{
		LogIn();
		if (downloaded)
		{
			return;
		}
		CheckBox button = f.Get<CheckBox>("Ckb_DownMore"), button1 = f.Get<CheckBox>("Ckb_DownMore1");
		Assert.True((bool)Field(button, "is_visible") && (bool)Field(button1, "is_visible")); // their own flag: the window itself is not shown
		// the platform's newest draws only (the fixture leaves no draw file of an earlier run)
		Assert.True(WindowFixture.WaitUntil(() => Class11.list_0.Last().Time.Date >= DateTime.Today.AddDays(-1), 20));
		// The first ask is refused: nothing starts and both buttons stay enabled.
		WindowFixture.Answer = text => DialogResult.Cancel;
		f.Call("Ckb_DownMore_Click", null, null);
		// The second ask is confirmed.
		WindowFixture.Answer = text => DialogResult.OK;
		Assert.Equal("要下载最近的历史开奖号码么？", WindowFixture.Messages.Last());
		Assert.False(Class11.bool_15);
		Assert.True(f.OnUi(() => button.Enabled && button1.Enabled));
		f.Call("Ckb_DownMore_Click", null, null);
		Assert.False(f.OnUi(() => button.Enabled || button1.Enabled));
		// Done once bool_15 is false again and the oldest kept draw lies at least three days back.
		Assert.True(WindowFixture.WaitUntil(() => !Class11.bool_15 && Class11.list_0.Last().Time.Date <= DateTime.Today.AddDays(-3), 60));
		downloaded = true;
	}

	[Fact]
	public void MoreDrawHistoryIsDownloadedAndKeptAfterTheNextDraw()
	{
		DownloadHistory();
		// Waits for one more draw after the download, so the test sees whether the history
		// survives it.
		string newest = Class11.list_0[0].Expect;
		Assert.True(WindowFixture.WaitUntil(() => Class11.list_0[0].Expect != newest, 70));
		// the server's history and the platform's newest draws, newest first, as the stand-in drew them; the draw file holds them too
		List<ConfigurationStatus.OpenData> store = Class11.list_0;
		// Ten more recent draws than the store holds are fetched, then skipped up to the store's
		// newest issue, so both lists line up issue by issue. Codes are compared without their
		// commas.
		var drawn = Hosts.Draws.Recent("TXFFC", store.Count + 10).SkipWhile(t => t.Item1 != store[0].Expect).Take(store.Count);
		Assert.Equal(drawn.Select(t => t.Item1 + "\t" + t.Item2.Replace(",", "")), store.Select(t => t.Expect + "\t" + t.Code));
		Assert.True(store.Last().Time.Date <= DateTime.Today.AddDays(-3));
		// The draw file has as many entries as the store.
		Assert.Equal(store.Count, Class1.smethod_41(Class1.smethod_59() + "TXFFC.txt").Count);
	}

	[Fact]
	public void HistoryBackTestOfASchemeIsShown()
	{
		DigitsScheme("全码");
		DownloadHistory();
		DateTime yesterday = DateTime.Today.AddDays(-1);
		f.OnUi(() => { f.Get<ComboBox>("Cbb_LSFN").Text = "全码"; f.Get<DateTimePicker>("Dtp_LSDataRange").Value = yesterday; });
		f.Call("Btn_LSRefresh_Click", null, null);
		Assert.True(WindowFixture.WaitUntil(() => f.OnUi(() => f.Get<Button>("Btn_LSRefresh").Enabled), 30));
		var rows = f.Get<List<ConfigurationStatus.LSDataView>>("list_8");
		ConfigurationStatus.LSDataView row = Assert.Single(rows);
		Assert.Contains("0", row.Value);
		Assert.Contains("9", row.Value);
		// A null LGExpect counts as empty.
		Assert.Equal("", row.LGExpect ?? "");
		// yesterday's runs: every draw up to its end a hit (but the oldest kept, which has no draw before it to count from)
		Assert.Equal((Class11.list_0.Count(t => t.Time.Date <= yesterday) - 1).ToString(), row.LZExpect);
		Assert.Equal("0", row.TodayExpect);
		Assert.Equal(1, f.OnUi(() => f.Get<DataGridView>("Egv_LSDataList").RowCount));
		// The grid's third column shows that run.
		Assert.Equal(row.LZExpect, f.OnUi(() => f.Get<DataGridView>("Egv_LSDataList").Rows[0].Cells[2].Value));
	}

	[Fact]
	public void StatisticsOfASchemeAreShownPerDrawAndDay()
	{
		DigitsScheme("半码", "0 1 2 3 4");
		DownloadHistory();
		f.OnUi(() =>
		{
			f.Get<ComboBox>("Cbb_TJFN").Text = "半码";
			// Prize option index 1 with prize 19.5.
			f.Get<ComboBox>("Cbb_TJPrize").SelectedIndex = 1;
			f.Get<TextBox>("Txt_TJPrize").Text = "19.5";
			f.Get<DateTimePicker>("Dtp_TJDataRange1").Value = DateTime.Today.AddDays(-2);
			f.Get<DateTimePicker>("Dtp_TJDataRange2").Value = DateTime.Today;
		});
		f.Call("Btn_TJRefresh_Click", null, null);
		Assert.True(WindowFixture.WaitUntil(() => f.OnUi(() => f.Get<Button>("Btn_TJRefresh").Enabled), 30));
		var days = f.Get<List<ConfigurationStatus.TJDataView1>>("list_9");
		var draws = f.Get<List<ConfigurationStatus.TJDataView2>>("list_10");
		// One row per day from two days back to today, then the 合计 total row.
		Assert.Equal(new[] { -2, -1, 0 }.Select(t => DateTime.Today.AddDays(t).ToString("yyyy-MM-dd")).Concat(new[] { "合计" }), days.Select(t => t.Date));
		// yesterday by hand: each of its 1440 draws bets five digits on 万位 at FBAO's 1 yuan a note; a hit pays half the 2-yuan prize 19.5
		DateTime yesterday = DateTime.Today.AddDays(-1);
		List<char> firsts = Enumerable.Range(1, 1440).Select(n => Hosts.Draws.Code("TXFFC", Hosts.Draws.Issue("TXFFC", yesterday, n))[0]).ToList();
		Assert.Equal(1440, days[1].BetsCount);
		// Each draw costs five notes at 1, and each hit returns 9.75. With, say, 700 hits: 700 ×
		// 9.75 − 1440 × 5 = −375.
		Assert.Equal(firsts.Count(t => t < '5') * 9.75 - 1440 * 5, days[1].Gain);
		// The per-draw list holds one row per bet draw over the days, leaving out the total row.
		Assert.Equal(days.Take(days.Count - 1).Sum(t => t.BetsCount), draws.Count);
		DataGridView grid = f.Get<DataGridView>("Egv_TJDataList2");
		Assert.Equal(draws.Count, f.OnUi(() => grid.RowCount));
		Assert.Equal("5", f.OnUi(() => grid.Rows[0].Cells[8].Value)); // bets of the draw, read from ValueDic["0"]
	}

	[Fact]
	public void GainTrendOfSettledBetsIsDrawn()
	{
		DigitsScheme("全码");
		ConfigurationStatus.AutoBets bets = (ConfigurationStatus.AutoBets)f.Call("GetAutoBets", "");
		// The plans are copied so the finally block can put them back whatever fails.
		var kept = bets.PlanList.ToList();
		var scheme = new ConfigurationStatus.BetsScheme { SchemeInfo = Class11.scaccountData_0.SchemeDic["全码"] };
		try
		{
			bets.PlanList.Clear();
			// The three draws after the newest, oldest first.
			var draws = Class11.list_0.Skip(1).Take(3).Reverse().ToList();
			foreach (ConfigurationStatus.OpenData draw in draws) // bets on 万位: the drawn digit (a win), or another (a loss)
			{
				// The middle draw bets the next digit, wrapping 9 to 0, so it loses; the other two
				// bet the drawn digit and win.
				string digit = draw == draws[1] ? ((int.Parse(draw.CodeList[0]) + 1) % 10).ToString() : draw.CodeList[0];
				var plan = new ConfigurationStatus.SCPlan { FNName = "全码", LotteryName = Class11.configurationStatus_0.Lottery.Name, PlayType = "定位胆", PlayName = "万位", BeginExpect = draw.Expect, Money = 2, Mode = 19.5, State = "等待开奖" };
				plan.ZuKeyDic["0"] = new ConfigurationStatus.BetsCode { CodeList = new List<string> { digit } };
				// Each plan is settled against its draw before it joins PlanList.
				Assert.True((bool)f.Call("method_104", bets, scheme, plan, false)); // the window settles it
				bets.PlanList.Add(plan);
			}
			f.Call("method_72");
			f.Call("Ckb_QSGain_Click", null, null);
			// With Money 2 and Mode 19.5, a win gains 19.5 − 2 = 17.5 and a loss −2.
			Assert.Equal(new[] { 17.5, -2, 17.5 }, draws.Select(t => AppInfo.QSGainDict[t.Expect].Gain));
			FrmQSGain form = Class11.frmQSGain_0;
			Assert.NotNull(form);
			Assert.Equal(3, f.OnUi(() => ((DataGridView)Field(form, "Egv_QSGainList")).RowCount));
			Assert.Equal(3, f.OnUi(() => ((System.Data.DataTable)Field(form, "chartTable")).Rows.Count));
			f.OnUi(() =>
			{
				// Rendering to a bitmap makes the form and its chart paint once.
				using (var bitmap = new System.Drawing.Bitmap(form.Width, form.Height))
				{
					form.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, form.Width, form.Height));
				}
				form.Close();
			});
			// Closing the form clears Class11.frmQSGain_0.
			Assert.Null(Class11.frmQSGain_0);
		}
		finally
		{
			bets.PlanList.Clear();
			bets.PlanList.AddRange(kept);
			f.Call("method_72");
		}
	}

	[Fact]
	public void ASchemeOfAnotherUserOpensOnlyWithThePassword()
	{
		if (!Class11.list_8.Contains("他人方案"))
		{
			f.OnUi(() => f.Get<ComboBox>("Cbb_FNCHType").Text = "开某投某");
			Input("他人方案");
			f.Call("Ckb_AddScheme_Click", null, null);
		}
		f.OnUi(() => Class1.smethod_387(f.Get<DataGridView>("Egv_SchemeList"), "他人方案", 1));
		ConfigurationStatus.Scheme scheme = Class11.scaccountData_0.SchemeDic["他人方案"];
		// Giving the scheme another creator's code makes it locked: its view name gets 【密】.
		scheme.SchemeCreator = ConfigurationStatus.ShareBets.GetEncodeShareCode("someone-else");
		scheme.IsInputPW = false;
		Assert.Equal("他人方案", Selected());
		Assert.Equal("他人方案【密】", scheme.ViewName);
		// A wrong password leaves the editor closed and shows 密码不正确！.
		Input("wrong");
		f.Call("Ckb_EditScheme_Click", null, null);
		Assert.False(f.Get<bool>("bool_1"));
		Assert.Equal("密码不正确！", WindowFixture.Messages.Last());
		Input(Class11.scaccountData_0.Configuration.FNEncryptKey.Replace("CXG", Class11.string_3647.Replace("CXG", ""))); // the password rule of CheckFNEncrypt
		f.Call("Ckb_EditScheme_Click", null, null);
		Assert.True(f.Get<bool>("bool_1"));
		Assert.True(scheme.IsInputPW);
	}
}
