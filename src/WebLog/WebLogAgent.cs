/*
 * Sends log lines to a remote endpoint without blocking the caller: Error, Info and Warn pass a
 * level to SendLog, which starts one background thread per message. The thread drops empty
 * messages and builds an av record of project name, level, a tag filled with ProductName, and the
 * message prefixed with the app version and Class11.scaccountData_0.PTID. It then posts that
 * record as UTF-8 JSON. Errors while serializing or sending are ignored, and nothing is returned
 * to the caller.
 */
using Newtonsoft.Json;
using System;
using System.Net;
using System.Text;
using System.Threading;
using IntelligentPlanning;

namespace WebLog {
    public class WebLogAgent {
        private const string LOG_URL = "https://logs.example";
        private const string PROJECT_NAME = "pcbot";
        private const string TAG = "pcbot-{0}";

        public static string ProductName { get; set; }

        public static void Error(string message) {
            SendLog("error", message);
        }

        public static void Info(string message) {
            SendLog("info", message);
        }

        public static void SendLog(string sLevel, string sMessage) {
            Thread thread = new Thread(() => {
                if (string.IsNullOrEmpty(sMessage)) {
                    return;
                }
                // The version and PTID are read when the thread runs, not when SendLog is called.
                var logModel = new av<string, string, string, string>(PROJECT_NAME, sLevel, string.Format(TAG, ProductName),
                    "v" + AppInfo.AppVer + " " + Class11.scaccountData_0.PTID + " " + sMessage);
                try {
                    var data = JsonConvert.SerializeObject(logModel);
                    using (WebClient wc = new WebClient()) {
                        wc.Encoding = Encoding.UTF8;
                        wc.Headers.Add("User-Agent", "Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/45.0.2454.101 Safari/537.36");
                        wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                        // UploadString without a method argument sends a POST; the reply is not
                        // used.
                        var returnStr = wc.UploadString(LOG_URL, data);
                    }
                }
                catch (Exception) {
                    return;
                }
            });

            thread.IsBackground = true;
            thread.Start();
        }

        public static void Warn(string message) {
            SendLog("warn", message);
        }
    }
}
