/*
 * Sends JSON REST requests with HttpClient and turns failures into HttpException values and status
 * codes. Public wrappers pick the verb and build the body, either UTF-8 JSON from an object via
 * SerializeContent or form fields from a dictionary. They also turn a CredentialBase into an
 * Authorization header, then hand off to one of three cores: DownloadJsonAsync returns raw bytes
 * with their content type, RestJsonAsync returns the body as a string asynchronously, and RestJson
 * does the same while blocking the caller. Generic overloads pass that string to
 * ParseUtils.ToDeserializeObject, while GetPagingJson repeats GETs, advancing an offset in a
 * QueryString until its callback says stop.
 */
using log4net;
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Utils.Securite;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;

namespace DorleMex.Moneo.Commun.Utils.Http
{
    /// <summary>
    /// Class utilitaires des appels à RestApi
    /// </summary>
    public static class HttpUtils
    {
        /// <summary>
        /// Shared by every core to log the verb, url and status of a non-success response just
        /// before the HttpException is thrown.
        /// </summary>
        static readonly ILog _log = LogManager.GetLogger(typeof(HttpUtils));

        /// <summary>
        /// Request headers go on the message, while base address, Accept and timeout come from the
        /// client, so a relative url is resolved against client.BaseAddress. Entries must be
        /// request headers, since HttpRequestMessage.Headers rejects content headers such as
        /// Content-Type.
        /// </summary>
        private static Task<HttpResponseMessage> SendJsonAsync(HttpClient client, string url, HttpMethod method, HttpContent content, WebHeaderCollection headers)
        {
            var message = new HttpRequestMessage(method, url);

            if (headers != null)
            {
                foreach (var key in headers.AllKeys)
                {
                    message.Headers.Add(key, headers[key]);
                }
            }

            if (content != null)
            {
                message.Content = content;
            }

            return client.SendAsync(message);
        }

        /// <summary>
        /// Returns the body as bytes plus the response content type, for callers that expect a file
        /// rather than JSON text.
        /// </summary>
        private async static Task<FileContent> DownloadJsonAsync(string url, HttpMethod method, HttpContent data = null, WebHeaderCollection headers = null, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            if (!timeout.HasValue)
            {
                // A null timeout becomes 600000 ms, i.e. 10 minutes.
                timeout = 600000;
            }

            // Relative urls resolve against this address; without an explicit one the AppSettings
            // entry is read, and if that entry is absent the Uri constructor throws before any
            // request is sent.
            Uri clientBaseAddress = baseAddress ?? new Uri(ConfigurationManager.AppSettings["urlMoneo_ServiceDemande"]);

            using (var handler = new HttpClientHandler())
            {
                if (cookies != null)
                {
                    // A container is created only when cookies are supplied; otherwise the handler
                    // keeps its default.
                    handler.CookieContainer = new CookieContainer();
                    foreach (Cookie cookie in cookies)
                    {
                        // Each cookie is registered under clientBaseAddress, not under the request
                        // url.
                        handler.CookieContainer.Add(clientBaseAddress, cookie);
                    }
                }

                // Handler and client are created and disposed per call, so cookies, headers and
                // timeout never carry over from one call to the next.
                using (var client = new HttpClient(handler))
                {
                    client.BaseAddress = clientBaseAddress;
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    // When this expires HttpClient cancels the call, which surfaces as a
                    // cancellation exception rather than an HttpException.
                    client.Timeout = TimeSpan.FromMilliseconds((double)timeout.Value);

                    var reponse = await SendJsonAsync(client, url, method, data, headers).ConfigureAwait(false);

                    if (reponse.IsSuccessStatusCode)
                    {
                        // The stream is copied into memory so the bytes remain usable after the
                        // response and client are disposed at the end of the using blocks.
                        var stream = await reponse.Content.ReadAsStreamAsync().ConfigureAwait(false);

                        byte[] content;
                        using (MemoryStream ms = new MemoryStream())
                        {
                            await stream.CopyToAsync(ms).ConfigureAwait(false);
                            content = ms.ToArray();
                        }

                        // ContentType is whatever the server declared and may be null if it sent
                        // none.
                        return new FileContent(reponse.Content.Headers.ContentType, content);
                    }

                    _log.Error(string.Format("{0} - Url: {1} Status: {2} ", method.Method, url, reponse.StatusCode));

                    // On failure the body is not read; the exception carries only the status code
                    // and reason phrase.
                    throw new HttpException((int)reponse.StatusCode, reponse.ReasonPhrase);
                }
            }
        }

