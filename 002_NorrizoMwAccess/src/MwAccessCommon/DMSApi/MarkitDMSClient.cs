/*
 * Calls a JSON-over-HTTP DMS API and unwraps its standard response envelope. Every public call
 * builds an argument object and goes through sendRequest, which appends query parameters, attaches
 * the access token from AuthResponse, writes the JSON body, sends the request through
 * HttpRequestTools, raises the request and response events, and returns the envelope's data. Auth
 * stores the token response and Refresh replaces it, so data calls carry an access token only
 * after one of them has run or the second constructor has supplied a response. Constructing a
 * client also changes the process-wide Json.NET default settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Norrizo.MwAccess.MwAccessCommon.DMSApi
{
    public class MarkitDMSClient
    {
        /// <summary>
        /// Both events start as empty lambdas, so raising them only finds null if a caller assigns
        /// null. Subscribers receive the serialized request body and the raw response JSON.
        /// </summary>
        public EventHandler<string> OnRequestEvent = (a, c) => { };
        public EventHandler<string> OnResponseEvent = (a, c) => { };

        private const string VERSION_PATH = "v1";
        /// <summary>
        /// Auth paths have no "v1/" prefix, while the data paths include it inline. All of them are
        /// relative to baseUri.
        /// </summary>
        private const string AUTH_PATH = "auth/accessToken";
        private const string REFRESH_PATH = "auth/refreshToken";
        private const string GET_ALL_USERS_PATH = "v1/users/all";
        private const string GET_TRADING_PERMISSIONS = "v1/trading/getTradingPermission";
        private const string GET_CLEARING_PERMISSIONS = "v1/clearing/getClearingPermission";
        // Private members:
        Uri baseUri;
        MarkitDMSCredential credentials;

        // Internal (exposed to public) members:
        public string BaseUrl { get { return this.baseUri?.AbsoluteUri; } }
        /// <summary>
        /// Supplies the access token for every request and the refresh token for Refresh. It is
        /// replaced as a whole, never updated field by field.
        /// </summary>
        public MarkitDMSAuthResponse AuthResponse { get; private set; }

        /// <summary>
        /// Both constructors set JsonConvert.DefaultSettings, which is static, so null-valued
        /// properties are dropped from every default-settings Json.NET call in the process, not
        /// only this client's.
        /// </summary>
        public MarkitDMSClient(string baseURL)
        {
            // The trailing slash makes relative paths append to the base instead of replacing its
            // last segment. For example, a base ending in "/api" without the slash would have
            // "api" swapped out for "auth/accessToken".
            if (!baseURL.EndsWith("/")) baseURL = baseURL + "/";

            this.baseUri = new Uri(baseURL);
            // Set Json Serialize objects to ignore null values:
            JsonConvert.DefaultSettings = () => new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            };
        }

        /// <summary>
        /// Lets a caller reuse an auth response it already holds, so requests carry a token without
        /// calling Auth first.
        /// </summary>
        public MarkitDMSClient(string baseURL, MarkitDMSAuthResponse markitDMSAuthResponse)
        {
            if (!baseURL.EndsWith("/")) baseURL = baseURL + "/";

            this.baseUri = new Uri(baseURL);
            this.AuthResponse = markitDMSAuthResponse;

            // Set Json Serialize objects to ignore null values:
            JsonConvert.DefaultSettings = () => new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            };
        }

        #region Authentication (public)
        /// <summary>
        /// Using the credentials passed in, make a request to Session Management API
        /// passing in the username and password on the back of an HTTP POST request 
        /// and obtain a session token.  This token is then used to 
        /// authenticate the user in all future calls.
        /// </summary>
        /// <param name="apiCredentials">Credential structure containing settings 
        /// required to authenticate</param>
        public void Auth(MarkitDMSCredential apiCredentials)
        {
            // Send POST request to the URL provided with Username and Password to get dynamic credentials subsequently used to check subscription resources
            var response = this.sendRequest<MarkitDMSCredential, MarkitDMSAuthResponse>(MarkitDMSClient.AUTH_PATH, apiCredentials);

            // The warning text is appended in parentheses only when the response has a non-empty
            // warning.
            Console.WriteLine("Session info connected" + (!string.IsNullOrEmpty(response?.accessResponse?.warningMessage) ? " (" + response?.accessResponse?.warningMessage + ")" : ""));

            // Both fields are set only after sendRequest returns. A failed login throws first and
            // leaves any earlier session in place.
            this.credentials = apiCredentials;
            this.AuthResponse = response;
        }

        /// <summary>
        /// Refresh reads the refresh token from the current AuthResponse. If none is held, the null
        /// token is left out of the body because of the constructor's null-ignoring settings.
        /// </summary>
        public void Refresh()
        {
            // Send POST request to the URL provided with the refresh token to get new dynamic credentials
            var refreshTokenArgs = new MarkitDMSRefreshTokenArgs() { refreshToken = this.AuthResponse?.accessResponse?.refreshToken };
            var response = this.sendRequest<MarkitDMSRefreshTokenArgs, MarkitDMSAuthResponse>(MarkitDMSClient.REFRESH_PATH, refreshTokenArgs);

            Console.WriteLine("Session info connected" + (!string.IsNullOrEmpty(response?.accessResponse?.warningMessage) ? " (" + response?.accessResponse?.warningMessage + ")" : ""));

            this.AuthResponse = response;
        }
        #endregion

        #region USER MANAGEMENT
        public MarkitDMSUsers GetAllUsers()
        {
            var getParameters = new Dictionary<string, string>();
            // Sent as a GET with a null body, so the only input is the query string
            // "?includeDeactivatedUsers=false". No request event is raised.
            getParameters.Add("includeDeactivatedUsers", "false");

            var response = this.sendRequest<object, MarkitDMSUsers>(MarkitDMSClient.GET_ALL_USERS_PATH, (object)null, method:"GET", getParameters: getParameters);
            return response;
        }
        #endregion

        #region TRADING
        /// <summary>
        /// Null lists become null arrays, which are omitted from the JSON body. The status is fixed
        /// to "Live".
        /// </summary>
        public MarkitDMSTradingPermissions GetTradingPermissions(List<string> legalEntityBICA, List<string> legalEntityBICB)
        {
            var tradingPermissionsArgs = new MarkitDMSTradingPermissionsArgs()
            {
                legalEntityBIC = legalEntityBICA?.ToArray()
                ,
                counterPartyLegalEntityBIC = legalEntityBICB?.ToArray()
                ,
                requestStatus = "Live"
                ,
            };
            var getParameters = new Dictionary<string, string>();
            // The query is always startIndex=1&numRecords=1000, and no further pages are requested
            // here.
            getParameters.Add("startIndex", "1");
            getParameters.Add("numRecords", "1000");

            var response = this.sendRequest<MarkitDMSTradingPermissionsArgs, MarkitDMSTradingPermissions>(MarkitDMSClient.GET_TRADING_PERMISSIONS, tradingPermissionsArgs, method:"POST", getParameters: getParameters);
            return response;
        }
        #endregion

        #region CLEARING
        public MarkitDMSClearingPermissions GetClearingPermissions(List<string> legalEntityBICA, List<string> legalEntityBICB)
        {
            // Builds the same request as GetTradingPermissions but has no status filter.
            var clearingPermissionsArgs = new MarkitDMSClearingPermissionsArgs()
            {
                legalEntityBIC = legalEntityBICA?.ToArray()
                ,
                counterPartyLegalEntityBIC = legalEntityBICB?.ToArray()
            };
            var getParameters = new Dictionary<string, string>();
            getParameters.Add("startIndex", "1");
            getParameters.Add("numRecords", "1000");

            var response = this.sendRequest<MarkitDMSClearingPermissionsArgs, MarkitDMSClearingPermissions>(MarkitDMSClient.GET_CLEARING_PERMISSIONS, clearingPermissionsArgs, method:"POST", getParameters: getParameters);
            return response;
        }
        #endregion

        #region Requests (private)

        /// <summary>
        /// Sends an HTTP request with the arguments passed in
        /// </summary>
        /// <param name="path">Where to send the request</param>
        /// <param name="args">Arguments in the form of a class that will 
        /// be serialized as the body of the request</param>
        /// <param name="resultValidation">Delegate to allow checking of results</param>
        /// <param name="method">Default = POST</param>
        /// <param name="getParameters">Parameters appended to the query string</param>
        /// <returns>The data of the MarkitDMSResponse</returns>
        private R sendRequest<T, R>(string path, T args, Action<R> resultValidation = null, string method = "POST", Dictionary<string, string> getParameters = null)
        {
            // These locals are declared outside the try block so the general catch can include the
            // URI, the request dump, the status code and the raw result in its message.
            string jsonResult = "";
            Uri u = null;
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            try
            {
                // Parameters are joined in dictionary order without encoding. For example,
                // {startIndex:1, numRecords:1000} turns the trading path into
                // "v1/trading/getTradingPermission?startIndex=1&numRecords=1000".
                if (getParameters != null
                    && getParameters.Count > 0)
                {
                    path = path + "?";
                    int gpCount = 0;
                    foreach (var param in getParameters)
                    {
                        if (gpCount > 0) path = path + "&";
                        path = path + param.Key + "=" + param.Value;
                        gpCount++;
                    }
                    Console.WriteLine("MarkitDMSClient postUrl: " + path);
                }

                u = new Uri(this.baseUri, path);

                request = HttpRequestTools.PrepareRequest(u, method, "application/json;", this.AuthResponse?.accessResponse?.accessToken);

                // Serialize credentials object and post as the body of the request
                if (args != null)
                {
                    var data = JsonConvert.SerializeObject(args);

                    this.raiseOnRequestEvent(data);

                    // Bodies of credential and refresh-token arguments are printed as "***". Every
                    // other body is printed in full.
                    Console.WriteLine("MarkitDMSClient postData: " + (args is MarkitDMSCredential || args is MarkitDMSRefreshTokenArgs ? "***" : data));

                    byte[] contentBytes = Encoding.UTF8.GetBytes(data);
                    // ContentLength must be set before GetRequestStream is called. Once the stream
                    // is open, HttpWebRequest no longer accepts a new length.
                    request.ContentLength = contentBytes.Length;
                    var writer = request.GetRequestStream();
                    writer.Write(contentBytes, 0, contentBytes.Length);
                    writer.Flush();
                    writer.Close();
                }

                jsonResult = HttpRequestTools.Send(request, out response);

                this.raiseOnResponseEvent(jsonResult);

                // Any response deserialized as an auth response is printed as "***", since it
                // contains tokens.
                Console.WriteLine("MarkitDMSClient result: " + (typeof(R) == typeof(MarkitDMSAuthResponse) ? "***" : jsonResult));

                // The envelope is checked in this order: it must deserialize, success must not be
                // false, and data must not be null. Only then does the optional validator see the
                // data.
                var result = JsonConvert.DeserializeObject<MarkitDMSResponse<R>>(jsonResult);
                if (result == null)
                {
                    throw new ApplicationException("Cannot deserialize response");
                }
                if (result.success == false)
                {
                    throw new MarkitDMSApiException("Error " + result.GetErrorDescription());
                }
                if (result.data == null)
                {
                    throw new ApplicationException("Data is null");
                }
                if (resultValidation != null)
                {
                    resultValidation(result.data);
                }
                return result.data;

            }
            catch (MarkitDMSApiException)
            {
                // API errors are rethrown unchanged, so callers can catch this exception type
                // directly.
                throw;
            }
            catch (Exception ex)
            {
                // Every other failure is wrapped with the request details. This includes the
                // ApplicationExceptions thrown above and any exception raised by the validator.
                throw new Exception($"URI: {u}{Environment.NewLine}Request: {(request != null ? HttpRequestTools.Dump(request) : null)}{Environment.NewLine}Response.StatusCode: {response?.StatusCode}{Environment.NewLine}Result: {jsonResult}{Environment.NewLine}{ex}");
            }
        }

        /// <summary>
        /// A subscriber's exception is caught and written to the console, so a failing handler
        /// never aborts the request. The response event uses the same pattern.
        /// </summary>
        private void raiseOnRequestEvent(string request)
        {
            if (this.OnRequestEvent != null)
            {
                try
                {
                    this.OnRequestEvent(this, request);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error: Failed to raise OnRequestEvent => " + ex);
                }
            }
        }

        private void raiseOnResponseEvent(string response)
        {
            if (this.OnResponseEvent != null)
            {
                try
                {
                    this.OnResponseEvent(this, response);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error: Failed to raise OnResponseEvent => " + ex);
                }
            }
        }
        #endregion
    }
}
