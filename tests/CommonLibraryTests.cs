/*
 * Tests the shared library: the FkV1 HTTP client against a local HttpListener, the daily log file,
 * SecurityTool's encrypt and decrypt round trip, and the framing of the two serial readers.
 * LoopbackServer records each request and answers with whatever its Answer function returns. The
 * serial tests start the reader's own notify thread through reflection, give it its private queue
 * and exit event, and feed chunks through SetRecvData, so no port is opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Velnelin.Common.SerialControl;
using Velnelin.Common.Tools;
using Velnelin.Http.FkV1;
using Xunit;

namespace Tests
{
    /// <summary>A listener on 127.0.0.1 that answers each request with the status and body a test sets.</summary>
    public sealed class LoopbackServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public string BaseAddress { get; }
        /// <summary>
        /// The listener loop adds requests under a lock; the tests read them only after their calls
        /// complete.
        /// </summary>
        public List<(string Method, string Path, string Body, string Authorization)> Requests { get; } = new List<(string, string, string, string)>();
        /// <summary>
        /// Answer receives the request and its already-read body; by default it answers 200 with an
        /// empty JSON object.
        /// </summary>
        public Func<HttpListenerRequest, string, (int Status, string Body)> Answer { get; set; } = (r, b) => (200, "{}");

        public LoopbackServer()
        {
            var port = FreePort();
            BaseAddress = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(BaseAddress);
            listener.Start();
            Task.Run(Loop);
        }

        /// <summary>
        /// Takes the port the system picks for a listener bound to port 0, then releases it for
        /// HttpListener to use.
        /// </summary>
        public static int FreePort()
        {
            var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private async Task Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContextAsync throws once the listener is closed, and that ends the loop.
                try { ctx = await listener.GetContextAsync(); } catch { return; }
                string body;
                using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                lock (Requests) Requests.Add((ctx.Request.HttpMethod, ctx.Request.Url.PathAndQuery, body, ctx.Request.Headers["Authorization"]));
                var (status, answer) = Answer(ctx.Request, body);
                ctx.Response.StatusCode = status;
                // A null body is sent as an empty response.
                var bytes = Encoding.UTF8.GetBytes(answer ?? "");
                ctx.Response.ContentType = "application/json";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }

    public class CommonLibraryTests
    {
        public class Echo { public string Name { get; set; } public int Count { get; set; } }

        [Fact]
        public async Task FkV1HttpClient_GetsAndPostsJson_AndGivesUserMessageOnFailingStatus()
        {
            using (var server = new LoopbackServer())
            {
                // /api/missing answers 404 with a Message field; any other POST echoes its body,
                // and any other GET returns a fixed Echo.
                server.Answer = (r, body) => r.Url.AbsolutePath == "/api/missing"
                    ? (404, "{\"Message\":\"no such thing\"}")
                    : (200, r.HttpMethod == "POST" ? body : "{\"Name\":\"get\",\"Count\":1}");
                var client = new FkV1HttpClient(server.BaseAddress, true, "token", "pf", "1.0", TimeSpan.FromSeconds(5));

                var get = await client.GetJsonAsync<Echo>("/api/items", CancellationToken.None, new Dictionary<string, string> { { "q", "x" } });
                Assert.True(get.IsSuccess);
                Assert.Equal("get", get.Result.Name);

                var post = await client.PostJsonAsync<Echo>("api/items", new Echo { Name = "posted", Count = 2 }, CancellationToken.None);
                Assert.True(post.IsSuccess);
                Assert.Equal(2, post.Result.Count);

                var failed = await client.GetJsonAsync<Echo>("api/missing", CancellationToken.None);
                Assert.False(failed.IsSuccess);
                Assert.Equal(HttpStatusCode.NotFound, failed.StatusCode);
                // The user message joins the status code and the body's Message with CRLF.
                Assert.Equal("エラー種別:404\r\nno such thing", failed.FailedUserMessage);

                // The query dictionary is appended as ?q=x, and the token is sent in a Bearer
                // header.
                Assert.Equal(("GET", "/api/items?q=x"), (server.Requests[0].Method, server.Requests[0].Path));
                Assert.Equal("Bearer token", server.Requests[0].Authorization);
                Assert.Equal("posted", JsonConvert.DeserializeObject<Echo>(server.Requests[1].Body).Name);
            }
        }

        [Fact]
        public void LogOutput_WritesTheLineToTheDailyFile()
        {
            var dir = Path.Combine(Path.GetTempPath(), "log" + Guid.NewGuid().ToString("N"));
            var log = LogOutput.GetInstance();
            log.Init(dir, 30);
            log.Write(LogOutput.LogKind.Warning, "checked");
            // The file name is joined as the code does, so the test holds under Windows and Mono path rules alike.
            var file = dir + @"\" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            // Polls up to 5 seconds (50 × 100 ms) for the file to appear, then waits 200 ms more
            // for the line to be written.
            for (var i = 0; i < 50 && !File.Exists(file); i++) Thread.Sleep(100);
            Thread.Sleep(200);
            // The log is read as Shift-JIS.
            var line = File.ReadAllText(file, Encoding.GetEncoding("Shift-JIS"));
            Assert.EndsWith("\tWarning\tchecked" + Environment.NewLine, line);
        }

        [Fact]
        public void SecurityTool_DecryptsWhatItEncrypts_AndGivesEmptyForBrokenText()
        {
            var secret = SecurityTool.Encrypt("パスワード123");
            Assert.NotEqual("パスワード123", secret);
            Assert.Equal("パスワード123", SecurityTool.Decrypt(secret));
            // Text that is not Base64 decrypts to an empty string rather than throwing.
            Assert.Equal(string.Empty, SecurityTool.Decrypt("not base64!"));
        }

        /// <summary>Runs a serial reader's own framing thread on given bytes, with no port.</summary>
        private static List<string> Frame(AbstractSerial serial, params string[] chunks)
        {
            var got = new List<string>();
            // The handler runs on the notify thread, so the list is locked.
            serial.NotifyRecvEvent += s => { lock (got) got.Add(s); };
            ((IFeed)serial).Feed(chunks);
            return got;
        }

        private interface IFeed { void Feed(string[] chunks); }

        private class FedPrefixSerial : PrefixSerial, IFeed
        {
            public void Feed(string[] chunks) => Run(this, chunks, NotifyThread);
        }

        private class FedNonPrefixSerial : NonPrefixSerial, IFeed
        {
            public void Feed(string[] chunks) => Run(this, chunks, NotifyThread);
        }

        private static void Run(AbstractSerial serial, string[] chunks, Action notify)
        {
            var t = typeof(AbstractSerial);
            var exit = new ManualResetEvent(false);
            // Gives the reader the private receive queue and exit event that its notify thread
            // uses.
            t.GetField("recvList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(serial, new Queue<string>());
            t.GetField("mreExit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(serial, exit);
            var set = t.GetMethod("SetRecvData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // NotifyThread keeps running until mreExit is set.
            var thread = new Thread(() => notify()) { IsBackground = true };
            thread.Start();
            // Each chunk is handed over in order, as if just received.
            foreach (var c in chunks) set.Invoke(serial, new object[] { c });
            // Allows 300 ms for the notify thread to frame and raise the codes. The exit event
            // then stops it, and the join waits up to one second.
            Thread.Sleep(300);
            exit.Set();
            thread.Join(1000);
        }

        [Fact]
        public void PrefixSerial_JoinsChunksFromStxToEtx()
        {
            // A chunk may end one code and start the next.
            var got = Frame(new FedPrefixSerial(), "\u0002JAHIS5\r\n1,", "Name\r\n", "\u0003", "\u0002second\u0003", "\u0002third\u0003\u0002fo", "urth\u0003");
            Assert.Equal(new[] { "JAHIS5\r\n1,Name\r\n", "second", "third", "fourth" }, got);
        }

        [Fact]
        public void NonPrefixSerial_SplitsEachLineIntoItsOwnCode()
        {
            // A code may come in two chunks.
            var got = Frame(new FedNonPrefixSerial(), "A001\rB002\r", "\u0002C003\u0003", "D0", "04\r");
            Assert.Equal(new[] { "A001", "B002", "C003", "D004" }, got);
        }
    }
}