        /// <summary>
        /// Same client setup as DownloadJsonAsync but yields the body as text.
        /// </summary>
        private async static Task<string> RestJsonAsync(string url, HttpMethod method, HttpContent data, WebHeaderCollection headers, Uri baseAddress, int? timeout, CookieCollection cookies)
        {
            if (!timeout.HasValue)
            {
                timeout = 600000;
            }

            Uri clientBaseAddress = baseAddress ?? new Uri(ConfigurationManager.AppSettings["urlMoneo_ServiceDemande"]);

            using (var handler = new HttpClientHandler())
            {
                if (cookies != null)
                {
                    handler.CookieContainer = new CookieContainer();
                    foreach (Cookie cookie in cookies)
                    { 
                        handler.CookieContainer.Add(clientBaseAddress, cookie);
                    }
                }

                using (var client = new HttpClient(handler))
                {
                    client.BaseAddress = clientBaseAddress;
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.Timeout = TimeSpan.FromMilliseconds((double)timeout.Value);

                    var reponse = await SendJsonAsync(client, url, method, data, headers).ConfigureAwait(false);
                    // The body is read before the status check so that, on failure, the server's
                    // error text becomes the exception message.
                    var content = await reponse.Content.ReadAsStringAsync().ConfigureAwait(false);

                    if (reponse.IsSuccessStatusCode)
                    {
                        return content;
                    }

                    _log.Error(string.Format("{0} - Url: {1} Status: {2} ", method.Method, url, reponse.StatusCode));

                    // Unlike the blocking RestJson, an empty error body is not replaced by the
                    // reason phrase, so the message can be empty.
                    throw new HttpException((int)reponse.StatusCode, content);
                }
            }
        }

        /// <summary>
        /// Runs the string request, then hands the text to ParseUtils.ToDeserializeObject to build
        /// TReponse.
        /// </summary>
        private async static Task<TReponse> RestJsonAsync<TReponse>(string url, HttpMethod method, HttpContent data, WebHeaderCollection headers, Uri baseAddress, int? timeout, CookieCollection cookies)
        {
            var result = await RestJsonAsync(url, method, data, headers, baseAddress, timeout, cookies).ConfigureAwait(false);

            return ParseUtils.ToDeserializeObject<TReponse>(result);
        }

        /// <summary>
        /// Blocking twin of RestJsonAsync with the same setup and the 10-minute default timeout.
        /// </summary>
        private static string RestJson(string url, HttpMethod method, HttpContent data = null, WebHeaderCollection headers = null, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            if (!timeout.HasValue)
            {
                timeout = 600000;
            }

            Uri clientBaseAddress = baseAddress ?? new Uri(ConfigurationManager.AppSettings["urlMoneo_ServiceDemande"]);

            using (var handler = new HttpClientHandler())
            { 
                if (cookies != null)
                {
                    handler.CookieContainer = new CookieContainer();
                    foreach (Cookie cookie in cookies)
                    {
                        handler.CookieContainer.Add(clientBaseAddress, cookie);
                    }
                }

                using (var client = new HttpClient(handler))
                {
                    client.BaseAddress = clientBaseAddress;
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.Timeout = TimeSpan.FromMilliseconds((double)timeout.Value);

                    // .Result blocks the calling thread; a failure during sending is raised
                    // wrapped in an AggregateException rather than as the original exception.
                    var reponse = SendJsonAsync(client, url, method, data, headers).Result;
                    var content = reponse.Content.ReadAsStringAsync().Result;

                    if (reponse.IsSuccessStatusCode)
                    {
                        return content;
                    }

                    _log.Error(string.Format("{0} - Url: {1} Status: {2}", method.Method, url, reponse.StatusCode));

                    if (string.IsNullOrEmpty(content))
                    {
                        // An empty error body falls back to the reason phrase, e.g. a bare 404
                        // gives "Not Found" as the message.
                        content = reponse.ReasonPhrase;
                    }

                    throw new HttpException((int)reponse.StatusCode, content);
                }
            }
        }

        private static TReponse RestJson<TReponse>(string url, HttpMethod method, HttpContent data = null, WebHeaderCollection headers = null, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            var result = RestJson(url, method, data, headers, baseAddress, timeout, cookies);

            return ParseUtils.ToDeserializeObject<TReponse>(result);
        }

