/*
 * Drives the BLAQ verification screen through its UI and checks what its ribbon actions do: mail,
 * receipts, statuses, attachments, invoices and oficio history. The constructor seeds the login,
 * the general configuration and three integrator companies, and empties the mail pickup folder.
 * Each test calls Run one or more times and asserts on the messages, grid cells, windows, database
 * rows or mail its steps leave. Run opens the screen from a parameter string, answers message
 * boxes and the origin dialog, clicks Verificar, waits for the verification to end and then polls
 * the steps in order. The helpers act on controls by name and return true, so steps can chain them
 * with &&.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Configuration;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BlackListsNET.Classes;
using BlackListsNET.Forms;
using BlackListsNET.Forms.Digitalizador;
using ClosedXML.Excel;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.GeneralConfig;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.GeneralConfig;
using LORVAVEX.MINETRA.WinForms.eBook.Forms;
using LORVAVEX.PROCNASA.GLOBAL;
using MySqlConnector;
using Xunit;
using static BlackListsNET.Tests.UiTest;

namespace BlackListsNET.Tests
{
    // Actions on the results of a general 69-B verification (the data of VerificationTests): EMP120315QX4 (supplier) is in
    // 69-B and the DOF, TRM1803016K2 (supplier) in the notifications, GAMA8802145T1 (client) nowhere.
    public class ActionTests : DownloadedListsTest
    {
        private const string Emp = "EMP120315QX4";
        /// <summary>
        /// Text of every message box Run meets, in order; Run clears it when it starts and again
        /// once the verification has ended, so the assertions see only the boxes raised by the
        /// steps.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// The pickup directory of the SMTP settings in the application config, where each sent
        /// mail lands as an .eml file that Mail reads; without that section the cast gives null and
        /// creating the test class throws.
        /// </summary>
        private readonly string mails = ((SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp")).SpecifiedPickupDirectory.PickupDirectoryLocation;

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test.
        /// </summary>
        public ActionTests()
        {
            // The receipt and status tests expect this login as the user they show.
            gUsuario.Login = "auditor";
            // The recipient list saved here is where the run that mails on its own, in the first
            // test, sends its mail.
            new CLS_ConfiguracionLNBAL().SaveGeneralConfigInfo(new CLS_ConfiguracionLNInfo { DirDescargaCSV = Path.Combine(temp, "csv"), DirDescargaXML = Path.Combine(temp, "xml"), CorreoDestinatarios = "admin@empresa.mx" });
            var integrador = new CLS_IntegradorConfigBAL();
            // Emp and the notifications supplier are saved under the supplier configuration, which
            // the receipt and attachment tests expect to see as PROVEEDORES; the third RFC goes
            // under the client one.
            int proveedores = integrador.GetId("eIntegradorProveedores"), clientes = integrador.GetId("eIntegradorClientes");
            integrador.SaveEmpresa(proveedores, null, Emp, "Empresa Ficticia Uno");
            integrador.SaveEmpresa(proveedores, null, "TRM1803016K2", "Transportes Ramirez Mora");
            integrador.SaveEmpresa(clientes, null, "GAMA8802145T1", "Ana Garcia Martinez");
            // Emptying the folder leaves no mail from an earlier test, since Mail expects exactly
            // one .eml file.
            if (Directory.Exists(mails))
                Directory.Delete(mails, true);
        }

        /// <summary>
        /// The first run mails through the dialog: Run answers Yes to the question about mailing
        /// the administrator, and the attached workbook holds one row in each list sheet and three
        /// in Resumen, one per verified RFC.
        /// </summary>
        [Fact]
        public void EnviarCorreoMailsTheShownResultsAndAutoMailTheConfiguredRecipients()
        {
            // The last step waits for the confirmation box before Mail reads the folder.
            Run("1 1 0 0 0 0 3",
                f => Click(f, "bbEnviarMail"),
                f => Recipients("compras@empresa.mx", "auditoria@empresa.mx"),
                f => messages.Contains("Correo enviado a compras@empresa.mx."));
            var mail = Mail();
            Assert.Equal(new[] { "¿Desea enviar el correo electrónico al administrador?", "Correo enviado a compras@empresa.mx." }, messages);
            Assert.Contains("To: compras@empresa.mx", mail.Text);
            Assert.Contains("Cc: auditoria@empresa.mx", mail.Text);
            Assert.Equal(new[] { "SAT:1", "DOF:1", "Notificaciones:1", "Resumen:3" }, mail.Sheets);

            // The folder is emptied again so Mail finds only the mail of the second run, which
            // differs from the first only in its fourth parameter, has no steps and still ends
            // with a mail to the recipient list of the configuration.
            Directory.Delete(mails, true);
            Run("1 1 0 1 0 0 3");
            Assert.Contains("To: admin@empresa.mx", Mail().Text);
        }

        /// <summary>
        /// With the second parameter 0, a second Verificar from the same screen must finish after
        /// mailing, and the only mail, the one sent by the button, holds just the SAT and Resumen
        /// sheets.
        /// </summary>
        [Fact]
        public void AfterMailingAnArticle69RunWithNoDofOrNotificationsVerificarRunsAgain()
        {
            // Run answers the origin dialog just once, so the one opened by the second Verificar
            // is answered by the step after the click.
            Run("1 0 0 0 0 0 3",
                f => Click(f, "bbEnviarMail"),
                f => Recipients("compras@empresa.mx", ""),
                f => messages.Contains("Correo enviado a compras@empresa.mx.") && Click(f, "barButtonItemVerificar"),
                f => Open<OriginSelectionForm>(d => { d.comboBoxEditOrigen.SelectedItem = "Ambos"; UiTest.Click(d, "Aceptar"); }),
                f => messages.Contains("Proceso finalizado."));
            Assert.Equal(new[] { "SAT:3", "Resumen:3" }, Mail().Sheets);
        }

        /// <summary>
        /// The receipt first needs a checked RFC; once one is checked, it opens a report viewer
        /// whose grids, named after the report's tables, give an Acuse header row and one row per
        /// checked RFC.
        /// </summary>
        [Fact]
        public void AcuseShowsTheCheckedRfcsOrAsksForThem()
        {
            Dictionary<string, string[]> receipt = null, dofReceipt = null;
            string download = null;
            // Returns null while no viewer is visible, so the step that calls it is polled again;
            // it closes the viewer it read, so the next call waits for a new one, and keeps only
            // the first four cells of each row, joined with "|".
            Func<Dictionary<string, string[]>> read = () =>
            {
                var viewer = UiTest.Find<ReportViewerForm>();
                if (viewer == null || !viewer.Visible) return null;
                var shown = viewer.Controls.OfType<DataGridView>().ToDictionary(g => g.Name, g => g.Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Take(4).Select(c => Convert.ToString(c.Value)))).ToArray());
                viewer.Close();
                return shown;
            };
            // The DOF list was downloaded at another time than the 69-B list.
            var dofDownload = new DateTime(2024, 5, 6, 7, 8, 9);
            Sql("UPDATE BL_BitacoraDescarga SET Fecha = @fecha WHERE Lista = 'DOF'", new MySqlParameter("@fecha", dofDownload));
            // The third step copies the SAT tab's download label on each poll, so it matches what
            // the screen showed when the receipt opened.
            Run("1 1 0 0 0 0 3",
                f => Tab(f, "xtraTabPageSAT") && Click(f, "barButtonItemAcuse"),
                f => messages.Contains("No se ha seleccionado RFCs") && Check(f, "gridControlSAT", Emp) && Click(f, "barButtonItemAcuse"),
                f => (download = F<Control>(f, "LabelFechaDescargaSAT").Text) != null && (receipt = read()) != null,
                f => Tab(f, "xtraTabPageDOF") && Check(f, "gridControlDOF", Emp) && Click(f, "barButtonItemAcuse"),
                f => (dofReceipt = read()) != null);
            // Fields are article, download date as the label shows it, user and today's short
            // date; StartsWith leaves room for anything after that date in the fourth cell, such
            // as a time.
            Assert.StartsWith("Artículo 69-B|" + download + "|auditor|" + DateTime.Now.ToString("d"), receipt["Acuse"].Single());
            // The name differs from the one saved in the constructor, so the receipt does not take
            // it from the integrator companies.
            Assert.Equal(new[] { Emp + "|EMPRESA FICTICIA UNO, S.A. DE C.V.|PROVEEDORES|Definitivo" }, receipt["RFC"]);
            // Concatenating the DateTime formats it with the current culture's default pattern,
            // and the DOF receipt must start with that date rather than the 69-B one.
            Assert.StartsWith("Artículo 69-B|" + dofDownload + "|auditor|", dofReceipt["Acuse"].Single());
        }

        /// <summary>
        /// Statuses set in one run come back with the next verification, together with the user who
        /// set them, and the general status set on Resumen also shows on the DOF tab.
        /// </summary>
        [Fact]
        public void StatusesAreStoredShownAndBackWithTheNextVerificationUntilRemoved()
        {
            // Each status step is followed by a step that waits until the grid cell shows the new
            // value.
            Run("1 1 0 0 0 0 3",
                f => Tab(f, "xtraTabPageSAT") && Check(f, "gridControlSAT", Emp) && Status(f, "EstInvestbarSubItem", "En Investigación"),
                f => Cell(f, "gridControlSAT", Emp, "ESTATUSINVESTIGACION") == "En Investigación",
                f => Tab(f, "xtraTabPageResumen") && Check(f, "gridControlResumen", Emp) && Status(f, "barButtonItemEstatusG", "Investigado Con Riesgo"),
                f => Cell(f, "gridControlResumen", Emp, "ESTATUSINVESTIGACIONGENERAL") == "Investigado Con Riesgo");

            string[] shown = null;
            // The cells are read once the second verification has ended and before the status is
            // removed, so shown holds what that verification loaded.
            Run("1 1 0 0 0 0 3", f =>
            {
                shown = new[] { Cell(f, "gridControlSAT", Emp, "ESTATUSINVESTIGACION"), Cell(f, "gridControlSAT", Emp, "USUARIOCAMBIODEESTATUS"),
                    Cell(f, "gridControlDOF", Emp, "ESTATUSINVESTIGACIONGENERAL"), Cell(f, "gridControlResumen", Emp, "ESTATUSINVESTIGACIONGENERAL") };
                return Tab(f, "xtraTabPageSAT") && Check(f, "gridControlSAT", Emp) && Status(f, "EstInvestbarSubItem", "Remover Estatus");
            }, f => Cell(f, "gridControlSAT", Emp, "ESTATUSINVESTIGACION") == "");
            Assert.Equal(new[] { "En Investigación", "auditor", "Investigado Con Riesgo", "Investigado Con Riesgo" }, shown);
            // Two statuses were stored and only the SAT one removed, so one row is left in the
            // table.
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM BL_EstatusRFC"));
        }

        /// <summary>
        /// ADJUNTOS reads False before the attachment and True after another verification, and the
        /// stored attachment row records Emp's supplier origin.
        /// </summary>
        [Fact]
        public void DigitalizadorAttachesFilesShownInAdjuntosOnTheNextLoad()
        {
            string file = Path.Combine(temp, "acta.pdf"), before = null;
            string[] listed = null;
            Directory.CreateDirectory(temp);
            File.WriteAllText(file, "acta");
            // The first step also captures ADJUNTOS and waits until Emp's row has loaded, since
            // Cell gives null until then.
            Run("1 1 0 0 0 0 3",
                f => (before = Cell(f, "gridControlSAT", Emp, "ADJUNTOS")) != null && Tab(f, "xtraTabPageSAT") && Check(f, "gridControlSAT", Emp) && Click(f, "DigitalizacionbarLargeButtonItem"),
                f => Open<ScannerForm>(s => UiTest.Click(s, "Agregar archivo...")),
                f => FileDialog(file),
                f =>
                {
                    var scanner = UiTest.Find<ScannerForm>();
                    listed = scanner.Controls.OfType<ListBox>().Single().Items.Cast<string>().ToArray();
                    // The list fills only after the file dialog has closed, so the step returns
                    // false and is polled until it has an item.
                    if (listed.Length == 0) return false;
                    scanner.Close();
                    return true;
                });
            string after = null;
            Run("1 1 0 0 0 0 3", f => (after = Cell(f, "gridControlSAT", Emp, "ADJUNTOS")) != null);
            Assert.Equal(new[] { "False", "True" }, new[] { before, after });
            Assert.Equal(new[] { "acta.pdf" }, listed);
            Assert.Equal("PROVEEDORES|1", Sql("SELECT CONCAT(Origen, '|', Articulo) FROM BL_Adjuntos WHERE RFC = '" + Emp + "'"));
        }

        /// <summary>
        /// Without the satellite tables, both invoice buttons only report that the satellite is
        /// missing; with them, each opens a preview of the checked RFC's invoices; once the subsets
        /// table is emptied, the first button reports the missing subset.
        /// </summary>
        [Fact]
        public void ComprobantesShowTheRfcInvoicesOfARegisteredSatelliteOnly()
        {
            // The second click waits for the first message, so the two messages arrive in order.
            Run("1 1 0 0 0 0 3",
                f => Tab(f, "xtraTabPageSAT") && Check(f, "gridControlSAT", Emp) && Click(f, "barButtonItemComprobantesAuditaNET"),
                f => messages.Count == 1 && Check(f, "gridControlSAT", Emp) && Click(f, "barButtonItemComprobantesGuardata"),
                f => messages.Count == 2);
            Assert.Equal(new[] { "No se encuentra instalado AuditaNET", "No se encuentra instalado Guardata" }, messages);

            // The scripts are read from the stubs folder, found four levels above the test's base
            // directory.
            foreach (string script in new[] { "AuditaNET.sql", "Guardata.sql" })
                Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Lorvavex/" + script)));
            // Of these two rows, only A-1, where Emp is the emitter, is expected in the preview;
            // A-2 has Emp as the receiver.
            Sql("INSERT INTO gMaestraSAT (UUID, Origen, RFCEmisor, RFCReceptor, FechaFacturacion, Total) VALUES ('A-1', 'Recibidas', '" + Emp + "', 'AAA010101AAA', '2024-01-05', 116), ('A-2', 'Emitidas', 'AAA010101AAA', '" + Emp + "', '2024-01-06', 50)");
            // G-2 belongs to the notifications supplier, so only G-1 should be listed for Emp.
            Sql("INSERT INTO gMaestra (UUID, RFCEmisor, RFCReceptor, FechaFacturacion, Total) VALUES ('G-1', '" + Emp + "', 'AAA010101AAA', '2024-02-01', 10), ('G-2', 'TRM1803016K2', 'AAA010101AAA', '2024-02-02', 20)");
            var invoices = new List<string[]>();
            Func<BlackListVerificationForm, bool> read = f =>
            {
                // The preview is matched by type name and LastOrDefault takes the newest one; each
                // row becomes the window title, a colon and its UUID, and closing the preview lets
                // the second read wait for the next one.
                var preview = Application.OpenForms.Cast<Form>().LastOrDefault(w => w.GetType().Name == "ReportPreviewForm");
                if (preview == null || !preview.Visible) return false;
                invoices.Add(preview.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => preview.Text + ":" + r.Cells["UUID"].Value).ToArray());
                preview.Close();
                return true;
            };
            Run("1 1 0 0 0 0 3",
                f => Tab(f, "xtraTabPageSAT") && Check(f, "gridControlSAT", Emp) && Click(f, "barButtonItemComprobantesAuditaNET"), read,
                f => Click(f, "barButtonItemComprobantesGuardata"), read);
            Assert.Equal(new[] { "Visualizar facturas de RFC:A-1" }, invoices[0]);
            Assert.Equal(new[] { "Visualizar facturas de RFC en Guardata:G-1" }, invoices[1]);

            Sql("DELETE FROM eBook_Subsets");
            Run("1 1 0 0 0 0 3", f => Tab(f, "xtraTabPageSAT") && Check(f, "gridControlSAT", Emp) && Click(f, "barButtonItemComprobantesAuditaNET"), f => messages.Count == 1);
            Assert.Equal("No se encuentra el subconjunto, favor de ejecutar el CHK BlackLists.", messages.Single());
        }

        /// <summary>
        /// Each history window opens filtered on the oficio of the checked row, which its only
        /// visible text box shows in quotes.
        /// </summary>
        [Fact]
        public void HistorialOficiosOpensTheHistoryOnTheCheckedOficio()
        {
            string[] filters = new string[2];
            Run("1 1 0 0 0 0 3",
                f => Tab(f, "xtraTabPageDOF") && Check(f, "gridControlDOF", Emp) && Click(f, "barButtonItemHistorialO"),
                f => Open<OfficeHistoryForm>(h => { filters[0] = All(h).OfType<TextBox>().Single(t => t.Visible).Text; h.Close(); }),
                f => Tab(f, "xtraTabPageNot") && Check(f, "gridControlNotificaciones", "TRM1803016K2") && Click(f, "barButtonItemHistorialO"),
                f => Open<NotificationHistoryForm>(h => { filters[1] = All(h).OfType<TextBox>().Single(t => t.Visible).Text; h.Close(); }));
            Assert.Equal(new[] { "\"500-05-2024-10150\"", "\"500-72-00-03-2024-0412\"" }, filters);
        }

        // Opens BLAQ, verifies all the RFCs and, once the run has ended, runs the steps in turn (each until it returns true).
        // Message boxes are recorded in messages and answered Yes when they ask.
        private void Run(string parameters, params Func<BlackListVerificationForm, bool>[] steps)
        {
            messages.Clear();
            // -1 while the verification is still running; from then on, the index of the step
            // being polled.
            int step = -1;
            // Each of these acts once per Run: Verificar is clicked a single time, and only the
            // first origin dialog is answered here.
            bool clicked = false, answered = false;
            // The menu option opens the screen with the parameters split on spaces; the second
            // delegate is polled until it returns true.
            UiTest.Drive(() => new CLS_MenuOptions("BLAQ") { ParameterList = parameters.Split(' ').ToList() }.PerformOption(), () =>
            {
                var form = UiTest.Find<BlackListVerificationForm>();
                if (form == null || !form.Visible)
                    return false;
                Form box = UiTest.MessageBox();
                // A message box is handled before anything else and the poll returns, so each poll
                // does at most one thing; boxes without a Yes button are just closed.
                if (box != null)
                {
                    messages.Add(UiTest.MessageText(box));
                    Button yes = All(box).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                    if (yes != null) yes.PerformClick(); else box.Close();
                    return false;
                }
                var dialog = UiTest.Find<OriginSelectionForm>();
                if (dialog != null && dialog.Visible && !answered)
                {
                    answered = true;
                    dialog.comboBoxEditOrigen.SelectedItem = "Ambos";
                    UiTest.Click(dialog, "Aceptar");
                    return false;
                }
                var verificar = F<BarButtonItem>(form, "barButtonItemVerificar");
                if (!clicked)
                {
                    clicked = true;
                    // The click is queued with BeginInvoke so this poll returns at once; a direct
                    // call would stay inside the handler while it shows the origin dialog and
                    // message boxes that later polls must answer.
                    form.BeginInvoke((Action)verificar.PerformClick);
                    return false;
                }
                if (step < 0)
                {
                    // The run counts as ended only when the end message was seen, Verificar is
                    // enabled again and the splash is hidden.
                    if (!messages.Contains("Proceso finalizado.") || !verificar.Enabled || F<Form>(form, "splash").Visible)
                        return false;
                    // Clearing here drops the verification's own messages, so steps that count
                    // messages start from zero.
                    messages.Clear();
                    step = 0;
                }
                // A step that returns false is called again on the next poll; with no steps, Run
                // ends as soon as the verification does, since 0 equals steps.Length.
                if (step < steps.Length && steps[step](form))
                    step++;
                return step == steps.Length;
            }, 90);
        }

        private static bool Click(Form form, string item)
        {
            // Queued with BeginInvoke for the same reason as in Run: an action that opens a modal
            // window would otherwise block the step that clicked it.
            form.BeginInvoke((Action)F<BarItem>(form, item).PerformClick);
            return true;
        }

        // Clicks a status of a status submenu.
        private static bool Status(Form form, string subItem, string status)
        {
            // Matched by caption; First throws when the submenu has no such status.
            BarItem item = F<BarSubItem>(form, subItem).ItemLinks.Select(l => l.Item).First(i => i.Caption == status);
            form.BeginInvoke((Action)item.PerformClick);
            return true;
        }

        // Selects a tab, passing through another one so the ribbon follows it.
        private static bool Tab(Form form, string page)
        {
            var tabs = F<XtraTabControl>(form, "xtraTabControl");
            // The detour is SAT when the target is Resumen and Resumen otherwise, so the first
            // assignment always changes the page.
            tabs.SelectedTabPage = F<XtraTabPage>(form, page == "xtraTabPageResumen" ? "xtraTabPageSAT" : "xtraTabPageResumen");
            tabs.SelectedTabPage = F<XtraTabPage>(form, page);
            return true;
        }

        // Checks the row of an RFC (only it).
        private static bool Check(Form form, string grid, string rfc)
        {
            DataGridView view = Grid(form, grid);
            // Every row is written, so any RFC checked by an earlier step is unchecked.
            foreach (DataGridViewRow row in view.Rows)
                row.Cells["CheckMarkSelection"].Value = Convert.ToString(row.Cells["RFC"].Value) == rfc;
            return true;
        }

        private static string Cell(Form form, string grid, string rfc, string column)
        {
            // Null when the RFC's row has not loaded, which steps use to keep polling.
            DataGridViewRow row = Grid(form, grid).Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToString(r.Cells["RFC"].Value) == rfc);
            return row == null ? null : Convert.ToString(row.Cells[column].Value);
        }

        /// <summary>
        /// The grid is the DataGridView inside the named control; Single throws if it holds none or
        /// several.
        /// </summary>
        private static DataGridView Grid(Form form, string grid) => F<Control>(form, grid).Controls.OfType<DataGridView>().Single();

        private static bool Open<T>(Action<T> act) where T : Form
        {
            T window = UiTest.Find<T>();
            if (window == null || !window.Visible)
                return false;
            act(window);
            return true;
        }

        // Answers Mono's file dialog with a path.
        private static bool FileDialog(string path)
        {
            // Matched by type name and visibility; false until the dialog is shown, so the step is
            // polled again.
            Form files = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
            if (files == null)
                return false;
            All(files).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            UiTest.Click(All(files).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open"));
            return true;
        }

        // Fills the recipients of the mail dialog and accepts it.
        private static bool Recipients(string to, string cc) => Open<EmailRecipientsForm>(form =>
        {
            form.textEditEmailPara.Text = to;
            form.textEditEmailCC.Text = cc;
            UiTest.Click(form, "Aceptar");
        });

        // The only mail of the pickup folder: its text and its .xlsx attachment's sheets (name:rows).
        private (string Text, string[] Sheets) Mail()
        {
            string text = File.ReadAllText(Directory.GetFiles(mails, "*.eml").Single());
            // The regex takes the part after the blank line that ends the headers of the
            // ResultadoVerificacion_*.xlsx attachment, up to the next line starting with "--", and
            // that text is decoded as base64.
            Match part = Regex.Match(text, @"filename=""?ResultadoVerificacion_[^\r\n]*\.xlsx""?[\s\S]*?\r?\n\r?\n([\s\S]*?)\r?\n--");
            // Each sheet gives its name and its used rows minus one header row: Resumen with a
            // header and three RFC rows gives "Resumen:3".
            using (var book = new XLWorkbook(new MemoryStream(Convert.FromBase64String(part.Groups[1].Value))))
                return (text, book.Worksheets.Select(w => w.Name + ":" + (w.RowsUsed().Count() - 1)).ToArray());
        }
    }
}
