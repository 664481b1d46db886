/*
 * Checks the multi-division reports: they read the main database and a second one created next to
 * it. Both get the book structure, a supplier catalogue, and hand-written verification history.
 * Projects.sys, written in the constructor, lists both databases. Each report is opened through a
 * menu option and read from its grid's DataTable as "|"-joined rows.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BlackListsNET.Classes;
using BlackListsNET.Forms.Reportes;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;
using LORVAVEX.PROCNASA.GLOBAL;
using MySqlConnector;
using Xunit;

namespace BlackListsNET.Tests
{
    // Reports by division: the main database and a second one (listed in Projects.sys with the main one, which
    // counts once), each with its supplier catalogue and verification history.
    public class ReportTests : IDisposable
    {
        private readonly string sys = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Projects.sys");
        private readonly string principal;
        private readonly string division2;

        public ReportTests()
        {
            UiTest.EmptyDatabase();
            // The main connection string is saved before CONN_STRING_BOOK is switched below.
            principal = CONFIG.CONN_STRING_BOOK;
            string db2 = CONFIG.DbSystem + "_div2";
            Sql(principal, "DROP DATABASE IF EXISTS `" + db2 + "`; CREATE DATABASE `" + db2 + "`");
            // The second division's connection string is the main one with only its database name
            // replaced.
            division2 = principal.Replace("database=" + CONFIG.DbSystem, "database=" + db2);
            // division2 comes first, so the loop leaves CONN_STRING_BOOK pointing back at the main
            // database.
            foreach (string cn in new[] { division2, principal })
            {
                CONFIG.CONN_STRING_BOOK = cn;
                new CHKBlackListsNET().ExecuteAssemblyBookStructure();
            }
            File.WriteAllLines(sys, new[] {
                string.Join("|", "1", "Principal", CONFIG.Server, CONFIG.Username, CONFIG.Password, CONFIG.DbEstuder, CONFIG.DbPass, CONFIG.DbSystem),
                string.Join("|", "2", "División 2", CONFIG.Server, CONFIG.Username, CONFIG.Password, CONFIG.DbEstuder, CONFIG.DbPass, db2) });

            Proveedores(principal, "AAA010101AA1", "BBB010101BB2");
            // Each call logs one run with a date, an article, an origin, and RFCs that were all
            // found. The main database gets four article-0 runs, one of them dated 2020, and one
            // article-1 run.
            Historial(principal, DateTime.Now.AddMinutes(-10), 0, 4, "AAA010101AA1", "BBB010101BB2");
            Historial(principal, DateTime.Now.AddMinutes(-5), 0, 4, "AAA010101AA1");
            Historial(principal, DateTime.Now, 0, 1, "BBB010101BB2");
            Historial(principal, new DateTime(2020, 1, 1), 0, 4, "BBB010101BB2");
            Historial(principal, DateTime.Now, 1, 4, "AAA010101AA1");
            Proveedores(division2, "DDD010101DD4", "EEE010101EE5");
            Historial(division2, DateTime.Now, 0, 3, "DDD010101DD4", "EEE010101EE5");
        }

        public void Dispose() => File.Delete(sys);

        [Fact]
        public void BlalShowsTheFoundRfcsOfEachDivisionDetailedOrCounted()
        {
            // With these parameters each found RFC is listed with its division and company name.
            // With the next set, only a count per division is listed.
            Assert.Equal(new[] { $"{CONFIG.ProjectName}|AAA010101AA1|EMPRESA AAA010101AA1|Cancelados", "División 2|DDD010101DD4|EMPRESA DDD010101DD4|Cancelados", "División 2|EEE010101EE5|EMPRESA EEE010101EE5|Cancelados" },
                Report<xLNP110101>("BLAL", "0 1 0 1 0 0 1"));
            Assert.Equal(new[] { $"{CONFIG.ProjectName}|1", "División 2|2" }, Report<xLNP110101>("BLAL", "0 0 0 1 0 0 1"));
        }

        [Fact]
        public void BlalExportsTheReportAndMailsAndDeletesItWhenAsked()
        {
            // Gives the configuration recipients, so a mailed report has somewhere to go.
            Sql(principal, "INSERT INTO BL_ConfiguracionGeneral (Id, CorreoDestinatarios) VALUES (1, 'auditor@example.com')");
            // The SMTP pickup directory comes from the application configuration, so sent mail
            // lands there as .eml files. Files already present are recorded and excluded.
            string pickup = ((System.Net.Configuration.SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp")).SpecifiedPickupDirectory.PickupDirectoryLocation;
            Directory.CreateDirectory(pickup);
            var before = Directory.GetFiles(pickup, "*.eml");

            // These parameters keep the exported file and send no mail.
            string kept = Export("0 1 0 1 0 0 1");
            Assert.True(File.Exists(kept));
            Assert.Empty(Directory.GetFiles(pickup, "*.eml").Except(before));
            File.Delete(kept);

            // With the fifth and sixth parameters set to 1, the report is mailed and its file
            // deleted. The mail must name a recipient and the file.
            string deleted = Export("0 1 0 1 1 1 1");
            Assert.False(File.Exists(deleted));
            string mail = Directory.GetFiles(pickup, "*.eml").Except(before).Single();
            string text = File.ReadAllText(mail);
            File.Delete(mail);
            Assert.Contains("auditor@example.com", text);
            Assert.Contains(Path.GetFileName(deleted), text);
        }

        [Fact]
        public void BlauListsTheRfcsFoundByTheLastVerificationOfTheOrigin()
        {
            // Only BBB010101BB2 is expected, the single RFC of the main database's newest run with
            // origin 1.
            Assert.Equal(new[] { $"{CONFIG.ProjectName}|BBB010101BB2|EMPRESA BBB010101BB2|Cancelados" }, Report<xLNP180010>("BLAU", "0 1 0 0 0"));
        }

        [Fact]
        public void BlanShowsTheLogsOfEveryDivisionForTheArticle()
        {
            // Fields 1 and 2 are dropped from each row before comparing. The last two fields are
            // Verificados and Encontrados, which Historial sets to the RFC count.
            var rows = Report<xLNP150101>("BLAN", "0").Select(r => string.Join("|", r.Split('|').Where((c, i) => i != 1 && i != 2))).ToList();
            // The main database's four article-0 runs come newest first: the origin-1 run "now",
            // then the -5 and -10 minute runs, then the 2020 run.
            Assert.Equal(new[] { $"{CONFIG.ProjectName}|Local|Excel|tester|1|1", $"{CONFIG.ProjectName}|Local|Proveedores|tester|1|1", $"{CONFIG.ProjectName}|Local|Proveedores|tester|2|2",
                $"{CONFIG.ProjectName}|Local|Proveedores|tester|1|1", "División 2|Local|Ambos|tester|2|2" }, rows);
        }

        [Fact]
        public void BlavCountsTheVerificationsOfEachDivisionInTheRange()
        {
            List<string> rows = null;
            UiTest.Drive(() => new CLS_MenuOptions("BLAV").PerformOption(), () =>
            {
                var form = UiTest.Find<xLNP200010>();
                if (form == null) return false;
                // Once Consultar has been clicked, rows is no longer null. Ticks then wait until
                // the grid has rows and store them; the "!= null" only lets the assignment sit
                // inside the condition.
                if (rows != null) return Grid(form).Count > 0 && (rows = Grid(form)) != null;
                // The range starts on 2021-01-01, so the 2020 run falls outside it. The expected 3
                // equals the article-0 runs of the main database after that date.
                form.Controls.OfType<DateTimePicker>().First(d => d.Name == "dateDesde").Value = new DateTime(2021, 1, 1);
                UiTest.Click(form, "Consultar");
                rows = new List<string>();
                return false;
            });
            Assert.Equal(new[] { $"{CONFIG.ProjectName}|3", "División 2|1" }, rows);
        }

        private List<string> Report<T>(string code, string parameters) where T : Form
        {
            List<string> rows = null;
            UiTest.Drive(() => new CLS_MenuOptions(code) { ParameterList = parameters.Split(' ').ToList() }.PerformOption(), () =>
            {
                var form = UiTest.Find<T>();
                if (form == null) return false;
                rows = Grid(form);
                return true;
            });
            return rows;
        }

        /// <summary>
        /// A DataSource that is not a DataTable gives an empty list rather than null.
        /// </summary>
        private static List<string> Grid(Form form) =>
            (form.Controls.OfType<DataGridView>().Single().DataSource as DataTable)?.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToList() ?? new List<string>();

        // Clicks Exportar a Excel and returns the file named by the message.
        private static string Export(string parameters)
        {
            string message = null;
            UiTest.Drive(() => new CLS_MenuOptions("BLAL") { ParameterList = parameters.Split(' ').ToList() }.PerformOption(), () =>
            {
                Form box = UiTest.MessageBox();
                if (box != null) { message = UiTest.MessageText(box); return true; }
                // Exportar a Excel is clicked once. Setting message to "" marks the click, and the
                // next message box ends the drive.
                var form = UiTest.Find<xLNP110101>();
                if (form != null && message == null) { UiTest.Click(form, "Exportar a Excel"); message = ""; }
                return false;
            });
            // Strips the fixed prefix and cuts at the first ".xlsx", then appends the extension
            // again. "Reporte exportado a r.xlsx …" gives "r.xlsx".
            return message.Substring("Reporte exportado a ".Length).Split(new[] { ".xlsx" }, StringSplitOptions.None)[0] + ".xlsx";
        }

        private static void Proveedores(string cn, params string[] rfcs)
        {
            foreach (string rfc in rfcs)
                Sql(cn, "INSERT INTO eBook_IntegradorEmpresas (IdBook, RFC, RazonSocial) SELECT Id, @rfc, CONCAT('EMPRESA ', @rfc) FROM eBook_Books WHERE Clave = 'eIntegradorProveedores'", new MySqlParameter("@rfc", rfc));
        }

        // A run as the engine stores it: every RFC given was found (Cancelados).
        private static void Historial(string cn, DateTime fecha, int articulo, int origen, params string[] encontrados)
        {
            // Verificados and Encontrados both get the number of RFCs given.
            Sql(cn, "INSERT INTO BL_HistorialVerificacion (Fecha, Articulo, TipoVerificacion, Origen, Usuario, Estilo, Verificados, Encontrados) VALUES (@f, @a, 1, @o, 'tester', 0, @n, @n)",
                new MySqlParameter("@f", fecha), new MySqlParameter("@a", articulo), new MySqlParameter("@o", origen), new MySqlParameter("@n", encontrados.Length));
            foreach (string rfc in encontrados)
                Sql(cn, "INSERT INTO BL_HistorialVerificacionDetalle (IDBITACORA, RFC, RAZONSOCIAL, ORIGEN, SAT, TIPOSAT, DOF, NOTIFICACIONES) SELECT MAX(IDBITACORA), @rfc, '', 'PROVEEDORES', 1, 'Cancelados', 0, 0 FROM BL_HistorialVerificacion",
                    new MySqlParameter("@rfc", rfc));
        }

        private static void Sql(string cn, string sql, params MySqlParameter[] parametros)
        {
            // Each call opens its own connection to the given string, so it can write to either
            // division's database whatever CONFIG currently points at.
            using (var conexion = new MySqlConnection(cn))
            using (var cmd = new MySqlCommand(sql, conexion))
            {
                conexion.Open();
                cmd.Parameters.AddRange(parametros);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
