// Stand-in for the web services that three parts talk to and that can't be had here, on 127.0.0.1:
//  - the bank-feeds web API (Sage.BankFeeds.Client) under /api/BankFeeds/, its state loaded from a JSON data file;
//  - the analytics collector (Sage.RALTERIA.SSF.GoogleAnalytics): POST /collect prints each hit's form fields, one line a hit;
//  - the launchpad content server (lanbeLix): any other GET serves the file under the content folder.
// Usage: mono StandInServices.exe <port> <bank-feeds data file> <launchpad content folder>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServices
{
    class BankData
    {
        public int PageSize = 2;
        public int PollingMillis = 100;
        public int PollsBeforeResult;
        public List<SiteAccountData> SiteAccounts = new List<SiteAccountData>();
    }

    class SiteAccountData
    {
        public string uuid;
        public List<AccountData> Accounts = new List<AccountData>();
    }

    class AccountData
    {
        public string uuid, Type, AccountNumber, AccountName, LastDownloadDate;
        public decimal? Balance;
        public DateTime Created;
        public bool RequiresRefresh, Linked, NeedsMFA;
        public int SecondsSinceLastUpdated;
        public List<TransactionData> Transactions = new List<TransactionData>();
    }

    class TransactionData
    {
        public string uuid, Category, Description, Type, Status;
        public decimal Amount;
        public DateTime Date;
    }

    /// <summary>The answer to a call, handed out by GetResponse once its polls are used up.</summary>
    class Result
    {
        public int Status;
        public object Body;
        public int PollsLeft;
    }

    static class Program
    {
        const string Api = "/api/BankFeeds/";
        static string _base, _content;
        static BankData _data;
        static bool _unregistered;
        static readonly Dictionary<string, Result> Tracking = new Dictionary<string, Result>();

        static void Main(string[] args)
        {
            _base = "http://127.0.0.1:" + int.Parse(args[0]);
            _data = JsonConvert.DeserializeObject<BankData>(File.ReadAllText(args[1]));
            _content = args[2];
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(_base + "/");
            listener.Start();
            Console.WriteLine("listening on " + _base);
            while (true)
            {
                Handle(listener.GetContext());
            }
        }

        static void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath;
            string file = Path.Combine(_content, path.TrimStart('/'));
            try
            {
                string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                if (path == "/collect" && request.HttpMethod == "POST")
                {
                    Console.WriteLine("hit: " + body);
                    // Replies 200 with an empty text body; the real collector also answers 200,
                    // but with a 1×1 GIF image.
                    Reply(context, 200, "text/plain", "");
                }
                else if (path.StartsWith(Api, StringComparison.OrdinalIgnoreCase))
                {
                    Console.WriteLine("bankfeeds: " + path.Substring(Api.Length) + request.Url.Query);
                    BankFeeds(context, path.Substring(Api.Length), body);
                }
                else if (File.Exists(file))
                {
                    string type = file.EndsWith(".xml") ? "text/xml" : file.EndsWith(".htm") || file.EndsWith(".html") ? "text/html" : "application/octet-stream";
                    Reply(context, 200, type, File.ReadAllText(file));
                }
                else
                {
                    Reply(context, 404, "text/plain", "not found: " + path);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
                ReplyJson(context, 500, Error(e.Message));
            }
        }

        static void BankFeeds(HttpListenerContext context, string call, string body)
        {
            string authorization = context.Request.Headers["authorization"] ?? string.Empty;
            if (!authorization.StartsWith("Bearer ") || authorization.Substring(7).Trim().Length == 0)
            {
                ReplyJson(context, 401, Error("No bearer token"));
                return;
            }
            if (call == "GetResponse")
            {
                string trackingId = context.Request.QueryString["trackingID"] ?? string.Empty;
                Result result;
                if (!Tracking.TryGetValue(trackingId, out result))
                {
                    ReplyJson(context, 404, Error("Unknown tracking ID " + trackingId));
                }
                else if (result.PollsLeft-- > 0)
                {
                    ReplyJson(context, 202, Progress(trackingId));
                }
                else
                {
                    Tracking.Remove(trackingId);
                    ReplyJson(context, result.Status, result.Body);
                }
                return;
            }

            if (_unregistered)
            {
                ReplyJson(context, 403, Error("The user is not registered"));
                return;
            }
            Result answer = Call(call, context.Request.QueryString, body.Length > 0 ? JObject.Parse(body) : new JObject());
            answer.PollsLeft = _data.PollsBeforeResult;
            string id = Guid.NewGuid().ToString();
            Tracking[id] = answer;
            ReplyJson(context, 202, Progress(id));
        }

        static Result Call(string call, System.Collections.Specialized.NameValueCollection query, JObject body)
        {
            int page = int.Parse(query["page"] ?? "1");
            switch (call)
            {
                case "GetAccounts":
                    return Page(call, page, _data.SiteAccounts.SelectMany(s => s.Accounts.Select(a => (object)new
                    {
                        a.Type, a.AccountNumber, a.AccountName, a.Balance, a.uuid, SiteAccountUuid = s.uuid, a.Created,
                        a.LastDownloadDate, a.RequiresRefresh, a.SecondsSinceLastUpdated, Status = a.Linked ? 1 : 0
                    })).ToList());
                case "GetTransactions":
                    AccountData account = FindAccount(body);
                    if (account == null)
                    {
                        return Failed(400, "InvalidAccountUuidOnMessage");
                    }
                    if (query["mfaComplete"] != null)
                    {
                        account.NeedsMFA = false;
                    }
                    if (account.NeedsMFA)
                    {
                        return new Result { Status = 206, Body = new { Url = _base + "/mfa.htm", completeRefreshUrl = _base + Api + call + "?mfaComplete=1" } };
                    }
                    DateTime start = (DateTime)body["startDate"], end = (DateTime)body["endDate"];
                    List<object> transactions = account.Transactions.Where(t => t.Date >= start.Date && t.Date <= end)
                        .Select(t => (object)new { t.Amount, t.Category, Date = t.Date.ToString("yyyy-MM-dd"), t.Description, t.uuid, t.Type, t.Status }).ToList();
                    return transactions.Count == 0 ? new Result { Status = 204 } : Page(call, page, transactions);
                case "LinkBank":
                    return new Result { Status = 200, Body = new { Url = _base + "/fastlink.htm" } };
                case "UpdateBankCredentials":
                    return FindSiteAccount(body) == null ? Failed(404, "Unknown site account")
                        : new Result { Status = 200, Body = new { Url = _base + "/fastlink.htm?siteAccount=" + body["siteAccountUuid"] } };
                case "UnlinkBank":
                    SiteAccountData siteAccount = FindSiteAccount(body);
                    if (siteAccount == null)
                    {
                        return Failed(404, "Unknown site account");
                    }
                    _data.SiteAccounts.Remove(siteAccount);
                    return Completed();
                case "LinkAccount":
                case "UnlinkAccount":
                    AccountData linked = FindAccount(body);
                    if (linked == null)
                    {
                        return Failed(400, "InvalidAccountUuidOnMessage");
                    }
                    linked.Linked = call == "LinkAccount";
                    return Completed();
                case "UnRegister":
                    _unregistered = true;
                    return Completed();
                default:
                    return Failed(404, "Unknown call " + call);
            }
        }

        static AccountData FindAccount(JObject body)
        {
            string uuid = (string)body["accountUuid"];
            return _data.SiteAccounts.SelectMany(s => s.Accounts).FirstOrDefault(a => string.Equals(a.uuid, uuid, StringComparison.OrdinalIgnoreCase));
        }

        static SiteAccountData FindSiteAccount(JObject body)
        {
            string uuid = (string)body["siteAccountUuid"];
            return _data.SiteAccounts.FirstOrDefault(s => string.Equals(s.uuid, uuid, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>One page of a list, with an absolute link to the next page while pages remain.</summary>
        static Result Page(string call, int page, List<object> items)
        {
            List<object> links = new List<object>();
            if (page * _data.PageSize < items.Count)
            {
                links.Add(new { rel = "next", href = _base + Api + call + "?page=" + (page + 1) });
            }
            return new Result
            {
                Status = 200,
                Body = new { Resources = items.Skip((page - 1) * _data.PageSize).Take(_data.PageSize), Links = links, TotalResults = items.Count }
            };
        }

        static object Progress(string trackingId)
        {
            return new { PollingMillis = _data.PollingMillis, Phase = "InProgress", uuid = trackingId };
        }

        static Result Completed()
        {
            return new Result { Status = 200, Body = new { Phase = "Completed" } };
        }

        static Result Failed(int status, string details)
        {
            return new Result { Status = status, Body = Error(details) };
        }

        /// <summary>An error body read both as the service's phase report and as its list of diagnoses.</summary>
        static object Error(string details)
        {
            return new { Phase = "Failed", PhaseDetails = details, Diagnoses = new[] { new { Severity = "Error", Message = details } } };
        }

        static void ReplyJson(HttpListenerContext context, int status, object body)
        {
            Reply(context, status, "application/json; charset=utf-8", body == null ? "" : JsonConvert.SerializeObject(body));
        }

        static void Reply(HttpListenerContext context, int status, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            if (status != 204)
            {
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            context.Response.Close();
        }
    }
}
