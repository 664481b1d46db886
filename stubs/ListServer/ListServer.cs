// Stand-in for the SAT and DOF publication sites and the maker's backup server (a folder's path gives its index):
// an HTTP server on 127.0.0.1 that serves the files of data/ by path,
// and for the list-verification web service (POST /verificacion), which looks the RFCs up in those files.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process;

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
            if (path == "verificacion" && ctx.Request.HttpMethod == "POST")
                Verify(ctx);
            else if (path.Length > 0 && Directory.Exists(Path.Combine(dataDir, path)))
                ServeIndex(ctx, path);
            else
                ServeFile(ctx, path);
        }

        // The lists of each article the service verifies against, and their files in data/.
        private static readonly (string Article, string List, string File)[] Lists =
        {
            ("69", "Cancelados", "cifras_sat/Documents/Cancelados.csv"),
            ("69", "Exigibles", "cifras_sat/Documents/Exigibles.csv"),
            ("69", "No localizados", "cifras_sat/Documents/No_localizados.csv"),
            ("69B", "69-B", "cifras_sat/Documents/Listado_Completo_69-B.csv"),
            ("69B", "DOF", "dof/PublicacionesDOF.xml"),
            ("69B", "Notificaciones", "notificaciones/Notificaciones.xml"),
            ("69BBis", "69-B Bis", "cifras_sat/Documents/Listado_69-B_Bis.csv"),
        };

        // Form fields articulo (69, 69B, 69BBis) and rfcs (comma-separated); the answer is a DataSet (XML with its schema)
        // with one table per list of the article: the rows of its file, read as the download reads it, that name those RFCs.
        private void Verify(HttpListenerContext ctx)
        {
            var form = new Dictionary<string, string>();
            using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                foreach (string pair in reader.ReadToEnd().Split('&').Where(p => p.Contains("=")))
                    form[pair.Substring(0, pair.IndexOf('='))] = Uri.UnescapeDataString(pair.Substring(pair.IndexOf('=') + 1).Replace('+', ' '));
            var lists = Lists.Where(l => form.ContainsKey("articulo") && l.Article == form["articulo"]).ToList();
            if (lists.Count == 0 || !form.ContainsKey("rfcs"))
            {
                ctx.Response.StatusCode = 400;
                return;
            }
            var rfcs = new HashSet<string>(form["rfcs"].Split(','), StringComparer.OrdinalIgnoreCase);
            var answer = new DataSet("Verificacion");
            foreach (var list in lists)
            {
                DataTable rows = CLS_DownloadBL.LeerLista(list.List, Path.Combine(dataDir, list.File));
                var table = new DataTable(list.List);
                foreach (DataColumn column in rows.Columns)
                    table.Columns.Add(column.ColumnName, rows.Rows.Cast<DataRow>().Select(r => r[column]).FirstOrDefault(v => v != DBNull.Value)?.GetType() ?? typeof(string));
                foreach (DataRow row in rows.Rows.Cast<DataRow>().Where(r => rfcs.Contains(r["RFC"].ToString())))
                    table.Rows.Add(row.ItemArray);
                answer.Tables.Add(table);
            }
            var content = new MemoryStream();
            answer.WriteXml(content, XmlWriteMode.WriteSchema);
            ctx.Response.ContentType = "text/xml";
            ctx.Response.ContentLength64 = content.Length;
            content.WriteTo(ctx.Response.OutputStream);
        }

        // The maker's backup server: a folder's index, one line per file under it (e.g. 2024-01-15/Cancelados.csv).
        private void ServeIndex(HttpListenerContext ctx, string path)
        {
            string dir = Path.GetFullPath(Path.Combine(dataDir, path));
            var files = Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(f => f.Substring(dir.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/'));
            byte[] content = Encoding.UTF8.GetBytes(string.Join("\n", files.OrderBy(f => f, StringComparer.Ordinal)));
            ctx.Response.ContentType = "text/plain";
            ctx.Response.ContentLength64 = content.Length;
            ctx.Response.OutputStream.Write(content, 0, content.Length);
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
