using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Hosts;
using IntelligentPlanning;
using Xunit;

[CollectionDefinition("Window", DisableParallelization = true)]
public class WindowCollection : ICollectionFixture<WindowFixture>
{
}

/// <summary>The real AutoBetsWindow on a pumping STA thread, with the server and platform stand-ins on free ports.
/// Load is never run (its licence check refuses); RunAfterLicenceCheck runs the steps Load runs after it (show the window only after it).
/// Message boxes are answered by Answer (default Cancel/No) and kept in Messages; other modal dialogs go to Dialog.</summary>
public class WindowFixture : IDisposable
{
	private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

	/// <summary>Started stand-ins by their Program.Factories key ("ServerPort", "FBAOPort", ...).</summary>
	public static readonly Dictionary<string, HttpHost> Hosts = StartHosts();

	public static readonly ConcurrentQueue<string> Messages = new ConcurrentQueue<string>();

	public static Func<string, DialogResult> Answer = text => DialogResult.Cancel;

	/// <summary>Fills and closes any other modal dialog (on its UI thread); default: cancel.</summary>
	public static Action<Form> Dialog = form => form.DialogResult = DialogResult.Cancel;

	public AutoBetsWindow Window;

	private Thread ui;

	public WindowFixture()
	{
		StartWatcher();
		foreach (string file in System.IO.Directory.Exists(Class1.smethod_59()) ? System.IO.Directory.GetFiles(Class1.smethod_59()) : new string[0])
		{
			System.IO.File.Delete(file); // draws saved by an earlier run: each run starts from the platforms' newest
		}
		Window = Build(out ui);
		System.IO.File.Delete(Class11.smethod_20()); // a list cached by an earlier run names other ports
	}

	public static int FreePort()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	private static Dictionary<string, HttpHost> StartHosts()
	{
		// The platform list names each family's port by its setting: give every stand-in a free port (tests run beside others).
		var factories = (Dictionary<string, Func<int, HttpHost>>)typeof(HttpHost).Assembly.GetType("Hosts.Program").GetField("Factories", Any).GetValue(null);
		Dictionary<string, HttpHost> hosts = new Dictionary<string, HttpHost>();
		foreach (KeyValuePair<string, Func<int, HttpHost>> pair in factories)
		{
			int port = FreePort();
			HttpHost.Settings[pair.Key] = port.ToString();
			hosts[pair.Key] = pair.Value(port).Start();
		}
		AppInfo.SettingUrl = Class11.string_3648 = hosts["ServerPort"].BaseUrl + "/GJ/";
		AppInfo.OpenCodeUrl = hosts["ServerPort"].BaseUrl;
		Class21.string_0 = Class11.eixmymJvhb();
		Class21.string_1 = Class11.smethod_9();
		return hosts;
	}

	/// <summary>A new window on its own UI thread (App.MainForm = it), its handles created, not shown (showing runs Load).</summary>
	public static AutoBetsWindow Build(out Thread thread)
	{
		AutoBetsWindow window = null;
		Exception error = null;
		ManualResetEvent ready = new ManualResetEvent(false);
		thread = new Thread(() =>
		{
			try
			{
				window = new AutoBetsWindow(new string[0]);
				App.MainForm = window;
				IntPtr handle = window.Handle;
			}
			catch (Exception ex)
			{
				error = ex;
			}
			ready.Set();
			if (error == null)
			{
				Application.Run();
			}
		}) { IsBackground = true };
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		ready.WaitOne();
		if (error != null)
		{
			throw new Exception("AutoBetsWindow could not be built", error);
		}
		return window;
	}

	private static Thread watcher;

	/// <summary>Starts the thread that answers message boxes (and, on first use in an AppDomain, the stand-ins).</summary>
	public static void StartWatcher()
	{
		if (watcher == null && Hosts != null)
		{
			(watcher = new Thread(CloseMessageBoxes) { IsBackground = true }).Start();
		}
	}

