/*
 * Builds HttpWebRequest objects with common settings and, through extension methods, sends them or
 * turns them into log text. PrepareRequest runs first. Send then returns the response body as a
 * string for both success and HTTP error statuses, while Dump describes the request without
 * sending it.
 */
using System.IO;
using System.Net;
using System.Text;

namespace Norrizo.MwAccess.MwAccessCommon.DMSApi
{
    internal static class HttpRequestTools
    {
        public static HttpWebRequest PrepareRequest(System.Uri url, string method = "GET", string contentType = "", string accessToken = null, CookieContainer cookie = null)
        {
            var request = WebRequest.CreateHttp(url);
            if (!string.IsNullOrEmpty(contentType))
            {
                request.ContentType = contentType;
            }
            request.Method = method;
            // Redirects are not followed, so a 3xx response reaches the caller unchanged.
            request.AllowAutoRedirect = false;
            request.UserAgent = "Norrizo-UTS";
            if (cookie != null)
            {
                request.CookieContainer = cookie; //we need to keep the cookies for each request
            }

            // The Authorization header is added only for a non-empty token; for example, "abc"
            // gives "Bearer abc".
            if (!string.IsNullOrEmpty(accessToken))
            {
                request.Headers.Set("Authorization", "Bearer " + accessToken);
            }

            return request;
        }

        /// <summary>
        /// Each byte becomes two lowercase hex digits, high nibble first: 0x3C gives 3 and 12,
        /// which is "3c". The result is twice as long as the input.
        /// </summary>
        private static string toHexStr(byte[] data)
        {
            var Digits =
new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f' };
            int i = 0;
            int j = 0;
            int l = data.Length;
            char[] cs = new char[l * 2];
            while (i < l)
            {
                byte b = data[i++];
                cs[j++] = Digits[b / 0x10];
                cs[j++] = Digits[b % 0x10];
            }
            return new string(cs, 0, cs.Length);
        }

        public static string Send(this HttpWebRequest request, out HttpWebResponse httpResponse)
        {
            try
            {
                httpResponse = null;
                httpResponse = (HttpWebResponse)request.GetResponse();
                var result = "";
                using (var stream = new StreamReader(httpResponse.GetResponseStream()))
                {
                    result = stream.ReadToEnd();
                }
                return result;
            }
            catch (WebException ex)
            {
                // An HTTP error status such as 404 raises a WebException that carries the
                // response. Its body is returned like a success body, so callers must check
                // httpResponse.StatusCode. If there is no response at all, such as on a connection
                // failure, the exception is rethrown.
                httpResponse = ex.Response as HttpWebResponse;
                if (httpResponse != null)
                {
                    var result = "";
                    using (var stream = new StreamReader(httpResponse.GetResponseStream()))
                    {
                        result = stream.ReadToEnd();
                    }
                    return result;
                }
                throw;
            }
        }

        public static string Dump(this HttpWebRequest request)
        {
            // The URL is rebuilt from scheme, host, path and query only, so any port or user info
            // is left out.
            var url = $"{request.RequestUri.Scheme}://{request.RequestUri.Host}{request.RequestUri.LocalPath}{request.RequestUri.Query}";
            var headerBuffer = new StringBuilder();
            foreach (var key in request.Headers.AllKeys)
            {
                headerBuffer.Append($"{key}: {request.Headers[key]}\n");
            }
            // The request body is never read, so the text shown depends only on the method.
            string body = "no-body";
            if (request.Method == "POST")
            {
                body = "POST_BODY";
            }

            return $"{request.Method} {url}\n{headerBuffer}{body}";
        }
    }
}
