using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[Collection("Window")]
public class ZZWinADebug
{
	[Fact]
	public void Dump()
	{
		var f = new WindowFixture();
		f.RunAfterLicenceCheck();
		Action<string> p = s => Console.WriteLine(s + " h=" + f.Window.IsHandleCreated + " d=" + f.Window.IsDisposed + " v=" + f.Window.Visible + " msgs=" + string.Join("|", WindowFixture.Messages));
		f.OnUi(() => f.Window.Visible = true); p("show");
		f.Call("method_29"); p("29");
		System.Threading.Thread.Sleep(500); p("29b");
		try { f.Call("Tsm_Vis_Click", null, null); } catch (Exception ex) { Console.WriteLine(ex.Message); }
		p("vis");
		System.Threading.Thread.Sleep(500); p("visb");
	}
}
