using System;
using System.Windows.Forms;
using IntelligentPlanning;


internal static class App
{
    public static Form    MainForm;

    [STAThread]
    private static void Main(string[] args)
    {
        try
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, which is why it precedes constructing the
            // main form.
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm = new AutoBetsWindow(args);
            // Another running copy from the same directory makes startup stop here, unless
            // Class11.appType_0 is OpenData.
            if (Utils.CheckAppRunningOne() && Class11.appType_0 != ConfigurationStatus.AppType.OpenData)
            {
                Utils.MessageBox("同目录下程序禁止多开，想多开请复制目录！", true, MessageBoxIcon.Asterisk, "");
                return;
            }
            Application.Run(MainForm);
        }
        catch (Exception ex)
        {
            // Exceptions from construction or the message loop end here and are only written to
            // the console.
            Console.WriteLine(ex.ToString());
        }
    }

}
