/*
 * Creates HttpRequestMessage objects: GET with an encoded query string, and POST, PUT and DELETE
 * with a JSON body. A caller-supplied header dictionary is attached to each. The JSON methods all
 * lead into the string overload of CreateJson, and every path ends in AddHeaders. Each call
 * returns a fresh message, since a message can be sent only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;


namespace Velnelin.Http
{
    public class HttpRequestMessageFactory
    {
        /// <summary>
        /// GETリクエストメッセージを生成する
        /// </summary>
        /// <param name="uri">URI</param>
        /// <param name="urlQueries">クエリ</param>
        /// <param name="addHeaders">追加する任意ヘッダー</param>
        public static async Task<HttpRequestMessage> CrateGetAsync(string uri,
            IDictionary<string, string> urlQueries = null,
            IDictionary<string, string> addHeaders = null)
        {
            var requestUri = uri;
            // Null or empty queries leave the uri untouched, with no trailing '?'.
            if (urlQueries != null && urlQueries.Any())
            {
                using (var urlEncodeContent = new FormUrlEncodedContent(urlQueries))
                {
                    // FormUrlEncodedContent applies form encoding: {a: "1", b: "x y"} becomes
                    // "a=1&b=x+y". The '?' is appended unconditionally, so uri is expected to hold
                    // no query yet.
                    var queryString = await urlEncodeContent.ReadAsStringAsync();

                    requestUri = uri + "?" + queryString;
                }
            }
            
            // A relative uri is resolved against the sending client's BaseAddress.
            var httpRequestMessage = new HttpRequestMessage(HttpMethod.Get, requestUri);
            AddHeaders(httpRequestMessage, addHeaders);
            return httpRequestMessage;
        }

        /// <summary>
        /// POSTリクエストメッセージを生成する
        /// </summary>
        /// <param name="o">リクエストオブジェクト</param>
        /// <param name="uri">URI</param>
        /// <param name="addHeaders">追加する任意ヘッダー</param>
        public static HttpRequestMessage CreatePostJson(object o, string uri, IDictionary<string, string> addHeaders = null)
        {
            // POST, PUT and DELETE differ only in the method passed to CreateJson.
            return CreateJson(o, uri, HttpMethod.Post, addHeaders);
        }
        
        /// <summary>
        /// PUTリクエストメッセージを生成する
        /// </summary>
        /// <param name="o">リクエストオブジェクト</param>
        /// <param name="uri">URI</param>
        /// <param name="addHeaders">追加する任意ヘッダー</param>
        public static HttpRequestMessage CreatePutJson(object o, string uri, IDictionary<string, string> addHeaders = null)
        {
            return CreateJson(o, uri, HttpMethod.Put, addHeaders);
        }
        
        /// <summary>
        /// DELETEリクエストメッセージを生成する
        /// </summary>
        /// <param name="o">リクエストオブジェクト</param>
        /// <param name="uri">URI</param>
        /// <param name="addHeaders">追加する任意ヘッダー</param>
        public static HttpRequestMessage CreateDeleteJson(object o, string uri, IDictionary<string, string> addHeaders = null)
        {
            return CreateJson(o, uri, HttpMethod.Delete, addHeaders);
        }
        
        /// <summary>
        /// JSONリクエストメッセージを生成する
        /// </summary>
        /// <param name="o">リクエストオブジェクト</param>
        /// <param name="uri">URI</param>
        /// <param name="httpMethod">HTTPメソッド</param>
        /// <param name="addHeaders">追加する任意ヘッダー</param>
        public static HttpRequestMessage CreateJson(object o, string uri, HttpMethod httpMethod,
            IDictionary<string, string> addHeaders = null)
        {
            // Serializes with default Newtonsoft settings; a null object becomes the JSON text
            // null.
            return CreateJson(JsonConvert.SerializeObject(o), uri, httpMethod, addHeaders);
        }

        /// <summary>
        /// JSONリクエストメッセージを生成する
        /// </summary>
        /// <param name="json">JSON文字列</param>
        /// <param name="uri">URI</param>
        /// <param name="httpMethod">HTTPメソッド</param>
        /// <param name="addHeaders">追加する任意ヘッダー</param>
        public static HttpRequestMessage CreateJson(string json, string uri, HttpMethod httpMethod,
            IDictionary<string, string> addHeaders = null)
        {
            var httpRequestMessage = new HttpRequestMessage(httpMethod, uri);
            // The body is encoded as UTF-8 with media type application/json, and StringContent
            // adds the charset parameter to Content-Type.
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            httpRequestMessage.Content = content;
            AddHeaders(httpRequestMessage, addHeaders);
            return httpRequestMessage;
        }

        /// <summary>
        /// ヘッダを追加する
        /// </summary>
        /// <param name="req">リクエスト</param>
        /// <param name="headers">追加するヘッダの一覧</param>
        private static void AddHeaders(HttpRequestMessage req, IDictionary<string, string> headers)
        {
            // A null header dictionary adds nothing.
            foreach (var addHeader in headers ?? (new Dictionary<string, string>()))
            {
                // Headers.Add validates names and puts entries on the request headers only, so a
                // content header name such as Content-Type makes it throw.
                req.Headers.Add(addHeader.Key, addHeader.Value);
            }
        }
    }
}
