// Stand-in base: the small HttpListener host every stand-in of stubs/Hosts derives from, and the draws they share.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Hosts
{
	/// <summary>One request: path, form (query, form or JSON body) and what the reply should carry.</summary>
	public class Request
	{
		public HttpListenerContext Context;
		public string Method = "", Path = "", Body = "";
		public Dictionary<string, string> Form = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public string ContentType = "text/plain; charset=utf-8";
		public int Status = 200;

		public string this[string key] => Form.TryGetValue(key, out string value) ? value : "";
	}

	public abstract class HttpHost
	{
		private static readonly string[] Families = { "FBAO", "FDYL", "DDYL", "QIYI", "SUND", "TMYL", "DZYL", "GDYL", "CG", "XBYL" };

		private readonly HttpListener listener = new HttpListener();

		private readonly List<KeyValuePair<string, Func<Request, string>>> routes = new List<KeyValuePair<string, Func<Request, string>>>();

		public readonly int Port;

		protected HttpHost(int port)
		{
			Port = port;
			listener.Prefixes.Add(BaseUrl + "/");
		}

		public string BaseUrl => "http://127.0.0.1:" + Port;

		/// <summary>Settings set in-process (tests give each stand-in a free port); they win over App.config.</summary>
		public static readonly Dictionary<string, string> Settings = new Dictionary<string, string>();

		public static string Setting(string key, string defaultValue) => Settings.TryGetValue(key, out string value) ? value : ConfigurationManager.AppSettings[key] ?? defaultValue;

		/// <summary>Port of a platform family's stand-in ("FBAO", ...; "Server" for the program's own server).</summary>
		public static int PortOf(string family) => int.Parse(Setting(family + "Port", (family == "Server" ? 18080 : 18081 + Array.IndexOf(Families, family)).ToString()));

		/// <summary>"/a/b" is that path; "/a/" every path under it; a bare name the last segment of any path.</summary>
		protected void Map(string path, Func<Request, string> handler) => routes.Add(new KeyValuePair<string, Func<Request, string>>(path, handler));

		protected virtual void OnRequest(Request request)
		{
		}

		public HttpHost Start()
		{
			listener.Start();
			new Thread(Loop) { IsBackground = true }.Start();
			return this;
		}

		public void Stop() => listener.Close();

		private void Loop()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch
				{
					return;
				}
				ThreadPool.QueueUserWorkItem(_ => Handle(context));
			}
		}

		private bool Matches(string route, string path)
		{
			if (!route.Contains("/"))
			{
				return string.Equals(path.Substring(path.LastIndexOf('/') + 1), route, StringComparison.OrdinalIgnoreCase);
			}
			return route.EndsWith("/") ? path.StartsWith(route, StringComparison.OrdinalIgnoreCase) : string.Equals(path, route, StringComparison.OrdinalIgnoreCase);
		}

		private void Handle(HttpListenerContext context)
		{
			Request request = new Request { Context = context, Method = context.Request.HttpMethod, Path = context.Request.Url.AbsolutePath };
			string reply;
			try
			{
				using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
				{
					request.Body = reader.ReadToEnd();
				}
				ReadForm(request.Form, context.Request.Url.Query.TrimStart('?'));
				if (request.Body.TrimStart().StartsWith("{"))
				{
					foreach (JProperty property in JObject.Parse(request.Body).Properties())
					{
						request.Form[property.Name] = property.Value is JValue value ? Convert.ToString(value.Value) : property.Value.ToString(Newtonsoft.Json.Formatting.None);
					}
				}
				else
				{
					ReadForm(request.Form, request.Body);
				}
				OnRequest(request);
				Func<Request, string> handler = routes.FirstOrDefault(t => Matches(t.Key, request.Path)).Value;
				if (handler == null)
				{
					request.Status = 404;
					reply = "Not found: " + request.Path;
				}
				else
				{
					reply = handler(request);
				}
			}
			catch (Exception ex)
			{
				request.Status = 500;
				reply = ex.Message;
			}
			try
			{
				byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "");
				context.Response.StatusCode = request.Status;
				context.Response.ContentType = request.ContentType;
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
			catch
			{
			}
		}

		private static void ReadForm(Dictionary<string, string> form, string text)
		{
			foreach (string pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int index = pair.IndexOf('=');
				string key = WebUtility.UrlDecode(index < 0 ? pair : pair.Substring(0, index));
				form[key] = index < 0 ? "" : WebUtility.UrlDecode(pair.Substring(index + 1));
			}
		}
	}

	/// <summary>Draws of every lottery: one random draw per period as time passes, kept in memory and shared by the hosts of the process.</summary>
	public static class Draws
	{
		// minutes between draws: lottery IDs
		private const string Table =
			"20:CQSSC,XJSSC,TJSSC,YNSSC,SD11X5,GD11X5,JX11X5,SH11X5,XJ11X5,JS11X5,LN11X5,HEB11X5,HLJ11X5,PK10;" +
			"10:TXTFC;4:SUNDUS4,SUNDKT4;3.5:JNDSSC,GEO35;2:MD2FC,BALFC,HBLFC,BAETHLFC,BABTCLFC;1.5:LFDJSSC,LFHGSSC,const_2427;" +
			"5:BJSSC,TWSSC,TX5FC,HN5FC,VRSSC,VR5FC,SUNDHN5FC,SUNDCA5,SUNDMLT5,SUNDSL5,SUNDGR5,BA5FC,HB5FC,BAETH5FC,BABTC5FC,A65FC," +
			"WMTWSSC,VR5F11X5,SHYL5F11X5,XYFTPK10,VRPK10,VR5FPK10,SUND5FPK10,VR5F3D;" +
			"3:DDYL3FC,SHYL3FC,VR3FC,SUNDAZ3,DDYL3F11X5,SHYL3FPK10;" +
			"1:TXFFC,LSWJSOTXFFC,QQFFC,DDYLFFC,GDYLZSFFC,SHYLFFC,VRSXFFC,VR1FC,SUNDGGFFC,SUNDSGFFC,SUNDMXG,DDYLFF11X5,VR1F11X5," +
			"SHYLFF11X5,DDYLPK10,VR1FPK10,VR1F3D";

		public static readonly Dictionary<string, double> Minutes = Table.Split(';').SelectMany(t => t.Split(':')[1].Split(',').Select(id => new { id, m = double.Parse(t.Split(':')[0], System.Globalization.CultureInfo.InvariantCulture) })).ToDictionary(t => t.id, t => t.m);

		private static readonly Dictionary<string, string> codes = new Dictionary<string, string>();

		private static int PerDay(string id) => (int)Math.Floor((1440 - 1e-6) / Minutes[id]) + 1;

		/// <summary>Issue of the n-th draw of a day: "yyyyMMdd-NNN" (NNNN when a day has more than 999); draw n is at 00:00 + (n-1) x interval.</summary>
		public static string Issue(string id, DateTime day, int n) => day.ToString("yyyyMMdd") + "-" + n.ToString(PerDay(id) > 999 ? "D4" : "D3");

		/// <summary>The latest draws up to pNow, newest first: issue, code ("1,2,3,4,5" / "01,05,...") and draw time.</summary>
		public static List<Tuple<string, string, DateTime>> Recent(string id, int count, DateTime? pNow = null)
		{
			DateTime now = pNow ?? DateTime.Now, day = now.Date;
			int n = Math.Min(PerDay(id), (int)Math.Floor((now - day).TotalMinutes / Minutes[id]) + 1);
			List<Tuple<string, string, DateTime>> list = new List<Tuple<string, string, DateTime>>();
			for (; list.Count < count; n--)
			{
				if (n == 0)
				{
					day = day.AddDays(-1);
					n = PerDay(id);
				}
				string issue = Issue(id, day, n);
				list.Add(Tuple.Create(issue, Code(id, issue), day.AddMinutes((n - 1) * Minutes[id])));
			}
			return list;
		}

		/// <summary>The next issue to be drawn after pNow and its draw time.</summary>
		public static Tuple<string, DateTime> Next(string id, DateTime? pNow = null)
		{
			Tuple<string, string, DateTime> last = Recent(id, 1, pNow)[0];
			DateTime time = last.Item3.AddMinutes(Minutes[id]);
			int n = int.Parse(last.Item1.Substring(9)) + 1;
			return (time.Date != last.Item3.Date || n > PerDay(id)) ? Tuple.Create(Issue(id, last.Item3.Date.AddDays(1), 1), last.Item3.Date.AddDays(1)) : Tuple.Create(Issue(id, time.Date, n), time);
		}

		/// <summary>The code drawn for an issue (drawn once, at first asking).</summary>
		public static string Code(string id, string issue)
		{
			lock (codes)
			{
				if (!codes.TryGetValue(id + issue, out string code))
				{
					// drawn from the lottery and issue alone: a past draw is the same in every run and AppDomain, as the program's draw files expect
					Random random = new Random(BitConverter.ToInt32(System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(id + issue)), 0));
					IEnumerable<int> numbers;
					if (id.Contains("11X5"))
					{
						numbers = Enumerable.Range(1, 11).OrderBy(t => random.Next()).Take(5);
					}
					else if (id.Contains("PK10"))
					{
						numbers = Enumerable.Range(1, 10).OrderBy(t => random.Next()).ToList();
					}
					else
					{
						numbers = Enumerable.Range(0, id.EndsWith("3D") ? 3 : 5).Select(t => random.Next(10)).ToList();
					}
					code = codes[id + issue] = string.Join(",", numbers.Select(t => (id.Contains("11X5") || id.Contains("PK10")) ? t.ToString("D2") : t.ToString()));
				}
				return code;
			}
		}
	}
}
