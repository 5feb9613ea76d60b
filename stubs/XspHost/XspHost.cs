// Stand-in for Debian's xsp4 web server, which cannot start on Mono 6.8 (its TLS types are gone from Mono.Security).
// Serves one ASP.NET application on HttpListener through System.Web.Hosting, with xsp4's options:
//   mono XspHost.exe --address 127.0.0.1 --port 8080 --applications /PelreRia:/abs/path [--nonstop]
// The application's bin/ must hold XspHost.exe (the host object is made in the application's domain).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace XspHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string address = "0.0.0.0", vpath = "/", ppath = Directory.GetCurrentDirectory();
            int port = 8080;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--address": address = args[++i]; break;
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--root": ppath = args[++i]; break;
                    case "--applications":
                        string app = args[++i];
                        int colon = app.IndexOf(':');
                        vpath = app.Substring(0, colon);
                        ppath = app.Substring(colon + 1);
                        break;
                }
            }
            ppath = Path.GetFullPath(ppath);
            if (!ppath.EndsWith("/")) ppath += "/";
            Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), vpath, ppath);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://" + address + ":" + port + "/");
            listener.Start();
            Console.WriteLine("Listening on address: " + address + ", port: " + port + ", application " + vpath + " at " + ppath);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(delegate
                {
                    try
                    {
                        try { host.Process(new Exchange(context)); }
                        catch (AppDomainUnloadedException)
                        {
                            // the application restarted (a changed web.config or bin/): a new domain takes the request
                            lock (listener)
                                host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), vpath, ppath);
                            host.Process(new Exchange(context));
                        }
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine(e);
                        try { context.Response.StatusCode = 500; context.Response.Close(); } catch { }
                    }
                });
            }
        }
    }

    /// <summary>The request and response of one HttpListener exchange, handed across to the application's domain.</summary>
    public class Exchange : MarshalByRefObject
    {
        private readonly HttpListenerContext _context;
        public Exchange(HttpListenerContext context) { _context = context; }
        public string Method { get { return _context.Request.HttpMethod; } }
        public string RawUrl { get { return _context.Request.RawUrl; } }
        public string Version { get { return "HTTP/" + _context.Request.ProtocolVersion; } }
        public string RemoteAddress { get { return _context.Request.RemoteEndPoint.Address.ToString(); } }
        public int RemotePort { get { return _context.Request.RemoteEndPoint.Port; } }
        public string LocalAddress { get { return _context.Request.LocalEndPoint.Address.ToString(); } }
        public int LocalPort { get { return _context.Request.LocalEndPoint.Port; } }
        public string[][] Headers
        {
            get
            {
                var list = new List<string[]>();
                foreach (string key in _context.Request.Headers.AllKeys)
                    list.Add(new[] { key, _context.Request.Headers[key] });
                return list.ToArray();
            }
        }
        public byte[] Body
        {
            get
            {
                if (!_context.Request.HasEntityBody) return new byte[0];
                var ms = new MemoryStream();
                _context.Request.InputStream.CopyTo(ms);
                return ms.ToArray();
            }
        }
        public void Status(int code, string description) { _context.Response.StatusCode = code; _context.Response.StatusDescription = description; }
        public void Header(string name, string value)
        {
            if (string.Equals(name, "Content-Length", StringComparison.OrdinalIgnoreCase)) return;
            if (string.Equals(name, "Transfer-Encoding", StringComparison.OrdinalIgnoreCase)) return;
            if (string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase)) { _context.Response.ContentType = value; return; }
            _context.Response.Headers.Add(name, value);
        }
        public void Write(byte[] data, int length) { _context.Response.OutputStream.Write(data, 0, length); }
        public void Close() { _context.Response.Close(); }
        public override object InitializeLifetimeService() { return null; }
    }

    /// <summary>Lives in the application's domain and runs each exchange through HttpRuntime.</summary>
    public class Host : MarshalByRefObject
    {
        public void Process(Exchange exchange)
        {
            var done = new ManualResetEvent(false);
            HttpRuntime.ProcessRequest(new WorkerRequest(exchange, done));
            done.WaitOne();
        }
        public override object InitializeLifetimeService() { return null; }
    }

    public class WorkerRequest : HttpWorkerRequest
    {
        private readonly Exchange _x;
        private readonly ManualResetEvent _done;
        private readonly string _path, _query, _method, _rawUrl;
        private readonly string[][] _headers;
        private readonly byte[] _body;
        private bool _statusSent;
        private int _status = 200;
        private string _statusText = "OK";
        private readonly List<string[]> _responseHeaders = new List<string[]>();
        private readonly MemoryStream _buffer = new MemoryStream();

        public WorkerRequest(Exchange x, ManualResetEvent done)
        {
            _x = x; _done = done;
            _rawUrl = x.RawUrl; _method = x.Method; _headers = x.Headers; _body = x.Body;
            int q = _rawUrl.IndexOf('?');
            _path = HttpUtility.UrlDecode(q < 0 ? _rawUrl : _rawUrl.Substring(0, q));
            // a folder is served by its Default.aspx, as xsp4 does
            if (_path.EndsWith("/") && File.Exists(MapPath(_path + "Default.aspx")))
                _path += "Default.aspx";
            _query = q < 0 ? string.Empty : _rawUrl.Substring(q + 1);
        }

        public override string GetUriPath() { return _path; }
        public override string GetQueryString() { return _query; }
        public override string GetRawUrl() { return _rawUrl; }
        public override string GetHttpVerbName() { return _method; }
        public override string GetHttpVersion() { return _x.Version; }
        public override string GetRemoteAddress() { return _x.RemoteAddress; }
        public override int GetRemotePort() { return _x.RemotePort; }
        public override string GetLocalAddress() { return _x.LocalAddress; }
        public override int GetLocalPort() { return _x.LocalPort; }
        public override string GetServerName() { return GetLocalAddress(); }
        public override string GetAppPath() { return HttpRuntime.AppDomainAppVirtualPath; }
        public override string GetAppPathTranslated() { return HttpRuntime.AppDomainAppPath; }
        public override string GetFilePath() { return _path; }
        public override string GetFilePathTranslated() { return MapPath(_path); }
        public override string GetPathInfo() { return string.Empty; }
        public override string MapPath(string virtualPath)
        {
            string app = HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/');
            string rel = virtualPath.StartsWith(app, StringComparison.Ordinal) ? virtualPath.Substring(app.Length) : virtualPath;
            return Path.Combine(HttpRuntime.AppDomainAppPath, rel.TrimStart('/'));
        }
        public override string GetKnownRequestHeader(int index)
        {
            return Find(GetKnownRequestHeaderName(index));
        }
        public override string GetUnknownRequestHeader(string name) { return Find(name); }
        public override string[][] GetUnknownRequestHeaders()
        {
            var list = new List<string[]>();
            foreach (string[] h in _headers)
                if (GetKnownRequestHeaderIndex(h[0]) < 0) list.Add(h);
            return list.ToArray();
        }
        private string Find(string name)
        {
            foreach (string[] h in _headers)
                if (string.Equals(h[0], name, StringComparison.OrdinalIgnoreCase)) return h[1];
            return null;
        }
        public override byte[] GetPreloadedEntityBody() { return _body; }
        public override int GetPreloadedEntityBodyLength() { return _body.Length; }
        public override int GetTotalEntityBodyLength() { return _body.Length; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }
        public override bool IsSecure() { return false; }
        // the host is a gateway (as under IIS): the response goes out whole, HttpListener framing it, and is not chunked by System.Web
        public override string GetServerVariable(string name) { return name == "GATEWAY_INTERFACE" ? "CGI/1.1" : base.GetServerVariable(name); }

        public override void SendStatus(int statusCode, string statusDescription) { _status = statusCode; _statusText = statusDescription; }
        public override void SendKnownResponseHeader(int index, string value) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }
        public override void SendUnknownResponseHeader(string name, string value)
        {
            // text that System.Web sends without a charset is written in the response's encoding: the header names it
            if (name == "Content-Type" && value.StartsWith("text/") && value.IndexOf("charset=") < 0)
                value += "; charset=" + HttpContext.Current.Response.Charset;
            _responseHeaders.Add(new[] { name, value });
        }
        public override void SendResponseFromMemory(byte[] data, int length) { _buffer.Write(data, 0, length); }
        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (var f = File.OpenRead(filename))
            {
                f.Seek(offset, SeekOrigin.Begin);
                var b = new byte[length < 0 ? f.Length - offset : length];
                int n = f.Read(b, 0, b.Length);
                _buffer.Write(b, 0, n);
            }
        }
        public override void SendResponseFromFile(IntPtr handle, long offset, long length) { throw new NotSupportedException(); }
        public override void FlushResponse(bool finalFlush)
        {
            if (!finalFlush) return;
            if (!_statusSent)
            {
                _statusSent = true;
                _x.Status(_status, _statusText);
                foreach (string[] h in _responseHeaders) _x.Header(h[0], h[1]);
            }
            _x.Write(_buffer.ToArray(), (int)_buffer.Length);
        }
        public override void EndOfRequest()
        {
            try { _x.Close(); } finally { _done.Set(); }
        }
    }
}
