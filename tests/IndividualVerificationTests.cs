/*
 * Checks the individual verification screen: typed RFCs are verified against the downloaded lists,
 * and results are shown per tab, logged in history, and can be given an investigation status.
 * Every test goes through Verify. Verify opens the option with a space-separated parameter string,
 * types the text, runs Verificar, answers each message box, and returns the captured grids and
 * labels keyed by grid name. Message texts collect in the messages field, and database effects are
 * then checked with Sql.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BlackListsNET.Classes;
using BlackListsNET.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;
using LORVAVEX.PROCNASA.GLOBAL;
using MySqlConnector;
using Xunit;
using static BlackListsNET.Tests.UiTest;

namespace BlackListsNET.Tests
{
    // Individual verification (BLAR, BLAIBBIS) of typed RFCs, the lists downloaded from a ListServer on stubs/ListServer/data.
    // EMP120315QX4: Cancelados, 69-B Definitivo, DOF; TRM1803016K2: Exigibles, Notificaciones; GAMA8802145T1: Cancelados, 69-B Bis;
    // XAXX010101000: none.
    public class IndividualVerificationTests : DownloadedListsTest
    {
        /// <summary>
        /// Mixes CRLF, a comma, a space and lower case in one text holding three RFCs. The expected
        /// rows show all three in upper case.
        /// </summary>
        private const string Typed = "EMP120315QX4\r\ntrm1803016k2, XAXX010101000\r\n";
        /// <summary>
        /// Verify clears this list at its start, so each test sees only the messages of its own
        /// run.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        [Fact]
        public void BlarLocal69BShowsTheTypedRfcsOnAllTabs()
        {
            // Judging by the titles asserted in these tests, the first parameter picks local ("1")
            // or web service ("0"). The second picks article 69 ("0"), 69-B ("1") or 69-B Bis
            // ("2").
            var shown = Verify("BLAR", "1 1 0 0 0", Typed);

            // The "open" entry holds the form title, then whether the DOF and Notificaciones tabs
            // are visible.
            Assert.Equal(new[] { "Verificar Artículo 69-B Local Individual", "True|True" }, shown["open"]);
            Assert.Equal(new[] { "Proceso finalizado." }, messages);
            // Only EMP120315QX4 is on the 69-B list, so it is the only row on the Individual tab.
            Assert.Equal(new[] { "EMP120315QX4|MANUAL|Definitivo" }, shown["gridControlIndividual"]);
            Assert.Equal(new[] { "Razón social", "Info SAT presunto", "Adjuntos" }, shown["headers"]);
            Assert.Equal(new[] { "EMP120315QX4|MANUAL|Definitivos|500-05-2024-10150" }, shown["gridControlDOF"]);
            Assert.Equal(new[] { "TRM1803016K2|MANUAL|Estrados|500-72-00-03-2024-0412" }, shown["gridControlNotificaciones"]);
            // The summary has one row per typed RFC, including XAXX010101000, which matched
            // nothing. Its SAT, DOF and Notificaciones flags come in that order.
            Assert.Equal(new[] { "EMP120315QX4|MANUAL|True|True|False", "TRM1803016K2|MANUAL|False|False|True", "XAXX010101000|MANUAL|False|False|False" },
                shown["gridControlResumen"]);
            // The date label must show the newest 69-B individual history entry. That entry must
            // have one detail row for each of the three verified RFCs.
            var last = new CLS_HistorialVerificacionArticulo69BAL("").GetLastHistorial(CLS_Enums_Info.ArticleType.Art69B, CLS_Enums_Info.GeneralOrIndividual.Individual);
            Assert.Equal(last.Fecha.ToString(), shown["date"].Single());
            Assert.Equal(3L, Sql("SELECT COUNT(*) FROM BL_HistorialVerificacionDetalle WHERE IDBITACORA = " + last.Id));
        }

        [Fact]
        public void BlarWs69AsksTheServiceAndHidesDofAndNotifications()
        {
            // With the local article 69 table emptied, the Cancelados and Exigibles hits below
            // cannot come from local data.
            Sql("DELETE FROM BL_Articulo69");
            var shown = Verify("BLAR", "0 0 0 0 0", Typed);

            Assert.Equal(new[] { "Verificar Artículo 69 Web Service Individual", "False|False" }, shown["open"]);
            Assert.Equal(new[] { "Proceso finalizado." }, messages);
            Assert.Equal(new[] { "EMP120315QX4|MANUAL|Cancelados", "TRM1803016K2|MANUAL|Exigibles" }, shown["gridControlIndividual"]);
            Assert.Equal(new[] { "EMP120315QX4|MANUAL|True", "TRM1803016K2|MANUAL|True", "XAXX010101000|MANUAL|False" }, shown["gridControlResumen"]);
        }

        [Fact]
        public void Blaibbis69BBisShowsItsListAndItsDownloadDate()
        {
            // The RFCs here are separated only by a space.
            var shown = Verify("BLAIBBIS", "1 2 0 0 0", "GAMA8802145T1 EMP120315QX4");

            Assert.Equal(new[] { "Verificar Artículo 69-B Bis Local Individual", "False|False" }, shown["open"]);
            // The download label must show the latest 69-B Bis download date, formatted the same
            // way as the label.
            Assert.Equal(Convert.ToDateTime(Sql("SELECT MAX(Fecha) FROM BL_BitacoraDescarga WHERE Lista = '69-B Bis'")).ToString(), shown["download"].Single());
            Assert.Equal(new[] { "GAMA8802145T1|MANUAL|Definitivo" }, shown["gridControlIndividual"]);
            Assert.Equal(new[] { "EMP120315QX4|MANUAL|False", "GAMA8802145T1|MANUAL|True" }, shown["gridControlResumen"]);
        }

        [Fact]
        public void TypedTextsThatAreNoRfcsAreNamedAndTheOthersAreVerifiedAndLogged()
        {
            // Only VER040404AB4 has the shape of an RFC. Both the 17-character token and the two
            // RFCs run together are named in the message, in typed order, and are not verified.
            var shown = Verify("BLAR", "1 0 0 0 0", "VER040404AB4\r\nNOE010101AAAXYZ12 GAMA8802145T1EMP120315QX4");

            Assert.Equal(new[] { "No tienen la forma de un RFC y no se verifican: NOE010101AAAXYZ12, GAMA8802145T1EMP120315QX4.", "Proceso finalizado." }, messages);
            Assert.Equal(new[] { "VER040404AB4|MANUAL|False" }, shown["gridControlResumen"]);
            // With "1 0", the run is logged as an article 69 individual verification.
            var last = new CLS_HistorialVerificacionArticulo69BAL("").GetLastHistorial(CLS_Enums_Info.ArticleType.Art69, CLS_Enums_Info.GeneralOrIndividual.Individual);
            Assert.Equal(last.Fecha.ToString(), shown["date"].Single());
        }

        [Fact]
        public void AClearedBoxGivesTheMessageAndStoresNothing()
        {
            // clear=true presses Limpiar after typing, so Verificar runs on an empty box. The run
            // gives the "no RFC" message, an empty summary, and no history row.
            var shown = Verify("BLAR", "1 1 0 0 0", Typed, true);

            Assert.Equal(new[] { "No hay RFC para verificar en el origen seleccionado." }, messages);
            Assert.Empty(shown["gridControlResumen"]);
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM BL_HistorialVerificacion"));
        }

        [Fact]
        public void TheIndividualStatusOfATypedRfcIsStoredAndShown()
        {
            bool asked = false;
            string shown = null;
            Verify("BLAR", "1 1 0 0 0", Typed, false, f =>
            {
                var grid = F<Control>(f, "gridControlIndividual").Controls.OfType<DataGridView>().Single();
                if (!asked)
                {
                    asked = true;
                    F<XtraTabControl>(f, "xtraTabControl").SelectedTabPage = F<XtraTabPage>(f, "xtraTabPageSAT");
                    grid.Rows[0].Cells["CheckMarkSelection"].Value = true;
                    BarItem item = F<BarSubItem>(f, "EstInvestbarSubItem").ItemLinks.Select(l => l.Item).First(i => i.Caption == "En Investigación");
                    // The click is queued with BeginInvoke, so its handler runs on the form's
                    // message loop; later ticks poll for its effect.
                    f.BeginInvoke((Action)item.PerformClick);
                    return false;
                }
                shown = Convert.ToString(grid.Rows[0].Cells["ESTATUSINVESTIGACION"].Value);
                return shown == "En Investigación";
            });

            Assert.Equal("En Investigación", shown);
            // The status must be stored for EMP120315QX4 with Articulo 1.
            Assert.Equal("EMP120315QX4|1", Sql("SELECT CONCAT(RFC, '|', Articulo) FROM BL_EstatusRFC WHERE Estatus = 'En Investigación'"));
        }

        // Opens the screen of an option, types the RFCs (then presses Limpiar if clear), clicks Verificar, waits until the run has
        // ended (its message closed, Verificar enabled, the splash hidden) and returns the title, whether the DOF and Notificaciones
        // tabs show, and what the grids and date labels show; then calls after on each tick until it returns true. The messages
        // shown go to messages (answered Yes when they ask).
        private Dictionary<string, string[]> Verify(string code, string parameters, string rfcs, bool clear = false, Func<BlackListVerificationForm2, bool> after = null)
        {
            messages.Clear();
            var shown = new Dictionary<string, string[]>();
            bool clicked = false, finished = false;
            // The parameter string is split on single spaces, so "1 1 0 0 0" becomes five entries.
            UiTest.Drive(() => new CLS_MenuOptions(code) { ParameterList = parameters.Split(' ').ToList() }.PerformOption(), () =>
            {
                var form = UiTest.Find<BlackListVerificationForm2>();
                if (form == null || !form.Visible)
                    return false;
                // Message boxes are handled before anything else on every tick. Each text is
                // recorded, and the box is answered Yes when it has that button and closed
                // otherwise.
                Form box = UiTest.MessageBox();
                if (box != null)
                {
                    messages.Add(UiTest.MessageText(box));
                    // The "&" is removed because a button caption can carry a mnemonic marker.
                    Button yes = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                    if (yes != null) yes.PerformClick(); else box.Close();
                    return false;
                }
                var verificar = F<BarButtonItem>(form, "barButtonItemVerificar");
                // The first tick with the form visible captures the title and tab visibility
                // before typing, then queues Verificar and returns.
                if (!clicked)
                {
                    clicked = true;
                    shown["open"] = new[] { form.Text, F<XtraTabPage>(form, "xtraTabPageDOF").PageVisible + "|" + F<XtraTabPage>(form, "xtraTabPageNot").PageVisible };
                    F<TextBox>(form, "textBoxRfcs").Text = rfcs;
                    if (clear)
                        F<SimpleButton>(form, "simpleButtonLimpiar").PerformClick();
                    form.BeginInvoke((Action)verificar.PerformClick);
                    return false;
                }
                // Once the results are captured, every later tick goes to after. When after is
                // null, the capturing tick already returned true, so this line is never reached
                // with null.
                if (finished)
                    return after(form);
                // The run counts as ended only after at least one message was seen, Verificar is
                // enabled again, and the splash form is hidden.
                if (messages.Count == 0 || !verificar.Enabled || F<Form>(form, "splash").Visible)
                    return false;
                foreach (string grid in new[] { "gridControlIndividual", "gridControlDOF", "gridControlNotificaciones", "gridControlResumen" })
                    shown[grid] = Rows(F<Control>(form, grid).Controls.OfType<DataGridView>().Single(),
                        grid == "gridControlResumen" ? new[] { "RFC", "ORIGEN", "SAT", "DOF", "NOTIFICACIONES" } : new[] { "RFC", "ORIGEN", "TIPO", "OFICIO" });
                shown["date"] = new[] { F<Control>(form, "labelControlDateVerificacion").Text };
                shown["download"] = new[] { F<Control>(form, "LabelFechaDescargaSAT").Text };
                // A missing column yields a null header instead of an exception, because of the
                // "?." access.
                shown["headers"] = new[] { "RAZONSOCIAL", "INFOSATPRESUNTO", "ADJUNTOS" }.Select(c => F<Control>(form, "gridControlIndividual").Controls.OfType<DataGridView>().Single().Columns[c]?.HeaderText).ToArray();
                finished = true;
                // With no after callback, the drive ends here. Otherwise it goes on ticking
                // through the finished branch.
                return after == null;
            });
            return shown;
        }

        /// <summary>
        /// Joins the cells of the columns the grid has, with null cells as empty. It sorts the rows
        /// ordinally, so "EMP…" comes before "TRM…" and "XAXX…" whatever the grid's order.
        /// </summary>
        private static string[] Rows(DataGridView grid, string[] columns) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", columns.Where(c => grid.Columns.Contains(c)).Select(c => Convert.ToString(r.Cells[c].Value))))
                .OrderBy(r => r, StringComparer.Ordinal).ToArray();
    }
}
