/*
 * Talks to the license server over HTTP. Each public call builds a small JSON payload with the
 * license key, the machine id and one fixed entry, then posts it to its own endpoint path. Post
 * takes the base URL from the config or falls back to a string-table default, sends the body with
 * a ten-second timeout, and records the outcome in a ServerResponse. No HTTP reply sets
 * IsNetworkError, and an HTTP error status keeps the server's body. Any body that was received
 * goes to ParseBody, where an error field overrides all other fields. Failures come back inside
 * the response and are not thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using App.Resources;
using Zennovio.Core;
namespace App.Scheduling
{
    public static class LicenseClient
    {
        public const string ServerUrl = "https://license-server.example";
        public const string ProductCode = "mirra";
        /// <summary>
        /// Used in milliseconds for both the connect timeout and the read/write timeout.
        /// </summary>
        const int RequestTimeoutMs = 10000;

        static LicenseClient()
        {
            // Adds TLS 1.2 to the process-wide protocol set with |=, keeping the protocols already
            // allowed. Once this type is first used, every HttpWebRequest in the process is
            // affected. Any error is ignored so the type can still initialise.
            try { ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12; }
            catch { }
        }

        // == requests ============================================================================

        public static ServerResponse SendLicenseRequest(AppConfig config, string licenseKey, string machineId, string extra)
        {
            Dictionary<string, object> payload = new Dictionary<string, object>
            {
                { LazyStringTable.GetString1448(), licenseKey }, { LazyStringTable.GetString1449(), machineId }, { LazyStringTable.GetString1450(), LazyStringTable.GetString1451() }
            };
            // The extra value is trimmed and sent only when it is not blank; whitespace-only input
            // is left out.
            if (!string.IsNullOrWhiteSpace(extra)) payload[LazyStringTable.GetString1452()] = extra.Trim();
            return Post(config, LazyStringTable.GetString1453(), payload);
        }

        public static ServerResponse SendLicenseQuery(AppConfig config, string licenseKey, string machineId)
        {
            // Same three entries as the other requests, but a query never sends the extra field.
            Dictionary<string, object> payload = new Dictionary<string, object>
            {
                { LazyStringTable.GetString1448(), licenseKey }, { LazyStringTable.GetString1449(), machineId }, { LazyStringTable.GetString1450(), LazyStringTable.GetString1451() }
            };
            return Post(config, LazyStringTable.GetString1454(), payload);
        }

        public static ServerResponse SendLicenseAction(AppConfig config, string licenseKey, string machineId, string extra)
        {
            Dictionary<string, object> payload = new Dictionary<string, object>
            {
                { LazyStringTable.GetString1448(), licenseKey }, { LazyStringTable.GetString1449(), machineId }, { LazyStringTable.GetString1450(), LazyStringTable.GetString1451() }
            };
            if (!string.IsNullOrWhiteSpace(extra)) payload[LazyStringTable.GetString1452()] = extra.Trim();
            return Post(config, LazyStringTable.GetString1455(), payload);
        }

        // == internals ===========================================================================

        static string ResolveBaseUrl(AppConfig config)
        {
            string url = config == null ? null : config.LicenseServerUrl;
            // A configured URL is trimmed of spaces and trailing slashes before the path is
            // appended; a blank one falls back to the default.
            if (!string.IsNullOrWhiteSpace(url)) return url.Trim().TrimEnd('/');
            return LazyStringTable.GetString1456();
        }

        static ServerResponse Post(AppConfig config, string path, Dictionary<string, object> payload)
        {
            ServerResponse response = new ServerResponse();
            // The endpoint path is appended as is to the resolved base.
            string url = ResolveBaseUrl(config) + path;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = LazyStringTable.GetString1457();
                request.ContentType = LazyStringTable.GetString1458();
                request.Accept = LazyStringTable.GetString1458();
                request.Timeout = RequestTimeoutMs;
                request.ReadWriteTimeout = RequestTimeoutMs;
                // Each request closes its connection instead of reusing it.
                request.KeepAlive = false;
                // If the assembly has no version, ?. yields null and the agent is just the prefix.
                request.UserAgent = LazyStringTable.GetString1459() + typeof(LicenseClient).Assembly.GetName().Version?.ToString();

                byte[] body = Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(payload));
                // The length is the UTF-8 byte count, not the character count, so multi-byte
                // characters in the key or extra text are sized correctly.
                request.ContentLength = body.Length;
                using (Stream requestStream = request.GetRequestStream())
                    requestStream.Write(body, 0, body.Length);

                using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(httpResponse.GetResponseStream(), Encoding.UTF8))
                {
                    response.Body = reader.ReadToEnd();
                    // Reached only for a success status; GetResponse throws WebException for HTTP
                    // error codes.
                    response.Success = true;
                }
            }
            catch (WebException ex)
            {
                // No HTTP response means the server was never heard from (name lookup, connect,
                // timeout or TLS failure). This returns at once as a network error, with the
                // exception message as Body and no parsing.
                HttpWebResponse errorResponse = ex.Response as HttpWebResponse;
                if (errorResponse == null)
                {
                    response.Success = false;
                    response.IsNetworkError = true;
                    response.Body = ex.Message;
                    return response;
                }
                // The server did answer with an error status. Its body is kept, or null if
                // unreadable, and falls through to ParseBody so the server's own fields can fill
                // the response.
                using (errorResponse)
                {
                    try
                    {
                        using (StreamReader reader = new StreamReader(errorResponse.GetResponseStream(), Encoding.UTF8))
                            response.Body = reader.ReadToEnd();
                    }
                    catch { response.Body = null; }
                }
                response.Success = false;
                response.IsNetworkError = false;
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.IsNetworkError = true;
                response.Body = ex.Message;
                return response;
            }
            return ParseBody(response);
        }

        static ServerResponse ParseBody(ServerResponse response)
        {
            // An empty body, including an unreadable error body, returns the response unchanged.
            if (string.IsNullOrWhiteSpace(response.Body)) return response;

            Dictionary<string, object> json;
            // Only a JSON object yields a dictionary. An array, a bare value, or text that is not
            // JSON (such as an HTML error page) leaves the response as it is, with the raw text in
            // Body.
            try { json = new JavaScriptSerializer().DeserializeObject(response.Body) as Dictionary<string, object>; }
            catch { return response; }
            if (json == null) return response;

            object value;
            // A non-null error field wins: Success and IsValid become false, Body takes the error
            // text, and the remaining fields are not read.
            if (json.TryGetValue(LazyStringTable.GetString1460(), out value) && value != null)
            {
                response.Success = false;
                response.IsValid = false;
                response.Body = value.ToString();
                return response;
            }
            // If this field is present, it replaces the raw JSON in Body; otherwise the whole JSON
            // text stays there.
            if (json.TryGetValue(LazyStringTable.GetString1461(), out value) && value != null) response.Body = value.ToString();
            // These two flags are set only from real JSON booleans; a string such as "true" is
            // ignored and the flag keeps its value.
            if (json.TryGetValue(LazyStringTable.GetString1462(), out value) && value is bool) response.IsValid = (bool)value;
            if (json.TryGetValue(LazyStringTable.GetString1463(), out value) && value is bool) response.IsRetryable = (bool)value;
            if (json.TryGetValue(LazyStringTable.GetString1464(), out value) && value != null) response.Message = value.ToString();
            if (json.TryGetValue(LazyStringTable.GetString1465(), out value) && value != null) response.Token = value.ToString();
            int statusCode;
            // Numbers go through ToString and int.TryParse, so 200 and "200" both give 200. A
            // value like 2.5 or one beyond int range leaves StatusCode unchanged, and RetryCount
            // below is handled the same way.
            if (json.TryGetValue(LazyStringTable.GetString1466(), out value) && value != null && int.TryParse(value.ToString(), out statusCode)) response.StatusCode = statusCode;
            int retryCount;
            if (json.TryGetValue(LazyStringTable.GetString1467(), out value) && value != null && int.TryParse(value.ToString(), out retryCount)) response.RetryCount = retryCount;
            return response;
        }
    }
}
