/*
 * Sends JSON or form-encoded HTTP requests to one fixed service url and turns each reply into a
 * response object holding the status code, raw body, error text and, on success, the body
 * deserialized as T. Public Execute and ExecuteAsync overloads delegate to two private steps. An
 * inner step builds the request, raises the before-execute event and sends it. An outer step reads
 * the body, fills the response and catches any exception into it. The blocking and async paths
 * repeat the same logic, and every request goes through the single HttpClient created in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace FennoLix.RestApi
{
    /// <summary>
    /// Signature for handlers that receive the shared HttpClient and the fully built request just
    /// before it is sent.
    /// </summary>
    public delegate void BeforeExecuteHandler(HttpClient sender, BeforeExecuteEventArgs args);

    public class RestApiClient
    {
        #region Events

        /// <summary>
        /// Raised once per request on both paths, after the content and Accept header are set and
        /// before sending; with no handler the request goes out unchanged.
        /// </summary>
        public event BeforeExecuteHandler OnBeforeExecuteHandler;

        #endregion

        #region Members

        /// <summary>
        /// Log target name passed to every Logger call in this class.
        /// </summary>
        private string LogFile = "RestApi";

        #endregion

        #region Properties

        /// <summary>
        /// Kept exactly as given, and CreateRequestUri uses it to form each request address.
        /// </summary>
        public string ServiceUrl { get; protected set; }

        /// <summary>
        /// Created once in the constructor and reused for every request, blocking or async.
        /// </summary>
        public HttpClient HttpClient { get; protected set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Client constructor
        /// </summary>
        /// <param name="serviceUrl">the service access url</param>
        /// <param name="connectionTimeout">the connection timeout</param>
        /// <exception cref="RestApiClientException">if service access url is null, empty or whitespace</exception>
        public RestApiClient(string serviceUrl, int connectionTimeout)
        {
            // Whitespace-only urls are rejected as well as null and empty ones; other malformed
            // urls reach the Uri constructor below, which throws UriFormatException.
            if (string.IsNullOrWhiteSpace(serviceUrl))
            {
                throw new RestApiClientException("Service access url cannot be empty");
            }

            HttpClient = new HttpClient();
            // The timeout is counted in seconds and covers the whole request; HttpClient rejects
            // zero or negative values with an exception here.
            HttpClient.Timeout = TimeSpan.FromSeconds(connectionTimeout);
            HttpClient.BaseAddress = new Uri(serviceUrl);

            ServiceUrl = serviceUrl;

            // Adds a process-wide certificate callback that accepts a server certificate only when
            // no SSL policy errors were reported; each new instance adds another such handler.
            System.Net.ServicePointManager.ServerCertificateValidationCallback += (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
        }

        #endregion

        #region Public Methods

        #region ExecuteAsync method

        /// <summary>
        /// Shortcut that always POSTs the content as JSON to the given relative path.
        /// </summary>
        public async Task<IApiResponse<T>> ExecuteAsync<T>(string command, object requestContent)
        {
            IApiResponse<T> response =
                await CreateResponseAsync<T>(command, requestContent, ContentType.JSON, HttpMethod.Post);

            return response;
        }

        public async Task<IApiResponse<T>> ExecuteAsync<T>(string relativePath, object content, string contentType, HttpMethod httpMethod)
        {
            IApiResponse<T> response = await CreateResponseAsync<T>(relativePath, content, contentType, httpMethod);

            return response;
        }

        /// <summary>
        /// Request failures come back through the response rather than as exceptions: a non-success
        /// status fills the error fields, and any exception, including a timeout or a failed
        /// deserialization, is caught and marks a service error.
        /// </summary>
        private async Task<IApiResponse<T>> CreateResponseAsync<T>(string relativePath, object content, string contentType, HttpMethod httpMethod)
        {
            var apiResponse = new RestApiServiceResponse<T>();

            try
            {
                var response = await CreateResponseAsync(relativePath, content, contentType, httpMethod);

                var contentString = await response.Content.ReadAsStringAsync();

                // The status code is stored on success and on failure alike, e.g. 200 or 404.
                apiResponse.Api_HataKodu = (int)response.StatusCode;
                apiResponse.Api_Response = contentString;

                if (response.IsSuccessStatusCode)
                {
                    // If the body does not deserialize into T, the exception goes to the catch
                    // block, so the response ends with Api_ServisHatasi true while Api_HataKodu
                    // still holds the success code and Api_Response the raw body.
                    T payload = JsonConvert.DeserializeObject<T>(contentString);
                    apiResponse.Api_Basarili = true;
                    apiResponse.OkcResponse = payload;

                    Logger.WriteLine("RESPONSE >> CONTENT: " + contentString, LogFile);

                    return apiResponse;
                }

                //Hata durumu

                apiResponse.Api_Basarili = false;
                apiResponse.Api_HataMesaji = contentString;


                // A body of exactly {} carries no message and is cleared before the reason phrase
                // is appended.
                if (apiResponse.Api_HataMesaji
                        .ToNnString() == "{}")
                    apiResponse.Api_HataMesaji = string.Empty;


                if (!response.ReasonPhrase
                        .IsNullOrEmpty())
                {
                    // Example: body "bad input" with reason "Bad Request" gives "bad input [ Bad
                    // Request ]"; a cleared {} body gives " [ Bad Request ]" with a leading space.
                    apiResponse.Api_HataMesaji = $"{apiResponse.Api_HataMesaji} [ {response.ReasonPhrase} ]";
                    Logger.WriteLine("RESPONSE >> CONTENT: " + contentString + "  ReasonPhrase : " + response.ReasonPhrase, LogFile);
                }
                else
                    Logger.WriteLine("RESPONSE >> CONTENT: " + contentString, LogFile);

                return apiResponse;
            }
            catch (Exception e)
            {
                apiResponse.Api_Basarili = false;
                apiResponse.Api_ServisHatasi = true;
                // Message and stack trace are joined with CRLF; Api_HataKodu stays 0 if the
                // exception came before any response was received.
                apiResponse.Api_HataMesaji = $"{e.Message}\r\n{e.StackTrace}";

                Logger.WriteLine(e, "CreateResponse Error", LogFile);
            }

            return apiResponse;
        }

        /// <summary>
        /// Builds, announces and sends one request; non-success status codes come back as a normal
        /// response, while network errors and timeouts surface as exceptions for the caller to
        /// catch.
        /// </summary>
        private async Task<HttpResponseMessage> CreateResponseAsync(string relativePath, object content,
                    string contentType, HttpMethod httpMethod)
        {
            var requestUri = CreateRequestUri(relativePath);

            // A null or blank content type falls back to JSON.
            if (string.IsNullOrWhiteSpace(contentType))
            {
                contentType = ContentType.JSON;
            }

            var requestMessage = new HttpRequestMessage
            {
                Method = httpMethod,
                RequestUri = requestUri
            };

            // With null content the request has no body, whatever the content type.
            if (content != null)
            {
                // Only the form url-encoded type, compared case-insensitively, takes this branch;
                // any other type, such as text/plain, is sent as serialized JSON with a JSON
                // content-type header.
                if (contentType.Equals(ContentType.FormUrlEncodedContent, StringComparison.InvariantCultureIgnoreCase))
                {
                    // Content must be a sequence of string key-value pairs; otherwise the cast
                    // gives null, FormUrlEncodedContent throws ArgumentNullException, and the
                    // outer method reports it as a service error.
                    var parameters = content as IEnumerable<KeyValuePair<string, string>>;

                    var formUrlEncodedContent = new FormUrlEncodedContent(parameters);
                    formUrlEncodedContent.Headers.ContentType =
                        new MediaTypeHeaderValue(ContentType.FormUrlEncodedContent);

                    requestMessage.Content = formUrlEncodedContent;
                }
                else
                {
                    var jsonContent = new StringContent(SerializeObject(content));
                    jsonContent.Headers.ContentType = new MediaTypeHeaderValue(ContentType.JSON);

                    requestMessage.Content = jsonContent;
                }
            }
            // Every request asks for JSON back, including form posts.
            requestMessage.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(ContentType.JSON));


            // Handlers get the built message and may change its headers or content before it is
            // sent; only HttpRequestMessage is filled in the event arguments.
            OnBeforeExecuteHandler?.Invoke(HttpClient, new BeforeExecuteEventArgs
            {
                HttpRequestMessage = requestMessage
            });

            var response = await HttpClient.SendAsync(requestMessage);

            // Only the status code is logged here; the caller logs the body after reading it.
            Logger.WriteLine("RESPONSE >> " + response.StatusCode, LogFile);

            return response;
        }


        /// <summary>
        /// Blocking counterpart of the two-argument ExecuteAsync: a POST with JSON content.
        /// </summary>
        public IApiResponse<T> Execute<T>(string command, object requestContent)
        {
            var response = CreateResponse<T>(command, requestContent, ContentType.JSON, HttpMethod.Post);

            return response;
        }

        public IApiResponse<T> Execute<T>(string relativePath, object content, string contentType, HttpMethod httpMethod)
        {
            IApiResponse<T> response = null;

            response = CreateResponse<T>(relativePath, content, contentType, httpMethod);

            return response;
        }



        /// <summary>
        /// Same result rules as CreateResponseAsync&lt;T&gt; with the failure branch checked first;
        /// the calling thread is blocked until the reply and its body are read.
        /// </summary>
        private IApiResponse<T> CreateResponse<T>(string relativePath, object content, string contentType, HttpMethod httpMethod)
        {
            var apiResponse = new RestApiServiceResponse<T>();

            try
            {
                var response = CreateResponse(relativePath, content, contentType, httpMethod);

                // The body read is started through a new TaskFactory, unwrapped to the inner
                // string task and waited on synchronously; GetResult rethrows the original
                // exception rather than an AggregateException, so it lands in the catch block as
                // is.
                var contentString1 = new TaskFactory().StartNew(() => response.Content.ReadAsStringAsync()).Unwrap();
                var contentString = contentString1.GetAwaiter().GetResult();


                apiResponse.Api_HataKodu = (int)response.StatusCode;
                apiResponse.Api_Response = contentString;

                if (!response.IsSuccessStatusCode)
                {
                    apiResponse.Api_Basarili = false;
                    apiResponse.Api_HataMesaji = contentString;

                    if (apiResponse.Api_HataMesaji
                            .ToNnString() == "{}")
                        apiResponse.Api_HataMesaji = string.Empty;


                    if (!response.ReasonPhrase
                            .IsNullOrEmpty())
                    {
                        apiResponse.Api_HataMesaji = $"{apiResponse.Api_HataMesaji } [ {response.ReasonPhrase} ]";
                        Logger.WriteLine("RESPONSE >> CONTENT: " + contentString + "  ReasonPhrase : " + response.ReasonPhrase, LogFile);
                    }
                    else
                        Logger.WriteLine("RESPONSE >> CONTENT: " + contentString, LogFile);


                    return apiResponse;
                }


                // Reached only for success codes; a deserialization failure is caught below like
                // any other exception.
                T payload = JsonConvert.DeserializeObject<T>(contentString);
                apiResponse.Api_Basarili = true;
                apiResponse.OkcResponse = payload;

                Logger.WriteLine("RESPONSE >> CONTENT: " + contentString, LogFile);

            }
            catch (Exception ex)
            {
                apiResponse.Api_Basarili = false;
                apiResponse.Api_ServisHatasi = true;
                apiResponse.Api_HataMesaji = $"{ex.Message}\r\n{ex.StackTrace}";

                Logger.WriteLine(ex, "CreateResponse Error", LogFile);
            }

            return apiResponse;
        }


        /// <summary>
        /// Blocking twin of the async request builder: same content-type defaulting, body choice,
        /// Accept header and event, then a wait on the send.
        /// </summary>
        private HttpResponseMessage CreateResponse(string relativePath, object content,
                string contentType, HttpMethod httpMethod)
        {
            HttpResponseMessage response = null;

            var requestUri = CreateRequestUri(relativePath);

            if (string.IsNullOrWhiteSpace(contentType))
            {
                contentType = ContentType.JSON;
            }

            var requestMessage = new HttpRequestMessage
            {
                Method = httpMethod,
                RequestUri = requestUri
            };

            if (content != null)
            {
                if (contentType.Equals(ContentType.FormUrlEncodedContent, StringComparison.InvariantCultureIgnoreCase))
                {
                    var parameters = content as IEnumerable<KeyValuePair<string, string>>;

                    var formUrlEncodedContent = new FormUrlEncodedContent(parameters);
                    formUrlEncodedContent.Headers.ContentType =
                        new MediaTypeHeaderValue(ContentType.FormUrlEncodedContent);

                    requestMessage.Content = formUrlEncodedContent;
                }
                else
                {
                    var jsonContent = new StringContent(SerializeObject(content));
                    jsonContent.Headers.ContentType = new MediaTypeHeaderValue(ContentType.JSON);

                    requestMessage.Content = jsonContent;
                }
            }

            requestMessage.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(ContentType.JSON));

            OnBeforeExecuteHandler?.Invoke(HttpClient, new BeforeExecuteEventArgs
            {
                HttpRequestMessage = requestMessage
            });

            // SendAsync is started inside a TaskFactory task, unwrapped and waited on, so this
            // thread is held until the full response is received or the timeout expires.
            response = new TaskFactory().StartNew(() => HttpClient.SendAsync(requestMessage)).Unwrap().GetAwaiter().GetResult();

            Logger.WriteLine("RESPONSE >> " + response.StatusCode, LogFile);

            return response;
        }

        #endregion

        /// <summary>
        /// Create absolute uri using relative path
        /// </summary>
        /// <param name="relativePath">the relative path</param>
        /// <returns>the absolute uri</returns>
        private Uri CreateRequestUri(string relativePath)
        {
            var baseUri = new Uri(ServiceUrl);
            // The path is appended after a single slash, so service url S and relative path p give
            // S/p.
            var requestUri = new Uri(ServiceUrl + "/" + relativePath);

            return requestUri;
        }

        /// <summary>
        /// Serialize object to json
        /// </summary>
        /// <param name="content">the object to serialize</param>
        /// <returns>the json string</returns>
        private string SerializeObject(object content)
        {
            // Null gives an empty string rather than the JSON literal null.
            if (content == null)
            {
                return string.Empty;
            }

            return JsonConvert.SerializeObject(content);
        }

        #endregion
    }
}
