/*
 * Stand-in for the betting site (a game's server with its sign-in), which can't be had here. It
 * answers only the requests that TMYL sends, on 127.0.0.1 at the port of its first argument, from
 * TmylSite.json beside it (or the file of its second argument): the account, the starting balance,
 * the rebate entries and each game's draws, newest first. It computes each answer from the request
 * and its state, writes JSON without spaces as Json.NET does, and prints a line for each request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TmylSite
{
    /// <summary>
    /// Answer runs requests one at a time, on the single listener thread and under a lock on the
    /// site, so captchas, tokens and the balance change one request at a time. A client must first
    /// fetch a captcha, then send its cookie and code to the login path. The token it gets back
    /// must come in the Authorization header of every other path, or the answer is 401. Bet takes
    /// the order's amount from the balance only when every check passes.
    /// </summary>
    public class Site
    {
        private readonly JObject data;
        private readonly TextWriter log;
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, string> captchas = new Dictionary<string, string>();
        private readonly HashSet<string> tokens = new HashSet<string>();
        private readonly Random random = new Random();
        private decimal balance;

        public Site(string pDataFile, TextWriter pLog)
        {
            data = JObject.Parse(File.ReadAllText(pDataFile));
            balance = (decimal)data["balance"];
            log = pLog;
        }

        public static void Main(string[] args)
        {
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TmylSite.json");
            new Site(dataFile, Console.Out).Start(int.Parse(args[0]));
            Console.WriteLine("listening on http://127.0.0.1:" + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int pPort)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + pPort + "/");
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    Answer(context);
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath;
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            string note = "";
            object answer = null;
            int status = 200;
            lock (this)
            {
                if (path == "/wps/captcha")
                {
                    string id = Guid.NewGuid().ToString("N");
                    captchas[id] = random.Next(10000).ToString("D4");
                    context.Response.AppendHeader("Set-Cookie", "captchaId=" + id + "; Path=/wps/captcha");
                    answer = new { success = true, value = captchas[id] };
                    note = " " + captchas[id];
                }
                else if (path == "/wps/session/login/unsecure")
                {
                    answer = LogIn(JObject.Parse(body), request.Cookies["captchaId"]);
                }
                else if (!tokens.Contains(request.Headers["Authorization"] ?? ""))
                {
                    status = 401;
                }
                else if (path == "/wps/session/touch")
                {
                    answer = new { success = true };
                }
                else if (path == "/wps/relay/MCS2_lottoCustomersSeries")
                {
                    answer = new { success = true, value = data["rebates"] };
                }
                else if (path == "/wps/v2/wallets/balance")
                {
                    answer = new { success = true, value = new { sumBalance = balance, currency = "CNY", currencySymbol = "¥" } };
                }
                else if (path.StartsWith("/lotto/lgw/draw/"))
                {
                    JArray draws = data["draws"][path.Substring("/lotto/lgw/draw/".Length)] as JArray ?? new JArray();
                    int page = int.Parse(request.QueryString["page"]);
                    int size = int.Parse(request.QueryString["size"]);
                    answer = new { content = draws.Skip(page * size).Take(size) };
                }
                else if (path == "/lotto/lgw/orders/betting")
                {
                    JObject order = JObject.Parse(body);
                    answer = Bet(order);
                    note = string.Format(" {0} {1} {2} {3}", order["gameId"], order["termCode"], order["totalAmount"], order["bettingContent"]);
                }
                else
                {
                    status = 404;
                }
                log.WriteLine(request.HttpMethod + " " + path + note + (status == 200 ? "" : " " + status));
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer == null ? "" : JsonConvert.SerializeObject(answer));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Each captcha serves one login; its cookie must come back with the code that it showed.
        /// </summary>
        private object LogIn(JObject login, Cookie captcha)
        {
            string code = null;
            if (captcha != null && captchas.TryGetValue(captcha.Value, out code))
            {
                captchas.Remove(captcha.Value);
            }
            if (code == null || code != (string)login["verifyCode"])
            {
                return new { success = false, errorCode = "verifyCode.error" };
            }
            if ((string)login["username"] != (string)data["username"] || (string)login["password"] != (string)data["password"])
            {
                return new { success = false, errorCode = "not.exists.user" };
            }
            string token = Guid.NewGuid().ToString("N");
            tokens.Add(token);
            return new { success = true, value = new { token } };
        }

        private object Bet(JObject order)
        {
            JArray draws = data["draws"][(string)order["gameId"] ?? ""] as JArray;
            string[] fields = ((string)order["bettingContent"] ?? "").Split('~');
            decimal amount = (decimal)order["totalAmount"];
            string message = null;
            if (draws == null)
            {
                message = "Unknown game";
            }
            else if (fields.Length != 8 || fields[0] == "" || fields[2] == "")
            {
                message = "Invalid betting content";
            }
            else if (amount > balance)
            {
                message = "Insufficient balance";
            }
            else if (draws.Count > 0 && string.CompareOrdinal((string)order["termCode"], (string)draws[0]["numero"]) <= 0)
            {
                message = "System does not allow betting in lock time";
            }
            if (message != null)
            {
                return new { success = false, message };
            }
            balance -= amount;
            return new { success = true, value = new { bettingStatus = "SUCCESS" } };
        }
    }
}
