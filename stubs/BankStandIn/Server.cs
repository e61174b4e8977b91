// Stand-in HTTP server: hands each request to the bank handler named by the first path segment.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace BankStandIn
{
    public class Request
    {
        public string Path;          // the path after the bank segment, e.g. "/Service.asmx"
        public WebHeaderCollection Headers = new WebHeaderCollection();
        public string Body = "";
        public string RemoteIp;

        public string Header(string name) => Headers[name];
    }

    public class Reply
    {
        public int Status = 200;
        public string ContentType = "text/xml; charset=utf-8";
        public string Body = "";

        public static Reply Xml(string body, string contentType = "text/xml; charset=utf-8", int status = 200)
            => new Reply { Body = body, ContentType = contentType, Status = status };
        public static Reply Json(string body, int status = 200)
            => new Reply { Body = body, ContentType = "application/json; charset=utf-8", Status = status };
        public static Reply Text(string body, int status = 200)
            => new Reply { Body = body, ContentType = "text/html; charset=utf-8", Status = status };
    }

    /// <summary>One bank's service; every non-abstract subclass is found and served under /{Path}/.</summary>
    public abstract class BankHandler
    {
        public abstract string Path { get; }
        public Ledger Ledger { get; set; }
        public abstract Reply Handle(Request req);
    }

    public sealed class Server : IDisposable
    {
        public const string DefaultPrefix = "http://127.0.0.1:18080/";
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, BankHandler> _handlers;

        private Server(string prefix, Ledger ledger)
        {
            _handlers = typeof(Server).Assembly.GetTypes()
                .Where(t => typeof(BankHandler).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => (BankHandler)Activator.CreateInstance(t))
                .ToDictionary(h => h.Path.ToLowerInvariant());
            foreach (var h in _handlers.Values) h.Ledger = ledger;
            _listener.Prefixes.Add(prefix);
        }

        public static Server Start(string prefix, Ledger ledger)
        {
            var server = new Server(prefix, ledger);
            server._listener.Start();
            new Thread(server.Loop) { IsBackground = true }.Start();
            return server;
        }

        private void Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); }
                catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        private void Serve(HttpListenerContext ctx)
        {
            Reply reply;
            try
            {
                var path = ctx.Request.Url.AbsolutePath;
                var parts = path.TrimStart('/').Split(new[] { '/' }, 2);
                var req = new Request
                {
                    Path = "/" + (parts.Length > 1 ? parts[1] : ""),
                    Headers = (WebHeaderCollection)ctx.Request.Headers,
                    RemoteIp = ctx.Request.RemoteEndPoint.Address.ToString()
                };
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    req.Body = reader.ReadToEnd();
                reply = _handlers.TryGetValue(parts[0].ToLowerInvariant(), out var handler)
                    ? handler.Handle(req)
                    : Reply.Text("not found", 404);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                reply = Reply.Text(ex.Message, 500);
            }
            try
            {
                var bytes = Encoding.UTF8.GetBytes(reply.Body ?? "");
                ctx.Response.StatusCode = reply.Status;
                ctx.Response.ContentType = reply.ContentType;
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception ex) { Console.Error.WriteLine(ex.Message); }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
