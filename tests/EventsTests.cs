/*
 * UI tests pass Stages a chain of predicates that run inside UiTest.Drive. Each predicate waits
 * for a form or grid, then acts through Press, Focus, Check or ChooseFolder, which return true so
 * they can be joined with &&. Forms are found in Application.OpenForms, and DevExpress grids are
 * read from private fields by reflection. Grid contents are compared as '|'-joined strings. The
 * constructor loads the stub SQL script for the invoice tables, then seeds the catalogue, the 69-B
 * row and invoices placed before, inside and across its stages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BlackListsNET.Classes;
using BlackListsNET.Forms.Eventos;
using ClosedXML.Excel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Eventos;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;
using LORVAVEX.PROCNASA.GLOBAL;
using MySqlConnector;
using Xunit;
using static BlackListsNET.Tests.UiTest;

namespace BlackListsNET.Tests
{
    // The events dashboard (BLAW) and its invoices: two suppliers in the catalogue, one of them on the 69-B list
    // (presunto in the first download, definitivo in the second), and AuditaNET's invoices of both.
    public class EventsTests : IDisposable
    {
        /// <summary>
        /// Prov is the RFC on the 69-B list. Limpio starts with no 69-B row, and one test adds one
        /// for it.
        /// </summary>
        private const string Prov = "EMP120315QX4", Limpio = "PRV010101AA1";
        private readonly string temp = Path.Combine(Path.GetTempPath(), "blacklists-events-" + Guid.NewGuid().ToString("N"));

        public EventsTests()
        {
            Directory.CreateDirectory(temp);
            UiTest.EmptyDatabase();
            new CHKBlackListsNET().ExecuteAssemblyBookStructure();
            Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Lorvavex/AuditaNET.sql")));
            var catalogo = new CLS_IntegradorConfigBAL();
            int id = catalogo.GetId("eIntegradorProveedores");
            catalogo.SaveEmpresa(id, null, Prov, "EMPRESA FICTICIA UNO");
            catalogo.SaveEmpresa(id, null, Limpio, "PROVEEDOR LIMPIO");
            // Lista69B deletes every 69-B row before inserting, so only the second call's row
            // remains, carrying both a presunto and a definitivo date.
            Lista69B(Prov, "2022-11-11", null, null, null);
            Lista69B(Prov, "2022-11-11", null, "2023-02-06", null);
            // A0 comes before the presunto date and falls in no event. A2 is cancelled, so it
            // counts as a cancelled invoice but adds no amount.
            Factura("A0", Prov, "2022-10-01", 300, "Vigente");
            Factura("A1", Prov, "2022-12-15", 1160, "Vigente");
            Factura("A2", Prov, "2023-01-20", 580, "Cancelado");
            // A3 is in USD at rate 17, so its 100 counts as 1700. The definitivo event's amount is
            // therefore 1700 + 232 (A5) = 1932.
            Factura("A3", Prov, "2023-03-10", 100, "Vigente", "USD", 17);
            Factura("A5", Prov, "2023-03-20", 232, "Vigente");
            Factura("B1", Limpio, "2023-03-01", 500, "Vigente");
        }

        public void Dispose() => Directory.Delete(temp, true);

        [Fact]
        public void BlawShowsTheSupplierEventsTheirInvoiceSummaryAndExportsAnEvent()
        {
            Stages(
                () => Events() != null,
                () =>
                {
                    // Event 1 carries only A1 (1160), since A2 is cancelled. Event 2 has no end
                    // date and carries A3 and A5.
                    Assert.Equal(new[] { "1|Presunto|3|11/11/2022|05/02/2023|1|1160", "2|Definitivo|4|06/02/2023||2|1932" },
                        Rows(Events(), "NumEvento", "EVENTO", "RIESGO", "FECHAINICIAL", "FECHAFINAL", "TotalFacturasFC", "Monto"));
                    // There is one row per risk level from 4 down to 0. The supplier without 69-B
                    // data is counted once at risk 0, with no invoices or amount.
                    Assert.Equal(new[] { "4|1|2|1932", "3|1|1|1160", "2|0|0|0", "1|0|0|0", "0|1|0|0" },
                        Rows(Grid(Form<EventsForm>(), "ResumenGeneralGridControl"), "Riesgo", "TotalRFCS", "TotalFacturas", "MontoRiesgo"));
                    // The RFC grid's 3092 is the two events' amounts, 1160 + 1932, shown under the
                    // supplier's latest stage.
                    Assert.Equal(new[] { Prov + "|Definitivo|4|3092" }, Rows(Grid(Form<EventsForm>(), "RFCsGridControl"), "RFC", "EVENTO", "RIESGO", "MontoRiesgo"));
                    Focus(Form<EventsForm>(), "EventosGridControl", 0);
                    Press(Form<EventsForm>(), "ResumenFacturasButton");
                    return true;
                },
                () => Grid(Form<EventsForm>(), "ResumenFacturasGridControl") != null,
                () =>
                {
                    // Only the months of event 1 (row 0) appear: the January row holds just the
                    // cancelled A2, and the December row holds A1's 1160.
                    Assert.Equal(new[] { "2023|enero|0|1|0", "2022|diciembre|1|0|1160" },
                        Rows(Grid(Form<EventsForm>(), "ResumenFacturasGridControl"), "Anio", "Mes", "Vigentes", "Cancelados", "TotalVigentes"));
                    Focus(Form<EventsForm>(), "EventosGridControl", 1);
                    // The grid's caption label is clicked 10 pixels from its right edge by
                    // invoking the protected OnMouseDown through reflection, posted with
                    // BeginInvoke. With row 1 focused, this is expected to export event 2's
                    // invoices once a folder is chosen.
                    GridControl grid = Control(Form<EventsForm>(), "EventosGridControl");
                    Label caption = grid.Controls.OfType<Label>().Single();
                    MethodInfo mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                    caption.BeginInvoke((Action)(() => mouseDown.Invoke(caption, new object[] { new MouseEventArgs(MouseButtons.Left, 1, caption.Width - 10, 10, 0) })));
                    return true;
                },
                () => ChooseFolder(temp),
                () => Directory.GetFiles(temp, "Facturas_Evento2_" + Prov + "_*.XLSX").Length == 1 && CloseBoxes());
            Assert.Equal(new[] { "A3", "A5" }, Xlsx(Directory.GetFiles(temp, "*.XLSX").Single(), "UUID"));
        }

        [Fact]
        public void TheDashboardGridsFillTheMaximizedWindowAndShowEveryRfc()
        {
            const string Otro = "DIS1105194W8";
            var catalogo = new CLS_IntegradorConfigBAL();
            catalogo.SaveEmpresa(catalogo.GetId("eIntegradorProveedores"), null, Otro, "DISTRIBUIDORA");
            Sql("INSERT INTO BL_Articulo69B (LISTA, RFC, RAZONSOCIAL, FECHASATPRESUNTO, FECHASATDEFINITIVO) VALUES ('69-B', '" + Otro + "', 'Y', '2022-01-10', '2022-06-01')");
            Factura("O1", Otro, "2023-01-10", 50, "Vigente");
            DataGridView rfcs = null;
            Stages(() => Events() != null, () =>
            {
                // What maximizing does where a window manager is at hand.
                Form<EventsForm>().Bounds = new System.Drawing.Rectangle(0, 0, 1200, 900);
                rfcs = Control(Form<EventsForm>(), "RFCsGridControl").Controls.OfType<DataGridView>().Single();
                return true;
            }, () =>
            {
                if (rfcs.RowCount < 2)
                    return false;
                Control layout = Control(Form<EventsForm>(), "ResumenGeneralGridControl").Parent;
                // The rightmost and lowest child edges must lie within 5 pixels of the layout's
                // size, so the grids stretch with the window instead of keeping their design size.
                Assert.InRange(layout.Controls.Cast<Control>().Max(c => c.Right), layout.Width - 5, layout.Width);
                Assert.InRange(layout.Controls.Cast<Control>().Max(c => c.Bottom), layout.Height - 5, layout.Height);
                // DisplayedRowCount(false) counts only fully visible rows, so both RFCs must fit
                // without scrolling.
                Assert.Equal(2, rfcs.DisplayedRowCount(false));
                return true;
            });
        }

        [Fact]
        public void InvoicesViewXmlPdfAndPreview()
        {
            string xml = null, preview = null;
            string[] pdf = null;
            // Each stage waits for the window the previous click opened and closes it before the
            // next click. That way Form<T> and the title lookups only ever see one such window.
            Invoices(
                () => Check(0) && Press(Form<InvoicesForm>(), "VerXMLButton"),
                () => (xml = Form<LORVAVEX.MINETRA.Satelites.AuditaNET.WinForms.Forms.xANV100010>()?.Controls.OfType<TextBox>().Single().Text) != null,
                () => { Form<LORVAVEX.MINETRA.Satelites.AuditaNET.WinForms.Forms.xANV100010>().Close(); return true; },
                () => Form<LORVAVEX.MINETRA.Satelites.AuditaNET.WinForms.Forms.xANV100010>() == null && Check(1) && Press(Form<InvoicesForm>(), "VerPDFButton"),
                () => (pdf = Application.OpenForms.Cast<Form>().Where(f => f.Text == "Vista previa del documento")
                    .Select(f => f.Controls.OfType<DataGridView>().Single()).Select(g => g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["UUID"].Value + "|" + r.Cells["Total"].Value).ToArray()).FirstOrDefault()) != null,
                () => { Application.OpenForms.Cast<Form>().Single(f => f.Text == "Vista previa del documento").Close(); return Press(Form<InvoicesForm>(), "VistaPreviaButton"); },
                () => (preview = Application.OpenForms.Cast<Form>().Where(f => f.Text == "Vista previa").Select(f => string.Join(",",
                    f.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Cells["UUID"].Value))).FirstOrDefault()) != null);
            Assert.Equal(Xml("A3"), xml);
            Assert.Equal(new[] { "A5|232.00" }, pdf);
            Assert.Equal("A3,A5", preview);
        }

        [Fact]
        public void InvoicesExportXmlPdfAndExcel()
        {
            string[] boxes = null;
            // Each export opens a folder dialog, which ChooseFolder answers with its own folder.
            // The message boxes that follow are closed before the next button is pressed, and only
            // the XML export's box texts are kept.
            Invoices(
                () => Check(0) && Check(1) && Press(Form<InvoicesForm>(), "ExportarXMLButton"),
                () => ChooseFolder(Path.Combine(temp, "xml")),
                () => (boxes = Boxes()) != null && CloseBoxes(),
                () => Boxes() == null && Check(1) && Press(Form<InvoicesForm>(), "ExportarPDFButton"),
                () => ChooseFolder(Path.Combine(temp, "pdf")),
                () => Boxes() != null && CloseBoxes(),
                () => Boxes() == null && Press(Form<InvoicesForm>(), "ExportarExcelButton"),
                () => ChooseFolder(temp),
                () => Directory.GetFiles(temp, "Facturas_*.XLSX").Length == 1 && CloseBoxes());
            Assert.Equal(new[] { "Archivos descargados correctamente." }, boxes);
            Assert.Equal(Xml("A3"), File.ReadAllText(Path.Combine(temp, "xml", "A3.xml")));
            Assert.Equal(Xml("A5"), File.ReadAllText(Path.Combine(temp, "xml", "A5.xml")));
            // The PDF is read as text. It must start with the 1.4 header and contain the UUID and
            // the verificacfdi text, and gQRCode must be empty afterwards.
            string pdf = File.ReadAllText(Path.Combine(temp, "pdf", "A5.PDF"));
            Assert.StartsWith("%PDF-1.4", pdf);
            Assert.Contains("(UUID: A5)", pdf);
            Assert.Contains("verificacfdi", pdf);
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM gQRCode"));
            Assert.Equal(new[] { "A3", "A5" }, Xlsx(Directory.GetFiles(temp, "Facturas_*.XLSX").Single(), "UUID"));
        }

        [Fact]
        public void EventsRunFromEachStageToTheDayBeforeTheNextWithTheStageRisk()
        {
            const string Otro = "DIS1105194W8";
            var catalogo = new CLS_IntegradorConfigBAL();
            catalogo.SaveEmpresa(catalogo.GetId("eIntegradorProveedores"), null, Otro, "DISTRIBUIDORA");
            // Limpio gets a presunto stage ended by a desvirtuado date. Otro passes through
            // presunto, definitivo and a favourable sentence, which gives it three events.
            Sql("INSERT INTO BL_Articulo69B (LISTA, RFC, RAZONSOCIAL, FECHASATPRESUNTO, FECHASATDESVIRTUARON) VALUES ('69-B', '" + Limpio + "', 'X', '2021-05-17', '2022-03-14')");
            Sql("INSERT INTO BL_Articulo69B (LISTA, RFC, RAZONSOCIAL, FECHASATPRESUNTO, FECHASATDEFINITIVO, FECHASATSENTENCIAFAVORABLE) VALUES ('69-B', '" + Otro + "', 'Y', '2020-02-10', '2020-10-12', '2023-06-29')");
            // O1 is stamped late on the day before Otro's definitivo date and lands in the
            // presunto event (Monto 10). O2, dated on that day, lands in the definitivo event
            // (20). So an event ends on the day before the next stage starts, whatever the time of
            // day.
            Factura("O1", Otro, "2020-10-11 23:00", 10, "Vigente");
            Factura("O2", Otro, "2020-10-12", 20, "Vigente");
            var bal = new CLS_Eventos_BAL();
            bal.CreateProcedureSP_GetGeneralSummary();
            bal.CreateProcedureSP_GetInvoicesSummary();
            DataTable dt = bal.GetGeneralSummary(CLS_Enums_Info.OriginType.Suppliers);
            // Events are listed per RFC in stage order. A final stage has an empty end date, and a
            // stage with no invoices shows Monto 0.
            Assert.Equal(new[] { Otro + "|1|Presunto|3|10/02/2020|11/10/2020|10", Otro + "|2|Definitivo|4|12/10/2020|28/06/2023|20", Otro + "|3|Sentencia favorable|2|29/06/2023||0",
                Prov + "|1|Presunto|3|11/11/2022|05/02/2023|1160", Prov + "|2|Definitivo|4|06/02/2023||1932",
                Limpio + "|1|Presunto|3|17/05/2021|13/03/2022|0", Limpio + "|2|Desvirtuado|1|14/03/2022||500" },
                dt.Rows.Cast<DataRow>().Select(r => string.Join("|", new[] { "RFC", "NumEvento", "EVENTO", "RIESGO", "FECHAINICIAL", "FECHAFINAL", "Monto" }.Select(c => r[c]))));
            Assert.Equal(3, bal.GeTotalSuppliersOrClientsRFCS(CLS_Enums_Info.OriginType.Suppliers));
            // Overlapping event ranges count each invoice once.
            DataTable summary = bal.GetInvoicesSummary(CLS_Enums_Info.OriginType.Suppliers, Prov, new List<string> { "2022-11-11|2023-03-15", "2023-02-06|2023-03-31" });
            // A3 and A5 lie in both ranges, yet the third month shows 2 invoices and 1932 rather
            // than 4 and 3864. A month holding only cancelled invoices still appears, with zeros.
            Assert.Equal(new[] { "2023|1|0|0", "2023|3|2|1932", "2022|12|1|1160" }, Rows(summary, "Anio", "MesNum", "Vigentes", "TotalVigentes"));
        }

        [Fact]
        public void BlawWithoutAuditaNetSaysTheModuleIsNeeded()
        {
            // Dropping gComprobanteSAT alone is enough for BLAW to show this message instead of
            // opening.
            Sql("DROP TABLE gComprobanteSAT");
            string text = null;
            UiTest.Drive(() => new CLS_MenuOptions("BLAW").PerformOption(), () => UiTest.MessageBox() is Form box && (text = UiTest.MessageText(box)) != null);
            Assert.Equal("Se requiere tener instalado el módulo de AuditaNET.", text);
        }

        // Opens BLAW, the summary of the definitivo event and "Ver facturas" of its month (March 2023), then runs the stages.
        private void Invoices(params Func<bool>[] stages)
        {
            // The third built-in stage waits until the invoice grid holds both rows and no message
            // box is open, so the caller's first stage starts from a settled screen.
            Stages(new Func<bool>[]
            {
                () => Events() != null && Focus(Form<EventsForm>(), "EventosGridControl", 1) && Press(Form<EventsForm>(), "ResumenFacturasButton"),
                () => Grid(Form<EventsForm>(), "ResumenFacturasGridControl") != null && Press(Form<EventsForm>(), "FacturasButton"),
                () => Form<InvoicesForm>() != null && Grid(Form<InvoicesForm>(), "FacturasGridControl")?.Rows.Count == 2 && UiTest.MessageBox() == null,
            }.Concat(stages).ToArray());
        }

        private static void Stages(params Func<bool>[] stages)
        {
            int i = 0;
            // i advances only when the current stage returns true, so the predicate becomes true
            // just after the last stage succeeds. A stage that returns false is the one run on the
            // next call.
            try { UiTest.Drive(() => new CLS_MenuOptions("BLAW").PerformOption(), () => stages[i]() && ++i == stages.Length); }
            catch (Exception ex) { throw new Exception("Stage " + i + ": " + ex.Message + " " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.Text))); }
        }

        private static T Form<T>() where T : Form => Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);

        /// <summary>
        /// Reads the form's private field of that name. An unknown name makes GetField return null,
        /// and the GetValue call then throws.
        /// </summary>
        private static GridControl Control(Form form, string name) => (GridControl)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static DataTable Grid(Form form, string name) => form == null ? null : Control(form, name).DataSource as DataTable;

        private static DataTable Events() => Grid(Form<EventsForm>(), "EventosGridControl") is DataTable dt && dt.Rows.Count > 0 ? dt : null;

        /// <summary>
        /// Doubles and decimals print with up to two decimals and no trailing zeros: 1932.00
        /// becomes "1932" and 1160.5 stays "1160.5". Other values use ToString.
        /// </summary>
        private static string[] Rows(DataTable dt, params string[] columns) =>
            dt.Rows.Cast<DataRow>().Select(r => string.Join("|", columns.Select(c => r[c] is double d ? d.ToString("0.##") : r[c] is decimal m ? m.ToString("0.##") : r[c].ToString()))).ToArray();

        private static bool Focus(Form form, string grid, int row)
        {
            ((GridView)Control(form, grid).MainView).FocusedRowHandle = row;
            return true;
        }

        private static bool Press(Form form, string button)
        {
            // Finds the item by name among the first ribbon's button items and posts its click. A
            // dialog the handler opens then waits for a later stage instead of blocking the one
            // that pressed it.
            BarButtonItem item = form.Controls.OfType<RibbonControl>().First().Items.OfType<BarButtonItem>().Single(b => b.Name == button);
            form.BeginInvoke((Action)item.PerformClick);
            return true;
        }

        // Ticks the check box of an invoice row.
        private static bool Check(int row)
        {
            DataGridView grid = Control(Form<InvoicesForm>(), "FacturasGridControl").Controls.OfType<DataGridView>().Single();
            grid.Rows[row].Cells["CheckMarkSelection"].Value = true;
            return true;
        }

        // Answers Mono's folder dialog with dir.
        private static bool ChooseFolder(string dir)
        {
            // Returns false until the dialog is open, so the stage waits for it. The folder is
            // created before it is handed over, so the export can write into it.
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "DialogForm");
            if (dialog == null)
                return false;
            Directory.CreateDirectory(dir);
            // The dialog form's private owner field holds the FolderBrowserDialog. Setting its
            // SelectedPath and the form's DialogResult answers the dialog as if dir had been
            // picked.
            var owner = (FolderBrowserDialog)dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            owner.SelectedPath = dir;
            dialog.DialogResult = DialogResult.OK;
            return true;
        }

        private static string[] Boxes()
        {
            var boxes = Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList();
            return boxes.Count == 0 ? null : boxes.Select(UiTest.MessageText).ToArray();
        }

        // Closes the open message boxes: opening the exported file fails where no program opens .xlsx files.
        private static bool CloseBoxes()
        {
            // ToList copies the list first, because closing a form removes it from OpenForms while
            // the list is being walked.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                box.Close();
            return true;
        }

        private static string[] Xlsx(string path, string column)
        {
            using (var book = new XLWorkbook(path))
            {
                var sheet = book.Worksheet(1);
                // The column is found by its header text in row 1, and Single throws if that
                // header is missing or repeated. The rows after the header are returned in sheet
                // order.
                int c = sheet.Row(1).CellsUsed().Single(x => x.GetString() == column).Address.ColumnNumber;
                return sheet.RowsUsed().Skip(1).Select(r => r.Cell(c).GetString()).ToArray();
            }
        }

        /// <summary>
        /// The same text is stored as every invoice's XML and is the expected result of views and
        /// exports. Its non-ASCII letter makes any change of encoding show up as a mismatch.
        /// </summary>
        private static string Xml(string uuid) => "<cfdi:Comprobante UUID=\"" + uuid + "\"><cfdi:Emisor Nombre=\"Señor\"/></cfdi:Comprobante>";

        private static void Lista69B(string rfc, string presunto, string desvirtuado, string definitivo, string sentencia)
        {
            Sql("DELETE FROM BL_Articulo69B WHERE LISTA = '69-B'");
            Sql("INSERT INTO BL_Articulo69B (LISTA, RFC, RAZONSOCIAL, FECHASATPRESUNTO, FECHASATDESVIRTUARON, FECHASATDEFINITIVO, FECHASATSENTENCIAFAVORABLE) VALUES ('69-B', @rfc, 'EMPRESA FICTICIA UNO', @p, @d, @f, @s)",
                new MySqlParameter("@rfc", rfc), new MySqlParameter("@p", presunto), new MySqlParameter("@d", desvirtuado), new MySqlParameter("@f", definitivo), new MySqlParameter("@s", sentencia));
        }

        private static void Factura(string uuid, string emisor, string fecha, decimal total, string estatus, string moneda = "MXN", decimal tipoCambio = 1)
        {
            // SubTotal and IVA are derived from the total at 16%: a total of 1160 gives 1000 and
            // 160.
            Sql("INSERT INTO gMaestraSAT (UUID, Origen, VersionCFDI, TipoComprobante, Serie, Folio, RFCEmisor, NombreEmisor, RFCReceptor, NombreReceptor, FechaFacturacion, FechaTimbrado, Moneda, TipoDeCambio, SubTotal, IVA, Total, Estatus, XML) " +
                "VALUES (@uuid, 'Recibidos', '4.0', 'I', 'F', @uuid, @emisor, 'Proveedor', 'EMP010101AB1', 'Empresa', @fecha, @fecha, @moneda, @tc, @total / 1.16, @total - @total / 1.16, @total, @estatus, @xml)",
                new MySqlParameter("@uuid", uuid), new MySqlParameter("@emisor", emisor), new MySqlParameter("@fecha", fecha), new MySqlParameter("@moneda", moneda),
                new MySqlParameter("@tc", tipoCambio), new MySqlParameter("@total", total), new MySqlParameter("@estatus", estatus), new MySqlParameter("@xml", Xml(uuid)));
            // Each invoice also gets a gComprobanteSAT row linked by its new ID; the test that
            // drops this table shows BLAW refusing to open without it.
            Sql("INSERT INTO gComprobanteSAT (IdMaestra, SelloCFD) SELECT ID, 'SELLO0123456789' FROM gMaestraSAT WHERE UUID = @uuid", new MySqlParameter("@uuid", uuid));
        }
    }
}