	private static void CloseMessageBoxes()
	{
		HashSet<Form> seen = new HashSet<Form>();
		while (true)
		{
			Thread.Sleep(100);
			try
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList().Where(t => t.Modal && t.IsHandleCreated && seen.Add(t)))
				{
					if (!form.GetType().Name.Contains("MessageBox"))
					{
						form.BeginInvoke((Action)(() => Dialog(form)));
						continue;
					}
					string text = form.GetType().GetField("msgbox_text", Any)?.GetValue(form) as string ?? form.Text;
					Messages.Enqueue(text);
					form.BeginInvoke((Action)(() => form.DialogResult = Answer(text)));
				}
			}
			catch (InvalidOperationException)
			{
			}
		}
	}

	public T OnUi<T>(Func<T> func) => (T)Window.Invoke(func);

	public void OnUi(Action action) => Window.Invoke(action);

	/// <summary>Calls a (private) method of the window on the UI thread; exceptions come out unwrapped.</summary>
	public object Call(string method, params object[] args)
	{
		MethodInfo info = typeof(AutoBetsWindow).GetMethods(Any).Single(t => t.Name == method && t.GetParameters().Length == args.Length);
		try
		{
			return OnUi(() => info.Invoke(Window, args));
		}
		catch (TargetInvocationException ex)
		{
			System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
			throw;
		}
	}

	public T Get<T>(string field) => OnUi(() => (T)Member(field).GetValue(Window));

	public void Set(string field, object value) => OnUi(() => Member(field).SetValue(Window, value));

	private static FieldInfo Member(string name)
	{
		for (Type type = typeof(AutoBetsWindow); type != null; type = type.BaseType)
		{
			FieldInfo field = type.GetField(name, Any);
			if (field != null)
			{
				return field;
			}
		}
		throw new MissingFieldException(nameof(AutoBetsWindow), name);
	}

	private bool started;

	/// <summary>What AutoBetsWindow_Load runs after Class1.IsCanUse (AutoBetsWindow.Load.cs), in its order, on the UI thread (once).</summary>
	public void RunAfterLicenceCheck()
	{
		if (started)
		{
			return;
		}
		started = true;
		OnUi(() =>
		{
			Assert.True(Class1.CheckVER(), "CheckVER");
			Assert.Equal("", Class11.scaccountData_0.Configuration.SwitchHint);
			Assert.False(Class11.scaccountData_0.Configuration.StopLogin);
			Get<TextBox>("Txt_AppName").Text = Class11.scaccountData_0.Configuration.AppTag;
		});
		Call("AppConfig");
		OnUi(() =>
		{
			Assert.False(Class1.IsNewAppVer(), "IsNewAppVer");
			Get<ToolStripItem>("Tsp_LoginKey").Visible = Get<ToolStripItem>("Tsp_LoginValue").Visible = false;
			Class11.scaccountData_0.LoginStatus = true;
		});
		Call("Ckb_AppName_Click", null, null);
		Call("InitConfiguration");
		Call("InitCheckBox");
		Call("SetControlInfoByReg");
		OnUi(() => Class10.smethod_1());
		Call("InitConfigurationAgain");
		Call("LoadOLConfiguration");
		Call("method_22", Get<TabPage>("Tap_ZDBets").Text);
		Set("bool_0", true);
		OnUi(() => Class11.bool_12 = true);
	}

	/// <summary>Waits (off the UI thread) until the condition holds; false after the time is up.</summary>
	public static bool WaitUntil(Func<bool> condition, double seconds)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (DateTime.Now < end)
		{
			try
			{
				if (condition())
				{
					return true;
				}
			}
			catch
			{
			}
			Thread.Sleep(100);
		}
		return false;
	}

	public void Dispose()
	{
		try
		{
			Class1.smethod_167();
			// The window and its message loop end on their own thread, so nothing touches the display at exit.
			Window.Invoke((Action)(() =>
			{
				Window.Dispose();
				Application.ExitThread();
			}));
			ui.Join(10000);
		}
		catch
		{
		}
	}
}
