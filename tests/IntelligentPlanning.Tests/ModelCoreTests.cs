/*
 * Checks the times calculators' tables, times-scheme files, step ordering, draw parsing and which
 * lotteries a configuration keeps.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IntelligentPlanning;
using IntelligentPlanning.CustomControls;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

public class ModelCoreTests
{
	/// <summary>
	/// Sets the private prize box and recalculates, then reads cells 1, 3 and 4 of every row, which
	/// the tests take as times, money staked so far and winnings.
	/// </summary>
	private static List<double[]> Count(TimesCountBase control, decimal prize)
	{
		((NumericUpDown)typeof(TimesCountBase).GetField("Nm_Prize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(control)).Value = prize;
		control.CountMoneyMain();
		DataGridView grid = control.Controls.OfType<DataGridView>().Single();
		return grid.Rows.Cast<DataGridViewRow>().Select(r => new[] { System.Convert.ToDouble(r.Cells[1].Value), System.Convert.ToDouble(r.Cells[3].Value), System.Convert.ToDouble(r.Cells[4].Value) }).ToList();
	}

	[Fact]
	public void BTCount_EveryWinCoversAllStakesPlusMinGain()
	{
		List<double[]> rows = Count(new BTCount(), 19.5m);
		Assert.Equal(10, rows.Count);
		Assert.All(rows, r => Assert.True(r[2] - r[1] >= 1.0));
		// At 2 a times, nine rounds at 1 cost 18; a tenth at 1 would return 19.5 against 20
		// staked, so it rises to 2, returning 39 against 22.
		Assert.Equal(new double[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 2 }, rows.Select(r => r[0]));
	}

	[Fact]
	public void TBCount_NextRoundWinsBackWorstLossOfRoundBefore()
	{
		// Net 0.5 a times: round 1 starts at (0 + 1) / 0.5 = 2, so 2, 4, 8; its worst case (lose step 3
		// after two wins) is 1 + 2 - 16 = -13, so round 2 starts at (13 + 1) / 0.5 = 28.
		List<double[]> rows = Count(new TBCount(), 2.5m);
		// Nine rows are three rounds of three steps; only the first two rounds are checked.
		Assert.Equal(9, rows.Count);
		Assert.Equal(new double[] { 2, 4, 8, 28, 56, 112 }, rows.Take(6).Select(r => r[0]));
	}

	[Fact]
	public void HJFGCount_EachTimesIsTheOneBeforeOverGoldenRatio()
	{
		// Each value is the previous one divided by 0.618 and rounded up: 7 / 0.618 = 11.3 gives
		// 12, and 88 / 0.618 = 142.4 gives 143.
		Assert.Equal(new double[] { 1, 2, 4, 7, 12, 20, 33, 54, 88, 143 }, Count(new HJFGCount(), 19.5m).Select(r => r[0]));
	}

	[Fact]
	public void GJBTScheme_FileValueRoundTripsAndRejectsOtherText()
	{
		GJBTScheme scheme = new GJBTScheme(new List<TimesScheme> { new TimesScheme(2) { Times = 5, IsKSTZ = true, KSAfter = "1,3" } }, true, false, "");
		GJBTScheme read = GJBTScheme.GetBTFNByFileValue(scheme.GetFileValue());
		Assert.Equal(5, read.TimesSchemeList[0].Times);
		// KSAfter "1,3" is read back as the steps 1 and 3.
		Assert.Equal(new[] { 1, 3 }, read.TimesSchemeList[0].GetKSAfterList);
		Assert.Null(GJBTScheme.GetBTFNByFileValue("<Scheme/>"));
	}

	[Fact]
	public void SCTimesCount_FNTimesFollowStepIDs()
	{
		SCTimesCount times = new SCTimesCount { list_0 = { new TimesScheme(2) { Times = 3 }, new TimesScheme(1) { Times = 1 } } };
		times.TimesList["0"] = times.GetFNTimesList;
		// The steps are listed by ID, so ID 1 (times 1) comes before ID 2 (times 3).
		Assert.Equal(new[] { 1.0, 3.0 }, times.TimesList["0"]);
		times.GetBetsTimesList["0"][0] = 9.0;
		// Writing into GetBetsTimesList leaves TimesList unchanged, so the two do not share a
		// list.
		Assert.Equal(1.0, times.TimesList["0"][0]);
	}

	[Fact]
	public void OpenData_CodeListReadsEachCodeForm()
	{
		Assert.Equal(new[] { "1", "2", "3", "4", "5" }, new OpenData("20240101001", "12345").CodeList);
		Assert.Equal(new[] { "01", "10", "03" }, new OpenData("1", "01 10 03").CodeList);
		// Twenty digits with no spaces are split into ten two-character codes.
		Assert.Equal(10, new OpenData("1", "01020304050607080910").CodeList.Count);
	}

	[Fact]
	public void OpenData_TimeWithoutOneFollowsIssueNumber()
	{
		// Class11 is internal: its current lottery is set through reflection.
		System.Reflection.FieldInfo field = typeof(ConfigurationStatus).Assembly.GetType("Class11").GetField("configurationStatus_0");
		object saved = field.GetValue(null);
		field.SetValue(null, new ConfigurationStatus(new List<string> { "CQSSC" }));
		try
		{
			// Issue 3 of a 20-minute lottery: one hour after midnight.
			Assert.Equal(new System.DateTime(2024, 1, 1, 1, 0, 0), new OpenData("20240101-003", "12345").Time);
		}
		finally
		{
			// Restores the previous configuration so other tests see the lottery they set.
			field.SetValue(null, saved);
		}
	}

	[Fact]
	public void ConfigurationStatus_KeepsKnownLotteriesOnly()
	{
		ConfigurationStatus status = new ConfigurationStatus(new List<string> { "XYFTPK10", "NOPE", "JNDSSC" });
		// "NOPE" is dropped, the given order is kept, and the first known lottery becomes Lottery.
		Assert.Equal(new[] { "XYFTPK10", "JNDSSC" }, status.LotteryDic.Keys);
		Assert.Equal(LotteryGroup.GPPK10, status.Lottery.Group);
		Assert.Equal(4, status.LotteryDic["JNDSSC"].GetInterval);
	}
}
