// Stand-in for the program's back office: a small local HTTP service with the three services the program
// calls, under the paths of its URLs. /services/newscast.ashx answers an RSS 2.0 feed of the items in
// <dataDir>/news.xml; /services/feedback.ashx stores each POST (multipart or urlencoded) in
// <dataDir>/feedback/ (fields in <id>.txt, each file as <id>-<name>) and answers 200;
// /services/trial_generator.ashx is a licence server and always refuses (403), so no licence is issued.
// Run: mono backoffice.exe <port> <dataDir>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Backoffice
{
    public class Server : IDisposable
    {
        HttpListener listener_;
        string dataDir_;
        int count_;

        /// <summary>The base address the program's URLs should start with, e.g. "http://127.0.0.1:8123".</summary>
        public string Prefix { get; private set; }
        public int Port { get; private set; }

        /// <summary>Serves on 127.0.0.1:port (port 0 picks a free one) from dataDir.</summary>
        public void Start(int port, string dataDir)
        {
            if (port == 0) { var t = new TcpListener(IPAddress.Loopback, 0); t.Start(); port = ((IPEndPoint)t.LocalEndpoint).Port; t.Stop(); }
            Port = port;
            dataDir_ = Path.GetFullPath(dataDir);
            Prefix = "http://127.0.0.1:" + port;
            listener_ = new HttpListener();
            listener_.Prefixes.Add(Prefix + "/");
            listener_.Prefixes.Add("http://localhost:" + port + "/");
            listener_.Start();
            new Thread(Loop) { IsBackground = true, Name = "backoffice" }.Start(listener_);
        }

        public void Stop() { listener_?.Close(); listener_ = null; }
        public void Dispose() => Stop();

        void Loop(object o)
        {
            var l = (HttpListener)o;
            while (l.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = l.GetContext(); } catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            int status = 200; string type = "text/plain; charset=utf-8", body;
            try
            {
                switch (ctx.Request.Url.AbsolutePath)
                {
                    case "/services/newscast.ashx": body = News(); type = "application/rss+xml; charset=utf-8"; break;
                    case "/services/feedback.ashx":
                        if (ctx.Request.HttpMethod != "POST") { status = 405; body = "POST only"; break; }
                        body = "OK " + Feedback(ctx.Request); break;
                    case "/services/trial_generator.ashx": status = 403; body = "No trial licence is issued."; break;
                    default: status = 404; body = "Not found"; break;
                }
            }
            catch (Exception e) { status = 500; body = e.Message; }
            var bytes = Encoding.UTF8.GetBytes(body);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        string News()
        {
            string file = Path.Combine(dataDir_, "news.xml");
            var items = File.Exists(file) ? XDocument.Load(file).Descendants("item").ToList() : new List<XElement>();
            var rss = new XElement("rss", new XAttribute("version", "2.0"),
                new XElement("channel", new XElement("title", "News"), new XElement("link", Prefix + "/"),
                    new XElement("description", "News feed"), items));
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" + rss;
        }

        string Feedback(HttpListenerRequest req)
        {
            byte[] data;
            using (var ms = new MemoryStream()) { req.InputStream.CopyTo(ms); data = ms.ToArray(); }
            string dir = Path.Combine(dataDir_, "feedback");
            Directory.CreateDirectory(dir);
            string id = DateTime.UtcNow.ToString("yyyyMMddHHmmssfff") + "-" + Interlocked.Increment(ref count_);
            var fields = new StringBuilder();
            string ct = req.ContentType ?? "";
            int b = ct.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (ct.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase) && b >= 0)
            {
                foreach (var part in Parts(data, "--" + ct.Substring(b + 9).Trim('"')))
                {
                    var head = Encoding.UTF8.GetString(part.Key);
                    string name = Attr(head, "name"), fileName = Attr(head, "filename");
                    if (fileName == null) fields.Append(name).Append('=').Append(Encoding.UTF8.GetString(part.Value)).Append('\n');
                    else
                    {
                        fileName = Path.GetFileName(fileName.Replace('\\', '/'));
                        File.WriteAllBytes(Path.Combine(dir, id + "-" + fileName), part.Value);
                        fields.Append(name).Append("=@").Append(id + "-" + fileName).Append('\n');
                    }
                }
            }
            else
                foreach (var pair in Encoding.UTF8.GetString(data).Split('&').Where(p => p.Length > 0))
                {
                    var kv = pair.Split(new[] { '=' }, 2).Select(s => Uri.UnescapeDataString(s.Replace('+', ' '))).ToArray();
                    fields.Append(kv[0]).Append('=').Append(kv.Length > 1 ? kv[1] : "").Append('\n');
                }
            File.WriteAllText(Path.Combine(dir, id + ".txt"), fields.ToString());
            return id;
        }

        static string Attr(string head, string attr)
        {
            int i = head.IndexOf("; " + attr + "=\"", StringComparison.OrdinalIgnoreCase);
            if (i < 0) return null;
            i += attr.Length + 4;
            return head.Substring(i, head.IndexOf('"', i) - i);
        }

        // Splits a multipart body into (headers, content) pairs; lines may end in CRLF or LF.
        static IEnumerable<KeyValuePair<byte[], byte[]>> Parts(byte[] data, string boundary)
        {
            var delim = Encoding.ASCII.GetBytes(boundary);
            int pos = Find(data, delim, 0);
            while (pos >= 0)
            {
                int start = pos + delim.Length;
                if (start + 1 < data.Length && data[start] == '-' && data[start + 1] == '-') yield break;
                start = SkipEol(data, start);
                int next = Find(data, delim, start);
                if (next < 0) yield break;
                int end = next;
                if (end > start && data[end - 1] == '\n') end--;
                if (end > start && data[end - 1] == '\r') end--;
                int sep = Find(data, new byte[] { 13, 10, 13, 10 }, start), sepLen = 4, lf = Find(data, new byte[] { 10, 10 }, start);
                if (sep < 0 || sep > end || (lf >= 0 && lf < sep)) { sep = lf; sepLen = 2; }
                if (sep >= 0 && sep < end)
                    yield return new KeyValuePair<byte[], byte[]>(Slice(data, start, sep), Slice(data, sep + sepLen, end));
                pos = next;
            }
        }

        static int SkipEol(byte[] d, int i) { if (i < d.Length && d[i] == '\r') i++; if (i < d.Length && d[i] == '\n') i++; return i; }
        static byte[] Slice(byte[] d, int from, int to) { var r = new byte[to - from]; Buffer.BlockCopy(d, from, r, 0, r.Length); return r; }

        static int Find(byte[] d, byte[] p, int from)
        {
            for (int i = from; i <= d.Length - p.Length; i++)
            {
                int j = 0;
                while (j < p.Length && d[i + j] == p[j]) j++;
                if (j == p.Length) return i;
            }
            return -1;
        }

        static void Main(string[] args)
        {
            var s = new Server();
            s.Start(args.Length > 0 ? int.Parse(args[0]) : 0, args.Length > 1 ? args[1] : ".");
            Console.WriteLine("Back office stand-in listening on " + s.Prefix);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
