/*
 * Drives WinForms dialogs and controls without showing them. Each test sets control values, calls
 * private click handlers through reflection, and checks DialogResult, a static OutValue or the
 * resulting numbers; one test builds a grid type by name from the main assembly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IntelligentPlanning;
using IntelligentPlanning.CustomControls;
using Xunit;

public class ControlsTests
{
	/// <summary>
	/// The handler is looked up as a private instance method and called with a null sender. A
	/// misspelt name makes GetMethod return null, so the call throws NullReferenceException rather
	/// than failing an assertion.
	/// </summary>
	private static void Click(Form form, string handler)
	{
		form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
	}

	[Fact]
	public void FrmTimesInput_OkHandsTheEditedRoundBack()
	{
		ConfigurationStatus.TimesScheme round = new ConfigurationStatus.TimesScheme(3);
		FrmTimesInput form = new FrmTimesInput(round, false);
		// Boxes are taken in Controls order, and the final assertion ties boxes 0, 1 and 2 to
		// Times, YesAfter and NoAfter, so reordering the dialog's controls breaks this test.
		NumericUpDown[] boxes = form.Controls.OfType<NumericUpDown>().ToArray();
		boxes[0].Value = 8;
		boxes[1].Value = 1;
		boxes[2].Value = 5;
		Click(form, "Ckb_Ok_Click");
		Assert.Equal(DialogResult.OK, form.DialogResult);
		// The dialog edits the round it was given in place and hands back that same instance
		// through the static OutValue.
		Assert.Same(round, FrmTimesInput.OutValue);
		Assert.Equal(new[] { 8, 1, 5 }, new[] { round.Times, round.YesAfter, round.NoAfter });
	}

	[Fact]
	public void FrmInputJK_CountOfHitsBecomesTheMonitorPattern()
	{
		FrmInputJK form = new FrmInputJK();
		// Picking combo index 1 with a count of 4 is expected to give four '1' characters as the
		// pattern.
		form.Controls.OfType<ComboBox>().Single().SelectedIndex = 1;
		form.Controls.OfType<NumericUpDown>().Single().Value = 4;
		Click(form, "Ckb_Ok_Click");
		Assert.Equal(DialogResult.OK, form.DialogResult);
		Assert.Equal("1111", FrmInputJK.OutValue);
	}

	[Fact]
	public void FrmViewValue_ShowsThePlanNumbers()
	{
		FrmViewValue form = new FrmViewValue("01 02 03", "前二直选");
		Assert.Equal("01 02 03", form.Txt_Value.Text);
		Assert.Contains("前二直选", form.Text);
	}

	[Fact]
	public void MainWindowGrid_VirtualRowsAndHeaderCheckFollowTheCaller()
	{
		// The grid type is found by its full name in the assembly of FrmQSGain and built through
		// its IContainer constructor; Boolean_4, method_0 and method_15 are reached by reflection
		// under those names.
		DataGridView grid = (DataGridView)Activator.CreateInstance(typeof(FrmQSGain).Assembly.GetType("welteno.CustomDataGridView"), new Container());
		Func<string, object[], object> call = (name, args) => grid.GetType().GetMethod(name).Invoke(grid, args);
		grid.GetType().GetProperty("Boolean_4").SetValue(grid, true);
		call("method_0", new object[] { new List<int> { 0, 1 }, new List<string> { "方案" }, new List<int> { 21, 100 }, new List<bool> { false, true }, new List<bool> { true, true }, null });
		grid.VirtualMode = true;
		// Column 0 yields true for rows 0 and 1 only, and column 1 yields "FN" plus the row; with
		// three rows, two are checked and one is not, which the header should show as
		// Indeterminate.
		grid.CellValueNeeded += (s, e) => e.Value = e.ColumnIndex == 0 ? (object)(e.RowIndex < 2) : "FN" + e.RowIndex;
		grid.RowCount = 3;
		call("method_15", null);
		Assert.Equal("FN2", grid.Rows[2].Cells[1].Value);
		object header = grid.Columns[0].HeaderCell;
		Assert.Equal(CheckState.Indeterminate, header.GetType().GetField("checkState_0").GetValue(header));
	}

	[Fact]
	public void ShrinkEX_DanMaKeepsOnlyNumbersHoldingTheDigit()
	{
		ShrinkEX shrink = new ShrinkEX();
		Shrink1 danMa = (Shrink1)typeof(ShrinkEX).GetField("SK_DM", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(shrink);
		// By default all 100 numbers are produced.
		Assert.Equal(100, shrink.CreateNumbers().Count);
		danMa.Ckb_UnSelect_Click(null, null);
		// Among 00 to 99, 10 numbers have 7 as the first digit and 10 have it as the second, with
		// 77 counted twice: 10 + 10 - 1 = 19.
		danMa.RangeList[7].Checked = true;
		List<string> numbers = shrink.CreateNumbers();
		Assert.Equal(19, numbers.Count);
		Assert.All(numbers, n => Assert.Contains("7", n));
	}
}