        private static WebHeaderCollection GetMoneoCredentialHeader(CredentialBase credential)
        {
            // A null credential yields null headers, so no Authorization header is sent; the token
            // is sent as-is, with no scheme prefix added here.
            return credential == null ? null : new WebHeaderCollection { { "Authorization", credential.Token } };
        }

        private static HttpContent SerializeContent(object data)
        {
            // Null data means no body at all; otherwise the serialized object is sent as UTF-8
            // text with media type application/json.
            HttpContent content = null;

            if (data != null)
            {
                string @params = ParseUtils.ToSerializeObject(data);
                content = new StringContent(@params, Encoding.UTF8, "application/json");
            }

            return content;
        }

        /// <summary>
        /// POSTs a JSON body with the credential header and returns the response bytes instead of
        /// text.
        /// </summary>
        public static Task<FileContent> PostDownloadJsonAsync(string url, object data, CredentialBase credential, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return DownloadJsonAsync(url, HttpMethod.Post, SerializeContent(data), GetMoneoCredentialHeader(credential), baseAddress, timeout, cookies);
        }

        /// <summary>
        /// The async wrappers below only fix the verb, serialize the body and build headers, then
        /// delegate to RestJsonAsync; the generic ones also deserialize the result.
        /// </summary>
        public static Task<string> GetJsonAsync(string url, WebHeaderCollection headers = null, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJsonAsync(url, HttpMethod.Get, null, headers, baseAddress, timeout, cookies);
        }

        public static Task<string> GetJsonAsync(string url, CredentialBase credential, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJsonAsync(url, HttpMethod.Get, null, GetMoneoCredentialHeader(credential), baseAddress, timeout, cookies);
        }

        public static Task<TReponse> GetJsonAsync<TReponse>(string url, WebHeaderCollection headers = null, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJsonAsync<TReponse>(url, HttpMethod.Get, null, headers, baseAddress, timeout, cookies);
        }

        public static Task<TReponse> GetJsonAsync<TReponse>(string url, CredentialBase credential, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJsonAsync<TReponse>(url, HttpMethod.Get, null, GetMoneoCredentialHeader(credential), baseAddress, timeout, cookies);
        }

        public static Task<string> PostJsonAsync(string url, object data, WebHeaderCollection headers = null, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJsonAsync(url, HttpMethod.Post, SerializeContent(data), headers, baseAddress, timeout, cookies);
        }

        public static Task<TReponse> PostJsonAsync<TReponse>(string url, object data, WebHeaderCollection headers = null, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJsonAsync<TReponse>(url, HttpMethod.Post, SerializeContent(data), headers, baseAddress, timeout, cookies);
        }

        public static Task<string> PutJsonAsync(string url, object data, WebHeaderCollection headers = null, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJsonAsync(url, HttpMethod.Put, SerializeContent(data), headers, baseAddress, timeout, cookies);
        }

        public static Task<TReponse> PutJsonAsync<TReponse>(string url, object data, WebHeaderCollection headers = null, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJsonAsync<TReponse>(url, HttpMethod.Put, SerializeContent(data), headers, baseAddress, timeout, cookies);
        }

        public static Task<string> PatchJsonAsync(string url, object data, WebHeaderCollection headers = null, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            // PATCH is built by name as a new HttpMethod.
            return RestJsonAsync(url, new HttpMethod("PATCH"), SerializeContent(data), headers, baseAddress, timeout, cookies);
        }

        public static Task<TReponse> PatchJsonAsync<TReponse>(string url, object data, WebHeaderCollection headers = null, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJsonAsync<TReponse>(url, new HttpMethod("PATCH"), SerializeContent(data), headers, baseAddress, timeout, cookies);
        }

        public static Task<string> DeleteJsonAsync(string url, WebHeaderCollection headers = null, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJsonAsync(url, HttpMethod.Delete, null, headers, baseAddress, timeout, cookies);
        }

        public static Task<string> DeleteJsonAsync(string url, CredentialBase credential, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            // The header is built from credential.Token directly, so credential must not be null
            // here, unlike the overloads that go through GetMoneoCredentialHeader.
            return RestJsonAsync(url, HttpMethod.Delete, null, new WebHeaderCollection { { "Authorization", credential.Token } }, baseAddress, timeout, cookies);
        }

