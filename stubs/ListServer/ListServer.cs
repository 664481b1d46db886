// Stand-in for the SAT and DOF publication sites: an HTTP server on 127.0.0.1 that serves the files of data/ by path.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace ListServer
{
    public class ListServerHost
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string dataDir;

        public ListServerHost(int port, string dataDir)
        {
            this.dataDir = dataDir;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        // The data folder beside the sources: stubs/ListServer/data (the program runs from bin/<config>/net48).
        public static string DefaultDataDir =>
            Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "data"));

        public static void Main(string[] args)
        {
            var server = new ListServerHost(int.Parse(args[0]), args.Length > 1 ? args[1] : DefaultDataDir);
            server.Start();
            Console.WriteLine("ListServer en http://127.0.0.1:" + args[0] + "/ sirviendo " + server.dataDir);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                try { Handle(ctx); }
                catch (Exception ex) { Console.Error.WriteLine(ex.Message); }
                finally { ctx.Response.Close(); }
            }
        }

        // One request: add services here by path; anything else is a file of data/.
        private void Handle(HttpListenerContext ctx)
        {
            string path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimStart('/');
            ServeFile(ctx, path);
        }

        private void ServeFile(HttpListenerContext ctx, string path)
        {
            string file = Path.Combine(dataDir, path);
            if (ctx.Request.HttpMethod != "GET" || path.Length == 0 || !File.Exists(file))
            {
                ctx.Response.StatusCode = 404;
                return;
            }
            byte[] content = File.ReadAllBytes(file);
            ctx.Response.ContentType = file.EndsWith(".xml") ? "text/xml" : "text/csv";
            ctx.Response.ContentLength64 = content.Length;
            ctx.Response.OutputStream.Write(content, 0, content.Length);
        }
    }
}
