/*
 * Checks the general verification screens end to end, using the three RFCs registered in the
 * constructor and lists from the base class's ListServer. Each test calls Verify, which starts a
 * menu option with a space-separated parameter list and drives the origin dialog, the optional
 * file dialog and the message boxes from UiTest.Drive ticks. It clicks Verificar once and, after
 * the run has ended, reads each grid into a dictionary of sorted rows joined by "|". The message
 * texts of a run go to the shared messages list, which Verify clears first. Tests compare those
 * rows and messages with counts and dates read by SQL from the history tables.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BlackListsNET.Classes;
using BlackListsNET.Forms;
using ClosedXML.Excel;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.GeneralConfig;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.GeneralConfig;
using LORVAVEX.PROCNASA.GLOBAL;
using ListServer;
using MySqlConnector;
using Xunit;
using static BlackListsNET.Tests.UiTest;

namespace BlackListsNET.Tests
{
    // General verification (BLAQ, BLAGBBIS): two suppliers and a client, the lists downloaded from a ListServer on stubs/ListServer/data.
    // EMP120315QX4 (supplier): Cancelados, 69-B Definitivo, DOF; TRM1803016K2 (supplier): Exigibles, Notificaciones;
    // GAMA8802145T1 (client): Cancelados, 69-B Bis.
    public class VerificationTests : DownloadedListsTest
    {
        /// <summary>
        /// Because every Verify call clears this list, a test with several calls only sees the
        /// messages of the last run.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts, after the base
        /// constructor, with these three companies saved.
        /// </summary>
        public VerificationTests()
        {
            var integrador = new CLS_IntegradorConfigBAL();
            // Both ids are looked up by name before any company is saved under them.
            int proveedores = integrador.GetId("eIntegradorProveedores"), clientes = integrador.GetId("eIntegradorClientes");
            integrador.SaveEmpresa(proveedores, null, "EMP120315QX4", "Empresa Ficticia Uno");
            integrador.SaveEmpresa(proveedores, null, "TRM1803016K2", "Transportes Ramirez Mora");
            integrador.SaveEmpresa(clientes, null, "GAMA8802145T1", "Ana Garcia Martinez");
        }

        [Fact]
        public void BlaqLocal69BShowsTheListTheDofAndTheNotifications()
        {
            // The after callback reads the verification-date label once the run is over; that
            // value is later compared with the newest history row's date.
            var shown = Verify("BLAQ", "1 1 0 0 0 0 3", "Ambos", f => Label(f, "labelControlDateVerificacion"));

            // shown["open"] holds, in order, the verification-date label, the SAT download-date
            // label and the title, all read just before Verificar was clicked; here the first
            // label starts empty.
            Assert.Equal(new[] { "", "Verificar Artículo 69-B Local General." }, new[] { shown["open"][0], shown["open"][2] });
            // Both sides go through DateTime.ToString, so the label must match the newest 69-B
            // download date as formatted in the current culture.
            Assert.Equal(Convert.ToDateTime(Sql("SELECT MAX(Fecha) FROM BL_BitacoraDescarga WHERE Lista = '69-B'")).ToString(), shown["open"][1]);
            Assert.Equal(new[] { "Proceso finalizado." }, messages);
            Assert.Equal(new[] { "EMP120315QX4|PROVEEDORES|Definitivo" }, shown["gridControlSAT"]);
            Assert.Equal(new[] { "Razón social", "Info SAT presunto" }, shown["headers"]);
            Assert.Equal(new[] { "EMP120315QX4|PROVEEDORES|Definitivos|500-05-2024-10150" }, shown["gridControlDOF"]);
            Assert.Equal(new[] { "TRM1803016K2|PROVEEDORES|Estrados|500-72-00-03-2024-0412" }, shown["gridControlNotificaciones"]);
            // Summary rows are RFC|ORIGEN|SAT|DOF|NOTIFICACIONES, and the client row is False in
            // all three here.
            Assert.Equal(new[] { "EMP120315QX4|PROVEEDORES|True|True|False", "GAMA8802145T1|CLIENTES|False|False|False", "TRM1803016K2|PROVEEDORES|False|False|True" },
                shown["gridControlResumen"]);
            var last = new CLS_HistorialVerificacionArticulo69BAL("").GetLastHistorial(CLS_Enums_Info.ArticleType.Art69B, CLS_Enums_Info.GeneralOrIndividual.General);
            Assert.Equal(last.Fecha.ToString(), shown["after"].Single());
            // One detail row per RFC: the three saved companies give 3 rows under the newest
            // history id.
            Assert.Equal(3L, Sql("SELECT COUNT(*) FROM BL_HistorialVerificacionDetalle WHERE IDBITACORA = " + last.Id));
        }

        [Fact]
        public void BlaqWs69AsksTheServiceNotTheLocalTables()
        {
            // With BL_Articulo69 emptied, the SAT rows expected below cannot come from that table.
            Sql("DELETE FROM BL_Articulo69");
            var shown = Verify("BLAQ", "0 0 0 0 0 0 3", "Ambos");

            Assert.Equal(new[] { "Proceso finalizado." }, messages);
            Assert.Equal(new[] { "EMP120315QX4|PROVEEDORES|Cancelados", "GAMA8802145T1|CLIENTES|Cancelados", "TRM1803016K2|PROVEEDORES|Exigibles" }, shown["gridControlSAT"]);
            // These summary rows have three parts because Rows drops the DOF and NOTIFICACIONES
            // names when the grid lacks those columns.
            Assert.Equal(new[] { "EMP120315QX4|PROVEEDORES|True", "GAMA8802145T1|CLIENTES|True", "TRM1803016K2|PROVEEDORES|True" }, shown["gridControlResumen"]);
        }

        [Fact]
        public void Blagbbis69BBisByWsShowsOnlyItsList()
        {
            // A 69-B history row is stored first; the count below counts only Bis rows and must be
            // 1 after the run.
            Sql("INSERT INTO BL_HistorialVerificacion (Fecha, Articulo, TipoVerificacion, Origen) VALUES (NOW(), " + (int)CLS_Enums_Info.ArticleType.Art69B + ", 0, 3)");
            var shown = Verify("BLAGBBIS", "0 2 0 0 0 0 3", "Ambos");

            Assert.Equal(new[] { "", "Verificar Artículo 69-B Bis Web Service General." }, new[] { shown["open"][0], shown["open"][2] });
            Assert.Equal(new[] { "GAMA8802145T1|CLIENTES|Definitivo" }, shown["gridControlSAT"]);
            Assert.Empty(shown["gridControlDOF"]);
            Assert.Empty(shown["gridControlNotificaciones"]);
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM BL_HistorialVerificacion WHERE Articulo = " + (int)CLS_Enums_Info.ArticleType.Art69BBis));
        }

        [Fact]
        public void EachOriginVerifiesItsRfcsAndEachRunIsKept()
        {
            // Under an RFC header go two values: the client's RFC in lowercase and an RFC with no
            // saved company.
            string excel = Path.Combine(temp, "rfcs.xlsx");
            Directory.CreateDirectory(temp);
            using (var book = new XLWorkbook())
            {
                var sheet = book.Worksheets.Add("RFC");
                sheet.Cell(1, 1).Value = "RFC";
                sheet.Cell(2, 1).Value = "gama8802145t1";
                sheet.Cell(3, 1).Value = "XAXX010101000";
                book.SaveAs(excel);
            }
            string[] offered = null;
            // onOrigin reads the combo items before Verify sets the choice, so offered is the
            // dialog's full list.
            var suppliers = Verify("BLAQ", "1 0 0 0 0 0 3", "Proveedor", null, f => offered = f.comboBoxEditOrigen.Properties.Items.Cast<string>().ToArray());
            var clients = Verify("BLAQ", "1 0 0 0 0 0 3", "Cliente");
            var file = Verify("BLAQ", "1 0 0 0 0 0 3", "Excel", null, null, excel);

            Assert.Equal(new[] { "Proveedor", "Cliente", "Ambos", "Excel" }, offered);
            Assert.Equal(new[] { "EMP120315QX4|PROVEEDORES|True", "TRM1803016K2|PROVEEDORES|True" }, suppliers["gridControlResumen"]);
            Assert.Equal(new[] { "GAMA8802145T1|CLIENTES|True" }, clients["gridControlResumen"]);
            // The lowercase cell comes back as GAMA8802145T1, and XAXX010101000 shows False.
            Assert.Equal(new[] { "GAMA8802145T1|EXCEL|True", "XAXX010101000|EXCEL|False" }, file["gridControlResumen"]);
            Assert.Equal(new[] { "GAMA8802145T1|EXCEL|Cancelados" }, file["gridControlSAT"]);
            // Three runs store three history rows and 2 + 1 + 2 = 5 detail rows, one for each RFC
            // of each origin.
            Assert.Equal(3L, Sql("SELECT COUNT(*) FROM BL_HistorialVerificacion"));
            Assert.Equal(5L, Sql("SELECT COUNT(*) FROM BL_HistorialVerificacionDetalle"));
        }

        [Fact]
        public void TheAutomaticMailGoesToEachRecipientSeparatedBySemicolons()
        {
            Sql("UPDATE BL_ConfiguracionGeneral SET CorreoDestinatarios = 'auditor@example.com;compras@example.com'");
            // Reads the SMTP pickup folder from the application configuration; mail sent that way
            // lands there as .eml files.
            string pickup = ((System.Net.Configuration.SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp")).SpecifiedPickupDirectory.PickupDirectoryLocation;
            Directory.CreateDirectory(pickup);
            // Listing the files first lets Except leave only the one this run wrote; Single fails
            // on none or several.
            var before = Directory.GetFiles(pickup, "*.eml");
            Verify("BLAGBBIS", "1 2 0 1 0 0 3", "Ambos");

            Assert.Equal(new[] { "Proceso finalizado." }, messages);
            string mail = Directory.GetFiles(pickup, "*.eml").Except(before).Single();
            string to = File.ReadAllLines(mail).First(l => l.StartsWith("To:"));
            // Deleting before the assertions removes the file even when they fail.
            File.Delete(mail);
            Assert.Contains("auditor@example.com", to);
            Assert.Contains("compras@example.com", to);
        }

        [Fact]
        public void NoRfcsGivesTheMessageAndStoresNothing()
        {
            // Removing every integrator company, the constructor's three included, leaves the
            // Ambos origin with no RFC.
            Sql("DELETE FROM eBook_IntegradorEmpresas");
            var shown = Verify("BLAQ", "1 1 0 0 0 0 3", "Ambos");

            Assert.Equal(new[] { "No hay RFC para verificar en el origen seleccionado." }, messages);
            Assert.Empty(shown["gridControlResumen"]);
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM BL_HistorialVerificacion"));
        }

        [Fact]
        public void AServiceThatDoesNotAnswerGivesTheError()
        {
            // With the server stopped, messages.Single also requires the error to be the run's
            // only message.
            server.Stop();
            Verify("BLAQ", "0 1 0 0 0 0 3", "Ambos");

            Assert.StartsWith("No fue posible verificar con el servicio web http://127.0.0.1:", messages.Single());
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM BL_HistorialVerificacion"));
        }

        [Fact]
        public void ExportWritesTheRowsTheGridShows()
        {
            // A one-second margin lets a file stamped within the same second as the click still
            // pass the LastWriteTime check.
            DateTime start = DateTime.Now.AddSeconds(-1);
            List<DataGridViewColumn> columns = null;
            var shown = Verify("BLAQ", "1 0 0 0 0 0 3", "Ambos", f =>
            {
                // after runs on every tick until it yields a path, so the tab switch, column read
                // and export click happen only on its first call.
                if (columns == null)
                {
                    F<XtraTabControl>(f, "xtraTabControl").SelectedTabPage = F<XtraTabPage>(f, "xtraTabPageSAT");
                    // The visible columns other than CheckMarkSelection, in display order, are the
                    // header row the export must write.
                    columns = F<Control>(f, "gridControlSAT").Controls.OfType<DataGridView>().Single().Columns.Cast<DataGridViewColumn>()
                        .Where(c => c.Visible && c.Name != "CheckMarkSelection").OrderBy(c => c.DisplayIndex).ToList();
                    f.BeginInvoke((Action)F<BarButtonItem>(f, "barButtonItemExportar").PerformClick);
                }
                // Yields null until an export file newer than start exists in the temp folder;
                // SingleOrDefault throws on two matches, which Drive reports as the failure.
                return new DirectoryInfo(Path.GetTempPath()).GetFiles("gridControlSAT_*.xlsx").SingleOrDefault(x => x.LastWriteTime >= start)?.FullName;
            });

            string written = shown["after"].Single();
            string[][] sheet;
            using (var book = new XLWorkbook(written))
                sheet = book.Worksheet(1).RowsUsed().Select(r => Enumerable.Range(1, columns.Count).Select(c => r.Cell(c).GetString()).ToArray()).ToArray();
            File.Delete(written);
            Assert.Equal(columns.Select(c => c.HeaderText), sheet[0]);
            Assert.Equal("Adjuntos", sheet[0].Last());
            // The SAT rows from Verify have only the RFC, ORIGEN and TIPO parts, so the sheet rows
            // are joined on those indexes and sorted the same way.
            int[] keys = new[] { "RFC", "ORIGEN", "TIPO" }.Select(n => columns.FindIndex(c => c.Name == n)).ToArray();
            Assert.Equal(shown["gridControlSAT"], sheet.Skip(1).Select(r => string.Join("|", keys.Select(k => r[k]))).OrderBy(r => r, StringComparer.Ordinal));
        }

        // Opens the screen of an option, clicks Verificar, answers the origin dialog (and the file dialog), waits until the run
        // has ended (its message closed, Verificar enabled, the splash hidden) and returns what the grids show; then after is
        // called on each tick until it gives a value (under "after"). The messages shown go to messages.
        private Dictionary<string, string[]> Verify(string code, string parameters, string origin, Func<BlackListVerificationForm, string> after = null,
            Action<OriginSelectionForm> onOrigin = null, string excel = null)
        {
            messages.Clear();
            var shown = new Dictionary<string, string[]>();
            // The flags order the steps: the origin dialog is answered once, Verificar is clicked
            // once, and the grids are read once finished turns true.
            bool clicked = false, answered = false, finished = false;
            UiTest.Drive(() => new CLS_MenuOptions(code) { ParameterList = parameters.Split(' ').ToList() }.PerformOption(), () =>
            {
                var form = UiTest.Find<BlackListVerificationForm>();
                // Nothing is handled until the verification form is visible.
                if (form == null || !form.Visible)
                    return false;
                // Message boxes come before anything else: each text is recorded, the box closed,
                // and the step waits for the next tick.
                Form box = UiTest.MessageBox();
                if (box != null)
                {
                    messages.Add(UiTest.MessageText(box));
                    box.Close();
                    return false;
                }
                var dialog = UiTest.Find<OriginSelectionForm>();
                // answered keeps a dialog still visible on a later tick from being answered twice.
                if (dialog != null && dialog.Visible && !answered)
                {
                    answered = true;
                    onOrigin?.Invoke(dialog);
                    dialog.comboBoxEditOrigen.SelectedItem = origin;
                    UiTest.Click(dialog, "Aceptar");
                    return false;
                }
                // A visible form whose type is named DialogForm is taken as the file dialog.
                Form files = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
                if (files != null)
                {
                    // The path goes into the editable drop-down combo, and the button reading Open
                    // once its & mnemonic marker is removed is clicked.
                    All(files).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = excel;
                    UiTest.Click(All(files).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open"));
                    return false;
                }
                var verificar = F<BarButtonItem>(form, "barButtonItemVerificar");
                if (!clicked)
                {
                    clicked = true;
                    // Reading the labels and title before the click makes shown["open"] show the
                    // screen as it opened.
                    shown["open"] = new[] { Label(form, "labelControlDateVerificacion"), Label(form, "LabelFechaDescargaSAT"), form.Text };
                    form.BeginInvoke((Action)verificar.PerformClick);
                    return false;
                }
                // With an after callback, its value is stored under "after" on each tick, and
                // Drive ends at the first non-null value.
                if (finished)
                    return (shown["after"] = new[] { after(form) })[0] != null;
                // The run counts as ended only once a message has been seen, Verificar is enabled
                // again and the form in the splash field is hidden.
                if (messages.Count == 0 || !verificar.Enabled || F<Form>(form, "splash").Visible)
                    return false;
                finished = true;
                foreach (string grid in new[] { "gridControlSAT", "gridControlDOF", "gridControlNotificaciones", "gridControlResumen" })
                    shown[grid] = Rows(F<Control>(form, grid).Controls.OfType<DataGridView>().Single(),
                        grid == "gridControlResumen" ? new[] { "RFC", "ORIGEN", "SAT", "DOF", "NOTIFICACIONES" } : new[] { "RFC", "ORIGEN", "TIPO", "OFICIO" });
                // Headers are looked up by column name; ?. yields null for a missing column
                // instead of throwing.
                shown["headers"] = new[] { "RAZONSOCIAL", "INFOSATPRESUNTO" }.Select(c => F<Control>(form, "gridControlSAT").Controls.OfType<DataGridView>().Single().Columns[c]?.HeaderText).ToArray();
                // Without an after callback Drive ends here; otherwise later ticks take the
                // finished branch.
                return after == null;
            });
            return shown;
        }

        // The shown rows, sorted: the given columns the grid has, joined by "|".
        private static string[] Rows(DataGridView grid, string[] columns) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", columns.Where(c => grid.Columns.Contains(c)).Select(c => Convert.ToString(r.Cells[c].Value))))
                .OrderBy(r => r, StringComparer.Ordinal).ToArray();

        private static string Label(Form form, string name) => F<Control>(form, name).Text;
    }
}