        // ERREURS 
        public static string GetMessage(Exception ex, bool throwException = false)
        {
            // Starts from the outer message and replaces it with the WebException message only for
            // 401, 503 or 408. Example: Aggregate -> HttpRequest -> WebException(401): the outer
            // inner is not a WebException but has its own inner, so the method recurses on it,
            // finds the WebException and returns its message.
            var message = ex.Message;

            if (ex.InnerException != null)
            {
                var webException = ex.InnerException as WebException;

                if (webException != null)
                {
                    // Null when the WebException carries no HttpWebResponse, such as a connection
                    // failure; none of the three codes then match and the message stays unchanged.
                    var statusCode = (webException.Response as HttpWebResponse)?.StatusCode;

                    if (statusCode == HttpStatusCode.Unauthorized || statusCode == HttpStatusCode.ServiceUnavailable || statusCode == HttpStatusCode.RequestTimeout)
                    {
                        message = ex.InnerException.Message;

                        if (throwException)
                        {
                            // Lets a caller turn one of the three statuses straight into an
                            // HttpResponseException instead of a message.
                            throw new HttpResponseException(statusCode.Value);
                        }
                    }
                }
                else
                {
                    if (ex.InnerException.InnerException != null)
                    {
                        // Recursion continues only while a non-WebException inner has a further
                        // inner; the result of the deeper level is returned as is.
                        return GetMessage(ex.InnerException, throwException);
                    }
                }
            }

            return message;
        }

        /// <summary>
        /// Inspects only the direct InnerException, without recursing. It returns that response's
        /// status if it is 401, 503 or 408, and otherwise the given default; e.g. an inner
        /// WebException with 404 still yields 500.
        /// </summary>
        public static HttpStatusCode getStatusCode(Exception ex, HttpStatusCode statusCode = HttpStatusCode.InternalServerError)
        {
            var statusCodeResult = statusCode;

            var webException = ex.InnerException as WebException;

            if (webException == null)
            {
                return statusCodeResult;
            }

            var webStatusCode = (webException.Response as HttpWebResponse)?.StatusCode;

            if (webStatusCode == HttpStatusCode.Unauthorized || webStatusCode == HttpStatusCode.ServiceUnavailable || webStatusCode == HttpStatusCode.RequestTimeout)
            {
                statusCodeResult = (HttpStatusCode)webStatusCode;
            }

            return statusCodeResult;
        }

        public static int getCode(Exception ex, HttpStatusCode statusCode)
        {
            // Same test as getStatusCode but returns an int and has no default status, so callers
            // must pass one.
            int result = (int)statusCode;

            var webException = ex.InnerException as WebException;

            if (webException == null)
            {
                return result;
            }

            var webStatusCode = (webException.Response as HttpWebResponse)?.StatusCode;

            if (webStatusCode == HttpStatusCode.Unauthorized || webStatusCode == HttpStatusCode.ServiceUnavailable || webStatusCode == HttpStatusCode.RequestTimeout)
            {
                result = (int)webStatusCode;
            }

            return result;
        }

        public static HttpException GetHttpException(Exception ex)
        {
            // The status comes from the direct inner exception only, while GetMessage may descend
            // further; with throwException left false, GetMessage never throws here.
            var statusCode = getStatusCode(ex);
            var message = GetMessage(ex);

            return new HttpException((int)statusCode, message, ex);
        }

        /// <summary>
        /// The blocking wrappers below mirror the async ones; the int timeout here converts to int?
        /// with a 600000 ms default.
        /// </summary>
        public static TReponse PostJson<TReponse>(string url, CredentialBase credential, object data, int timeout = 600000, Uri baseAddress = null, CookieCollection cookies = null)
        {
            return RestJson<TReponse>(url, HttpMethod.Post, SerializeContent(data), GetMoneoCredentialHeader(credential), baseAddress, timeout, cookies);
        }

        public static string Post(string url, WebHeaderCollection credential, Dictionary<string, string> values, int timeout = 600000, Uri baseAddress = null, CookieCollection cookies = null)
        {
            // Form fields are sent URL-encoded instead of as JSON, and the parameter named
            // credential is passed straight through as the request headers.
            var content = new FormUrlEncodedContent(values);
            return RestJson(url, HttpMethod.Post, content, credential, baseAddress, timeout, cookies);
        }

