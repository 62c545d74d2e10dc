/*
 * Sends GET and POST requests through one HttpClient, putting the base URI's path in front of
 * every request path. For a POST, validateParams looks at the parameter values and picks the body
 * encoding: JSON by default, or multipart when any value is a FileStream. Passing
 * "application/x-www-form-urlencoded" as content_type switches that choice to form encoding. Only
 * the Uri constructors create the client, so the header and request methods need one of them.
 * Dispose and the finalizer both release the client and set it to null, so releasing it twice does
 * nothing.
 */
using net.beltero.bsl.utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace HttpClientHelper
{
    public class WebApiManager
    {
        public HttpClient client;
        public string baseAddressPath = string.Empty;

        private enum ContentType
        {
            FileStream,
            Json,
            FormUrlEncodedContent
        }


        public WebApiManager()
        { }
        public WebApiManager(Uri uri)
        {
            client = new HttpClient();
            client.BaseAddress = uri;
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            if(uri != null && uri.AbsolutePath != "/")
            {
                baseAddressPath = uri.AbsolutePath;
            }
        }



        /// <summary>
        /// The token goes in through the extra-header dictionary rather than the authorization
        /// argument, so it is added as a raw "Bearer &lt;token&gt;" header value.
        /// </summary>
        public WebApiManager(Uri uri, string accessToken) : this(uri)
        {
            Dictionary<string, string> headerEtcInfo = new Dictionary<string, string>();
            headerEtcInfo.Add("Authorization", "Bearer " + accessToken);
            this.setHeader(null, headerEtcInfo);
        }

        ~WebApiManager()
        {
            if(client != null)
            {
                client.Dispose();
                client = null;
            }
        }

        public void Dispose()
        {
            if (client != null)
            {
                client.Dispose();
                client = null;
            }
        }

        /// <summary>
        /// Headers land on DefaultRequestHeaders and so apply to every later request; headers.Add
        /// appends, so setting the same key twice gives it two values.
        /// </summary>
        public void setHeader(string authorization, Dictionary<string, string> etc)
        {
            HttpRequestHeaders headers = client.DefaultRequestHeaders;
            if(!string.IsNullOrEmpty(authorization))
            {
                // "Bearer abc" becomes scheme "Bearer" with parameter "abc"; any words after the
                // second are dropped, and a single word becomes a scheme with no parameter.
                string[] str = authorization.Split(' ');
                if (str.Length > 1)
                {
                    headers.Authorization = new AuthenticationHeaderValue(str[0], str[1]);
                }
                else
                {
                    headers.Authorization = new AuthenticationHeaderValue(authorization);
                }
            }

            if(etc != null && etc.Count > 0)
            {
                foreach(string key in etc.Keys)
                {
                    if(!string.IsNullOrEmpty(key))
                    {
                        headers.Add(key, etc[key]);
                    }
                }
                
            }
        }

        public async Task<HttpResponseMessage> postRequest(string path, Dictionary<string, object> paramsDic, string content_type = "")
        {
            ContentType type;
            try
            {
                // A null value in the dictionary makes GetType throw inside validation, so it also
                // ends up in the BadRequest response below.
                type = validateParams(paramsDic);
            }
            catch (Exception e)
            {
                Logger.Error("WebApiManager : validation fail.. ");
                // On validation failure no request is sent; the caller gets an unsent response
                // carrying the exception message as its body, with status code BadRequest.
                return new HttpResponseMessage(System.Net.HttpStatusCode.BadRequest) { Content = new StringContent(e.Message) };
            }

            HttpContent data = null;

            // This override is checked only after validation and only matches the exact string;
            // any other content_type value is ignored.
            if(!string.IsNullOrEmpty(content_type) && content_type == "application/x-www-form-urlencoded")
            {
                type = ContentType.FormUrlEncodedContent;
            }

            switch(type)
            {
                // A null dictionary is sent as an empty JSON object "{}".
                case ContentType.Json:
                    if(paramsDic == null)
                    {
                        paramsDic = new Dictionary<string, object>();
                    }
                    var str = new JavaScriptSerializer().Serialize(paramsDic);
                    data = new StringContent(str, Encoding.UTF8, "application/json");
                    break;
                case ContentType.FormUrlEncodedContent:
                    if (paramsDic == null)
                    {
                        paramsDic = new Dictionary<string, object>();
                    }
                    data = makeFormUrlEncodedContent(paramsDic);
                    break;
                // No null check is needed here, because validateParams returns FileStream only for
                // a non-null dictionary.
                case ContentType.FileStream:
                    data = makeMultipartFormDataContent(paramsDic);
                    break;
            }
            
            var response = await client.PostAsync(baseAddressPath + path, data);

            return response;
        }


        private HttpContent makeFormUrlEncodedContent(Dictionary<string, object> paramsDic)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            foreach(string key in paramsDic.Keys)
            {
                // The values are cast to string, which relies on validation having limited them to
                // strings or file streams.
                dic.Add(key, (string)paramsDic[key]);
            }

            FormUrlEncodedContent c = new FormUrlEncodedContent(dic);
            return c;
        }

        /// <summary>
        /// The request is a GET to the path after the base path, using the shared default headers.
        /// </summary>
        public async Task<HttpResponseMessage> getRequest(string path)
        {
            var response = await client.GetAsync(baseAddressPath + path);

            return response;
        }

        private HttpContent makeMultipartFormDataContent(Dictionary<string, object> paramsDic)
        {
            var formData = new MultipartFormDataContent();
            foreach(string key in paramsDic.Keys)
            {
                // The type check is an exact match, so a subclass of FileStream does not count;
                // validation would already have rejected one. Values of any other type are
                // skipped.
                if(paramsDic[key].GetType() == typeof(FileStream))
                {
                    FileStream fileStream = (FileStream)paramsDic[key];
                    // The file part is named after the stream's Name, which is the path the stream
                    // was opened with.
                    formData.Add(new StreamContent(fileStream), key, fileStream.Name);
                }
                else if(paramsDic[key].GetType() == typeof(string))
                {
                    formData.Add(new StringContent((string)paramsDic[key]), key);
                }
            }

            return formData;
        }

        /// <summary>
        /// A single FileStream makes the whole request multipart: {"name":"a","file":fs} gives
        /// FileStream, {"name":"a"} gives Json, and an int value throws.
        /// </summary>
        private ContentType validateParams(Dictionary<string, object> paramsDic)
        {
            if(paramsDic == null)
            {
                return ContentType.Json;
            }

            ContentType ret = ContentType.Json;
            foreach (object value in paramsDic.Values)
            {
                if(value.GetType() == typeof(FileStream))
                {
                    ret = ContentType.FileStream;
                }
                else if(value.GetType() != typeof(string))
                {
                    throw new Exception(string.Format("request param allow File, string type... input type {0}", value.GetType()));
                }
            }

            return ret;
        }
    }
}
