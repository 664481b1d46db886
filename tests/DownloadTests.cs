/*
 * Runs the list-download menu options against an in-process ListServerHost and checks the tables,
 * download log, saved files and mail that result. The server listens on the port of the configured
 * UrlArticulo69B address and serves a per-test copy of the stub files. Each test that expects a
 * download calls StartServer first. The test that expects a failure never calls it, so nothing
 * listens on that port. Dispose copes with a server that was never started.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BlackListsNET.Classes;
using BlackListsNET.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.GeneralConfig;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.GeneralConfig;
using LORVAVEX.PROCNASA.GLOBAL;
using ListServer;
using MySqlConnector;
using Xunit;
using static BlackListsNET.Tests.UiTest;

namespace BlackListsNET.Tests
{
    // Local downloads (BLAB, BLAB2, BLAO, BLAP, BLAC) from a ListServer serving a copy of stubs/ListServer/data.
    public class DownloadTests : IDisposable
    {
        private readonly string temp = Path.Combine(Path.GetTempPath(), "blacklists-download-" + Guid.NewGuid().ToString("N"));
        private readonly string data;
        private ListServerHost server;

        public DownloadTests()
        {
            data = Path.Combine(temp, "data");
            // Copying lets a test rewrite a served file, as the BLAC test does, without changing
            // the stub files themselves.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/ListServer/data"), "*", SearchOption.AllDirectories))
            {
                // The relative path is whatever follows the first "/data/" (6 characters). For
                // example, ".../stubs/ListServer/data/cifras_sat/Documents/Cancelados.csv" gives
                // "cifras_sat/Documents/Cancelados.csv". This relies on '/' being the path
                // separator.
                string copy = Path.Combine(data, file.Substring(file.IndexOf("/data/") + 6));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            UiTest.EmptyDatabase();
            new CHKBlackListsNET().ExecuteAssemblyBookStructure();
            new CLS_ConfiguracionLNBAL().SaveGeneralConfigInfo(new CLS_ConfiguracionLNInfo { DirDescargaCSV = Path.Combine(temp, "csv"), DirDescargaXML = Path.Combine(temp, "xml") });
            // The recipients are set with SQL after the config save, and the AutoSend test looks
            // for this value in the mail it reads.
            Sql("UPDATE BL_ConfiguracionGeneral SET CorreoDestinatarios = 'auditor@example.com'");
        }

        public void Dispose()
        {
            server?.Stop();
            Directory.Delete(temp, true);
        }

        private void StartServer()
        {
            server = new ListServerHost(new Uri(ConfigurationManager.AppSettings["UrlArticulo69B"]).Port, data);
            server.Start();
        }

        [Fact]
        public void EachScreenDownloadsItsListsFromItsButtonAndShowsThem()
        {
            StartServer();
            var shown = new Dictionary<string, string[]>();
            // Each code opens its own screen. PerformClick runs the Descargar handler before the
            // grid is read, and the grid is read as "Lista=Registros" strings.
            foreach (string code in new[] { "BLAB", "BLAO", "BLAP" })
                UiTest.Drive(() => new CLS_MenuOptions(code) { ParameterList = new List<string> { "0", "0" } }.PerformOption(), () =>
                {
                    Form form = Application.OpenForms.OfType<DownloadListsForm>().FirstOrDefault();
                    if (form == null || !form.Visible) return false;
                    Controls(form).OfType<Button>().Single(b => b.Text == "Descargar").PerformClick();
                    shown[code] = Controls(form).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells["Lista"].Value + "=" + r.Cells["Registros"].Value).ToArray();
                    return true;
                });

            Assert.Equal(new[] { "Cancelados=3", "Exigibles=2", "No localizados=3", "69-B=4" }, shown["BLAB"]);
            Assert.Equal(new[] { "DOF=4" }, shown["BLAO"]);
            Assert.Equal(new[] { "Notificaciones=3" }, shown["BLAP"]);
            // The tables are compared with the served files rather than fixed lists, so changing
            // the stub data needs no change here.
            Assert.Equal(FileRfcs("cifras_sat/Documents/Cancelados.csv", 0), Rfcs("BL_Articulo69", "Cancelados"));
            Assert.Equal(FileRfcs("cifras_sat/Documents/Listado_Completo_69-B.csv", 1), Rfcs("BL_Articulo69B", "69-B"));
            Assert.Equal(new DateTime(2022, 11, 11), Sql("SELECT FECHASATPRESUNTO FROM BL_Articulo69B WHERE RFC = 'EMP120315QX4'"));
            Assert.Equal("500-05-2024-10150", Sql("SELECT OFICIO FROM BL_PublicacionesDOF WHERE RFC = 'EMP120315QX4'"));
            Assert.Equal(new DateTime(2024, 3, 19), Sql("SELECT FECHANOTIFICACION FROM BL_Notificaciones WHERE RFC = 'DIS1105194W8'"));
            // Six log rows are expected, one per list downloaded above: four by BLAB plus one each
            // by BLAO and BLAP.
            Assert.Equal(6L, Sql("SELECT COUNT(*) FROM BL_BitacoraDescarga"));
            Assert.True((DateTime.Now - Convert.ToDateTime(new CLS_BitacoraControl_LN_DAL().UltimaFechaDescarga())).TotalMinutes < 2);
            Assert.True(File.Exists(Path.Combine(temp, "csv", "Listado_Completo_69-B.csv")));
            Assert.True(File.Exists(Path.Combine(temp, "xml", "PublicacionesDOF.xml")));
        }

        [Fact]
        public void AutoSendDownloadsWith69BBisMailsTheResultAndCloses()
        {
            StartServer();
            // Mail goes as .eml files into the configured SMTP pickup folder. The files already
            // there are noted so that only the one this run writes is read.
            string pickup = ((System.Net.Configuration.SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp")).SpecifiedPickupDirectory.PickupDirectoryLocation;
            Directory.CreateDirectory(pickup);
            var before = Directory.GetFiles(pickup, "*.eml");
            bool late = false;
            // A Windows Forms timer ticks on this thread's message loop, so it can only fire while
            // the option's screen pumps messages. After a minute it flags the run as late and
            // closes every open form, so the test fails instead of hanging.
            var guard = new Timer { Interval = 60000 };
            guard.Tick += (s, e) => { late = true; guard.Stop(); foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); };
            guard.Start();
            new CLS_MenuOptions("BLAB2") { ParameterList = new List<string> { "0", "1", "1" } }.PerformOption();
            guard.Dispose();

            Assert.False(late, "The AutoSend screen did not close by itself.");
            Assert.Equal(2L, Sql("SELECT COUNT(*) FROM BL_Articulo69B WHERE LISTA = '69-B Bis'"));
            string mail = File.ReadAllText(Directory.GetFiles(pickup, "*.eml").Except(before).Single());
            // The mail is deleted so the pickup folder does not grow across runs. Single fails if
            // the run wrote no mail or more than one.
            File.Delete(Directory.GetFiles(pickup, "*.eml").Except(before).Single());
            Assert.Contains("auditor@example.com", mail);
            Assert.Contains("69-B Bis: 2 registros", mail);
        }

        [Fact]
        public void BlacLoadsEveryListHeadlessAndAChangedFileChangesTheLoad()
        {
            StartServer();
            new CLS_MenuOptions("BLAC") { ParameterList = new List<string> { "0" } }.PerformOption();
            Assert.Equal(FileRfcs("cifras_sat/Documents/Exigibles.csv", 0), Rfcs("BL_Articulo69", "Exigibles"));
            Assert.Equal(7L, Sql("SELECT COUNT(*) FROM BL_BitacoraDescarga"));

            string exigibles = Path.Combine(data, "cifras_sat/Documents/Exigibles.csv");
            // Keeps the file's first two lines and appends one new row, so the served Exigibles
            // list becomes two RFCs.
            File.WriteAllLines(exigibles, File.ReadAllLines(exigibles).Take(2).Concat(new[] { "XAXX010101000,PUBLICO EN GENERAL SA,M,EXIGIBLES,01/02/2024,10.00,01/02/2024,COLIMA" }));
            new CLS_MenuOptions("BLAC") { ParameterList = new List<string> { "0" } }.PerformOption();

            // Only the two RFCs of the changed file remain, so a reload replaces the list's rows
            // rather than adding to them. The log still grows by seven rows per BLAC run, giving
            // 14 after two runs.
            Assert.Equal(new[] { "CFS0907228R3", "XAXX010101000" }, Rfcs("BL_Articulo69", "Exigibles"));
            Assert.Equal(14L, Sql("SELECT COUNT(*) FROM BL_BitacoraDescarga"));
        }

        [Fact]
        public void AServerThatDoesNotAnswerGivesTheMessage()
        {
            string message = null;
            bool clicked = false;
            // No server was started, so the download cannot reach the configured port.
            UiTest.Drive(() => new CLS_MenuOptions("BLAO") { ParameterList = new List<string> { "0", "0" } }.PerformOption(), () =>
            {
                Form form = UiTest.Find<xLNP010111>();
                if (form == null || !form.Visible) return false;
                // The click is posted once through BeginInvoke, so the predicate returns before
                // the handler runs and finds the resulting message box on a later call. The
                // clicked flag keeps the click from being posted again.
                if (!clicked)
                {
                    clicked = true;
                    form.BeginInvoke((Action)Controls(form).OfType<Button>().Single(b => b.Text == "Descargar").PerformClick);
                    return false;
                }
                Form box = UiTest.MessageBox();
                if (box == null) return false;
                message = UiTest.MessageText(box);
                return true;
            });
            Assert.StartsWith("No fue posible descargar la lista DOF de http://127.0.0.1:", message);
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM BL_BitacoraDescarga"));
        }

        /// <summary>
        /// Walks the whole control tree depth first, because buttons and grids can sit inside
        /// container controls.
        /// </summary>
        private static IEnumerable<Control> Controls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        private static string[] Rfcs(string table, string list)
        {
            var rfcs = new List<string>();
            using (var cn = new MySqlConnection(CONFIG.CONN_STRING_BOOK))
            {
                cn.Open();
                // Only the list name is a parameter; the table name comes from the test. Sorting
                // by RFC lines the result up with the sorted output of FileRfcs.
                var cmd = new MySqlCommand("SELECT RFC FROM " + table + " WHERE LISTA = @lista ORDER BY RFC", cn);
                cmd.Parameters.AddWithValue("@lista", list);
                using (var rd = cmd.ExecuteReader()) while (rd.Read()) rfcs.Add(rd.GetString(0));
            }
            return rfcs.ToArray();
        }

        // The RFCs of a served CSV file: the given column of the lines after the header line.
        private string[] FileRfcs(string file, int column) =>
            File.ReadAllLines(Path.Combine(data, file)).SkipWhile(l => !l.Contains(",RFC,") && !l.StartsWith("RFC,")).Skip(1)
                .Select(l => l.Split(',')[column]).OrderBy(r => r, StringComparer.Ordinal).ToArray();
    }
}
