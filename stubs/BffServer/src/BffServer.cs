// Part of the stand-in of the BFF REST server (the server behind WebService's repositories).
// This file holds the HTTP side: the listener, the route table and the JSON in and out.
// A route is a method of this partial class marked [Route("METHOD", "path")]; the path is the one
// the repository writes, with {name} for a value it puts into the path. Each area of routes has
// its own file (Authentication.cs, Information.cs ...).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace BffServer
{
    /// <summary>A route of the stand-in: the method and path the repository calls.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class RouteAttribute : Attribute
    {
        public RouteAttribute(string method, string path)
        {
            Method = method;
            Path = path;
        }

        public string Method { get; }

        public string Path { get; }

        /// <summary>True for a route called before sign-in (no JWT needed).</summary>
        public bool Anonymous { get; set; }
    }

    /// <summary>An answer other than 200: the status code and the message the client shows.</summary>
    internal sealed class BffException : Exception
    {
        public BffException(HttpStatusCode statusCode, string userMessage = null)
            : base(userMessage ?? statusCode.ToString())
        {
            StatusCode = statusCode;
            UserMessage = userMessage;
        }

        public HttpStatusCode StatusCode { get; }

        /// <summary>The error body's Message; null lets the client show its own text for the status code.</summary>
        public string UserMessage { get; }
    }

    /// <summary>One request as a route handler sees it.</summary>
    internal sealed class BffRequest
    {
        public string Method { get; set; }

        public string Path { get; set; }

        /// <summary>The values of the {name} segments of the route's path.</summary>
        public IDictionary<string, string> PathValues { get; set; }

        public NameValueCollection Query { get; set; }

        public string BodyText { get; set; }

        /// <summary>The claims of the JWT the request carries (null on an anonymous route).</summary>
        public Common.FkV1JwtDto Jwt { get; set; }

        /// <summary>The signed-in account (null on an anonymous route).</summary>
        public Account Account { get; set; }

        /// <summary>The JSON body read as the route's input Dto; a body that is not one gets 400.</summary>
        public T Body<T>()
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(BodyText ?? string.Empty);
            }
            catch (JsonException)
            {
                throw new BffException(HttpStatusCode.BadRequest);
            }
        }
    }

    internal sealed partial class BffServer
    {
        /// <summary>The start of every path of the PC application's routes.</summary>
        public const string Api = "Dosing/Front/PcApps/api/v1/pc/";

        private readonly Store _store;
        private readonly List<RouteEntry> _routes;
        private HttpListener _listener;

        public BffServer(Store store)
        {
            _store = store;
            _routes = typeof(BffServer)
                .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .SelectMany(m => m.GetCustomAttributes<RouteAttribute>().Select(a => new RouteEntry(a, m)))
                // a path's written segment wins over a {name} segment (zikikan/summaries over {facilityId}/{uploadId})
                .OrderBy(r => r.ValueSegmentCount)
                .ToList();
        }

        public void Start(int port)
        {
            _listener = new HttpListener();
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            Task.Run(() => Listen());
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                Task.Run(() => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var method = context.Request.HttpMethod.ToUpperInvariant();
            var path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
            HttpStatusCode status;
            string body;
            try
            {
                string bodyText;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    bodyText = reader.ReadToEnd();
                }

                IDictionary<string, string> pathValues = null;
                var route = _routes.FirstOrDefault(r => r.Method == method && r.TryMatch(path, out pathValues));
                if (route == null)
                {
                    throw new BffException(HttpStatusCode.NotFound);
                }

                var request = new BffRequest
                {
                    Method = method,
                    Path = path,
                    PathValues = pathValues,
                    Query = context.Request.QueryString,
                    BodyText = bodyText,
                };

                object result;
                lock (_store)
                {
                    if (!route.Anonymous)
                    {
                        Authenticate(request, context.Request.Headers["Authorization"]);
                    }
                    result = route.Invoke(this, request);
                }
                status = HttpStatusCode.OK;
                body = JsonConvert.SerializeObject(result);
            }
            catch (BffException ex)
            {
                status = ex.StatusCode;
                body = JsonConvert.SerializeObject(new { Message = ex.UserMessage });
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                status = HttpStatusCode.InternalServerError;
                body = JsonConvert.SerializeObject(new { Message = (string)null });
            }

            Console.WriteLine($"{DateTime.Now:HH:mm:ss} {method} /{path} -> {(int)status}");
            try
            {
                var bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = (int)status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.OutputStream.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Reads the "Bearer &lt;jwt&gt;" header: a JWT this stand-in issued, not expired, of an account
        /// still in the store. Anything else gets 401.
        /// </summary>
        private void Authenticate(BffRequest request, string authorization)
        {
            const string prefix = "Bearer ";
            if (authorization == null || !authorization.StartsWith(prefix, StringComparison.Ordinal))
            {
                throw new BffException(HttpStatusCode.Unauthorized);
            }
            var claims = _store.ReadToken(authorization.Substring(prefix.Length).Trim());
            var account = claims == null ? null : _store.Accounts.SingleOrDefault(a => a.AccountId == claims.AccountId);
            if (account == null)
            {
                throw new BffException(HttpStatusCode.Unauthorized);
            }
            request.Jwt = claims;
            request.Account = account;
        }

        private sealed class RouteEntry
        {
            private readonly string[] _segments;
            private readonly MethodInfo _handler;

            public RouteEntry(RouteAttribute route, MethodInfo handler)
            {
                Method = route.Method.ToUpperInvariant();
                Anonymous = route.Anonymous;
                _segments = route.Path.Trim('/').Split('/');
                _handler = handler;
            }

            public string Method { get; }

            public bool Anonymous { get; }

            public int ValueSegmentCount => _segments.Count(s => s.StartsWith("{"));

            public bool TryMatch(string path, out IDictionary<string, string> values)
            {
                values = new Dictionary<string, string>();
                var segments = path.Trim('/').Split('/');
                if (segments.Length != _segments.Length)
                {
                    return false;
                }
                for (var i = 0; i < segments.Length; i++)
                {
                    var template = _segments[i];
                    if (template.StartsWith("{") && template.EndsWith("}"))
                    {
                        values[template.Substring(1, template.Length - 2)] = segments[i];
                    }
                    else if (template != segments[i])
                    {
                        return false;
                    }
                }
                return true;
            }

            public object Invoke(BffServer server, BffRequest request)
            {
                try
                {
                    return _handler.Invoke(server, new object[] { request });
                }
                catch (TargetInvocationException ex) when (ex.InnerException != null)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                    throw;
                }
            }
        }
    }
}