        public static TReponse Post<TReponse>(string url, WebHeaderCollection credential, Dictionary<string, string> values, int timeout = 600000, Uri baseAddress = null, CookieCollection cookies = null)
        {
            var content = new FormUrlEncodedContent(values);
            return RestJson<TReponse>(url, HttpMethod.Post, content, credential, baseAddress, timeout, cookies);
        }

        public static string PostJson(string url, CredentialBase credential, object data = null, int timeout = 600000, Uri baseAddress = null, CookieCollection cookies = null)
        {
            return RestJson(url, HttpMethod.Post, SerializeContent(data), GetMoneoCredentialHeader(credential), baseAddress, timeout, cookies);
        }

        public static TReponse PutJson<TReponse>(string url, CredentialBase credential, object data, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJson<TReponse>(url, HttpMethod.Put, SerializeContent(data), GetMoneoCredentialHeader(credential), baseAddress, timeout, cookies);
        }

        public static string PutJson(string url, CredentialBase credential, object data, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJson(url, HttpMethod.Put, SerializeContent(data), GetMoneoCredentialHeader(credential), baseAddress, timeout, cookies);
        }

        public static TReponse PatchJson<TReponse>(string url, CredentialBase credential, object data, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJson<TReponse>(url, new HttpMethod("PATCH"), SerializeContent(data), GetMoneoCredentialHeader(credential), baseAddress, timeout, cookies);
        }

        public static string PatchJson(string url, CredentialBase credential, object data, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJson(url, new HttpMethod("PATCH"), SerializeContent(data), GetMoneoCredentialHeader(credential), baseAddress, timeout, cookies);
        }

        public static string Delete(string url, CredentialBase credential, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJson(url, HttpMethod.Delete, null, GetMoneoCredentialHeader(credential), baseAddress, timeout, cookies);
        }

        public static TReponse DeleteJson<TReponse>(string url, CredentialBase credential, object data, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJson<TReponse>(url, HttpMethod.Delete, SerializeContent(data), GetMoneoCredentialHeader(credential), baseAddress, timeout, cookies);
        }

        public static string DeleteJson(string url, CredentialBase credential, object data, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJson(url, HttpMethod.Delete, SerializeContent(data), GetMoneoCredentialHeader(credential), baseAddress, timeout, cookies);
        }

        /// <summary>
        /// Takes a ready-made header collection instead of a CredentialBase.
        /// </summary>
        public static string GetJson(string url, WebHeaderCollection headers, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJson(url, HttpMethod.Get, null, headers, baseAddress, timeout, cookies);
        }

        public static TReponse GetJson<TReponse>(string url, CredentialBase credential, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJson<TReponse>(url, HttpMethod.Get, null, GetMoneoCredentialHeader(credential), baseAddress, timeout, cookies);
        }

        public static string GetJson(string url, CredentialBase credential, Uri baseAddress = null, int? timeout = null, CookieCollection cookies = null)
        {
            return RestJson(url, HttpMethod.Get, null, GetMoneoCredentialHeader(credential), baseAddress, timeout, cookies);
        }

        /// <summary>
        /// Fetches pages of maxResultats items by GET until the page callback returns false; each
        /// page's raw JSON text goes to the callback.
        /// </summary>
        public static void GetPagingJson(string url, CredentialBase credential, QueryString query, int maxResultats, Func<string, bool> page, Uri baseAddress = null)
        {
            int indiceDepart = 0;
            // Despite its name, true here means "fetch another page".
            bool end = true;

            // These parameters are added to the caller's QueryString; because Add appends, reusing
            // the same instance in a second call produces duplicate maxResultats and indiceDepart
            // pairs.
            query.Add("maxResultats", maxResultats);
            query.Add("indiceDepart", indiceDepart);

            while (end)
            {
                // The QueryString's ToString supplies the leading "?", so url is expected to have
                // no query of its own.
                var urlParams = url + query;

                // Each page uses the default 10-minute timeout and no cookies.
                var result = GetJson(urlParams, credential, baseAddress);

                end = page(result);

                if (end)
                {
                    // Offsets advance by the page size, e.g. with maxResultats 50 the requests use
                    // indiceDepart 0, 50, 100, and Set replaces the previous value instead of
                    // adding another.
                    indiceDepart += maxResultats;
                    query.Set("indiceDepart", indiceDepart);
                }
            }
        }

    }
}
