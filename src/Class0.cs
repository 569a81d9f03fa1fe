using System.Windows.Forms;

internal static class Class0
{
	/// <summary>The main window; workers invoke their UI updates on it.</summary>
	public static Form form_0 => App.MainForm;
}
