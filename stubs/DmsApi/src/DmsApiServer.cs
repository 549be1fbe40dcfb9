// Stand-in for the permissions REST service that 002's MarkitDMSClient calls (the real service can't be had).
// Serves, on a loopback HttpListener, the calls the client makes: POST auth/accessToken (users of the data file),
// POST auth/refreshToken (swaps a live refresh token for a new pair), POST v1/trading/getTradingPermission and
// POST v1/clearing/getClearingPermission (bearer token; filtered by the BIC lists and status of the body, paged by
// startIndex/numRecords). Replies use the client's envelope { data, success, error: [ { Code, Message } ] }.
// Its data (users, permissions) comes from the JSON file named in DmsApi.exe.config.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Norrizo.MwAccess.DmsApi
{
    /// <summary>
    /// Answers POSTed JSON calls on an HttpListener. A background thread accepts each request and
    /// queues handle on the thread pool. handle reads the body as a JSON object, routes by the end
    /// of the path, and writes back an envelope: either data with success true, or success false
    /// with a one-item error array. The status of that reply comes from an ApiError, or is 400 for
    /// any other exception. Tokens are random GUID strings kept in two dictionaries under one lock,
    /// with expiry in Unix milliseconds. A login checks the users array of the data file. A refresh
    /// removes the used refresh token and every access token of that user before it issues a new
    /// pair. Permission calls first need a live Bearer access token. They then filter the data
    /// file's lists by the body's BIC arrays and, for trading, by requestStatus. They return the
    /// slice that starts at the 1-based startIndex and holds numRecords entries, with defaults of 1
    /// and 1000.
    /// </summary>
    public class DmsApiServer
    {
        private class Token
        {
            public string UserName;
            public long Expiry;
        }

        private class ApiError : Exception
        {
            public readonly HttpStatusCode Status;
            public readonly string Code;

            public ApiError(HttpStatusCode status, string code, string message) : base(message)
            {
                Status = status;
                Code = code;
            }
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly JObject data;
        private readonly TimeSpan accessTokenLifetime;
        private readonly TimeSpan refreshTokenLifetime;
        private readonly object locker = new object();
        private readonly Dictionary<string, Token> accessTokens = new Dictionary<string, Token>();
        private readonly Dictionary<string, Token> refreshTokens = new Dictionary<string, Token>();

        public DmsApiServer(string prefix, string dataFile, TimeSpan accessTokenLifetime, TimeSpan refreshTokenLifetime)
        {
            data = JObject.Parse(File.ReadAllText(dataFile));
            this.accessTokenLifetime = accessTokenLifetime;
            this.refreshTokenLifetime = refreshTokenLifetime;
            listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { break; }
                    ThreadPool.QueueUserWorkItem(_ => handle(context));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private static long unixMillis(DateTime utc)
        {
            return (long)utc.Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;
        }

        private void handle(HttpListenerContext context)
        {
            HttpStatusCode status = HttpStatusCode.OK;
            JObject envelope;
            try
            {
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                JObject args = string.IsNullOrWhiteSpace(body) ? new JObject() : JObject.Parse(body);
                string path = context.Request.Url.AbsolutePath.TrimEnd('/');
                if (context.Request.HttpMethod != "POST") throw new ApiError(HttpStatusCode.MethodNotAllowed, "405", "Method " + context.Request.HttpMethod + " not allowed");
                JToken result;
                if (path.EndsWith("/auth/accessToken")) result = accessToken(args);
                else if (path.EndsWith("/auth/refreshToken")) result = refreshToken(args);
                else if (path.EndsWith("/v1/trading/getTradingPermission")) { authorize(context.Request); result = tradingPermissions(args, context.Request); }
                else if (path.EndsWith("/v1/clearing/getClearingPermission")) { authorize(context.Request); result = clearingPermissions(args, context.Request); }
                else throw new ApiError(HttpStatusCode.NotFound, "404", "No resource at " + path);
                envelope = new JObject { ["data"] = result, ["success"] = true };
            }
            catch (ApiError ex)
            {
                status = ex.Status;
                envelope = errorEnvelope(ex.Code, ex.Message);
            }
            catch (Exception ex)
            {
                status = HttpStatusCode.BadRequest;
                envelope = errorEnvelope("400", ex.Message);
            }
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(envelope.ToString(Formatting.None));
                context.Response.StatusCode = (int)status;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("DmsApi: reply failed: " + ex.Message);
            }
        }

        private static JObject errorEnvelope(string code, string message)
        {
            return new JObject { ["success"] = false, ["error"] = new JArray(new JObject { ["Code"] = code, ["Message"] = message }) };
        }

        /// <summary>A new access/refresh token pair for the user.</summary>
        private JObject issueTokens(string userName, string warningMessage)
        {
            DateTime now = DateTime.UtcNow;
            Token access = new Token { UserName = userName, Expiry = unixMillis(now + accessTokenLifetime) };
            Token refresh = new Token { UserName = userName, Expiry = unixMillis(now + refreshTokenLifetime) };
            string accessKey = Guid.NewGuid().ToString("N"), refreshKey = Guid.NewGuid().ToString("N");
            accessTokens[accessKey] = access;
            refreshTokens[refreshKey] = refresh;
            JObject response = new JObject
            {
                ["accessToken"] = accessKey,
                ["refreshToken"] = refreshKey,
                ["tokenType"] = "Bearer",
                ["accessTokenExpiry"] = access.Expiry,
                ["refreshTokenExpiry"] = refresh.Expiry,
            };
            if (warningMessage != null) response["warningMessage"] = warningMessage;
            return new JObject { ["accessResponse"] = response };
        }

        private JToken accessToken(JObject args)
        {
            string userName = (string)args["clientUsername"], password = (string)args["clientPassword"];
            JToken user = data["users"].FirstOrDefault(u => (string)u["userName"] == userName);
            if (user == null || (string)user["password"] != password)
                throw new ApiError(HttpStatusCode.Unauthorized, "AUTH001", "Invalid username or password");
            lock (locker) return issueTokens(userName, (string)user["warningMessage"]);
        }

        /// <summary>A live refresh token gives a new pair; it and the user's older access tokens stop working.</summary>
        private JToken refreshToken(JObject args)
        {
            string key = (string)args["refreshToken"];
            lock (locker)
            {
                Token refresh;
                if (key == null || !refreshTokens.TryGetValue(key, out refresh) || refresh.Expiry < unixMillis(DateTime.UtcNow))
                    throw new ApiError(HttpStatusCode.Unauthorized, "AUTH002", "Invalid or expired refresh token");
                refreshTokens.Remove(key);
                foreach (string stale in accessTokens.Where(t => t.Value.UserName == refresh.UserName).Select(t => t.Key).ToList())
                    accessTokens.Remove(stale);
                return issueTokens(refresh.UserName, null);
            }
        }

        private void authorize(HttpListenerRequest request)
        {
            string header = request.Headers["Authorization"] ?? "";
            string key = header.StartsWith("Bearer ") ? header.Substring(7) : null;
            lock (locker)
            {
                Token access;
                if (key == null || !accessTokens.TryGetValue(key, out access) || access.Expiry < unixMillis(DateTime.UtcNow))
                    throw new ApiError(HttpStatusCode.Unauthorized, "AUTH003", "Invalid or expired access token");
            }
        }

        /// <summary>Entries whose BIC is in the body's legalEntityBIC list and whose counterparty BIC is in counterPartyLegalEntityBIC (an absent list matches all).</summary>
        private static IEnumerable<JToken> filterByBics(JToken entries, JObject args)
        {
            HashSet<string> bics = args["legalEntityBIC"] is JArray a ? new HashSet<string>(a.Values<string>()) : null;
            HashSet<string> counterpartyBics = args["counterPartyLegalEntityBIC"] is JArray b ? new HashSet<string>(b.Values<string>()) : null;
            return entries.Where(e => (bics == null || bics.Contains((string)e["legalEntityBIC"]))
                && (counterpartyBics == null || counterpartyBics.Contains((string)e["counterPartyLegalEntityBIC"])));
        }

        /// <summary>The page of startIndex (1-based) and numRecords from the query string.</summary>
        private static JArray page(List<JToken> entries, HttpListenerRequest request)
        {
            int startIndex = int.Parse(request.QueryString["startIndex"] ?? "1");
            int numRecords = int.Parse(request.QueryString["numRecords"] ?? "1000");
            if (startIndex < 1 || numRecords < 0) throw new ApiError(HttpStatusCode.BadRequest, "PAGE001", "Invalid startIndex or numRecords");
            return new JArray(entries.Skip(startIndex - 1).Take(numRecords));
        }

        private JToken tradingPermissions(JObject args, HttpListenerRequest request)
        {
            string status = (string)args["requestStatus"];
            List<JToken> found = filterByBics(data["tradingPermissions"], args).Where(t => status == null || (string)t["requestStatus"] == status).ToList();
            return new JObject { ["tradingPermissions"] = page(found, request) };
        }

        private JToken clearingPermissions(JObject args, HttpListenerRequest request)
        {
            List<JToken> found = filterByBics(data["clearingPermissions"], args).ToList();
            return new JObject { ["clearingPermissions"] = page(found, request), ["totalRecordCount"] = found.Count };
        }
    }
}
