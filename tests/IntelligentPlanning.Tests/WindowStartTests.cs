using System.Linq;
using System.Windows.Forms;
using IntelligentPlanning;
using Xunit;

[Collection("Window")]
public class WindowStartTests
{
	private readonly WindowFixture f;

	public WindowStartTests(WindowFixture fixture) => f = fixture;

	private int Rows(string grid) => f.OnUi(() => f.Get<DataGridView>(grid).RowCount);

	[Fact]
	public void AfterTheLicenceCheckThePlatformsLotteriesAndDrawsFill()
	{
		f.RunAfterLicenceCheck();
		Assert.Contains("示例十娱乐", f.OnUi(() => f.Get<ComboBox>("Cbb_LoginPT").Items.Cast<object>().Select(t => t.ToString()).ToList()));
		Assert.True(f.OnUi(() => f.Get<ComboBox>("Cbb_Lottery").Items.Count) > 0);
		Assert.True(WindowFixture.WaitUntil(() => Rows("Egv_DataList") > 0, 30), "draw list");
		Assert.NotEqual("", f.OnUi(() => f.Get<Label>("Lbl_NextExpect").Text));
	}
}
