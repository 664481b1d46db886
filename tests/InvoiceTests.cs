/*
 * Tests the invoice options that show, save or preview a stored invoice's XML or PDF, and the
 * launch of an option in a separate process. The constructor gives each test a fresh database,
 * builds the book structure, loads the stub SQL script, and inserts one 69-B listing and two
 * invoices. Tests choose invoices by id through ParameterList and answer dialogs through Drive
 * ticks. Files are written to a per-instance temp folder that Dispose deletes.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BlackListsNET.Classes;
using BlackListsNET.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;
using LORVAVEX.PROCNASA.GLOBAL;
using MySqlConnector;
using Xunit;
using static BlackListsNET.Tests.UiTest;

namespace BlackListsNET.Tests
{
    // Stored invoices by id: invoice 1 from a supplier on the 69-B list, invoice 2 to a client on no list.
    public class InvoiceTests : IDisposable
    {
        private const string Prov = "EMP120315QX4", Cliente = "CLI010101AA1";
        /// <summary>
        /// A new GUID per test instance keeps the output folders of separate tests apart.
        /// </summary>
        private readonly string temp = Path.Combine(Path.GetTempPath(), "blacklists-invoices-" + Guid.NewGuid().ToString("N"));

        public InvoiceTests()
        {
            Directory.CreateDirectory(temp);
            // The order matters: the database is emptied, then the structure is created, and only
            // then can the script and the inserts use its tables.
            UiTest.EmptyDatabase();
            new CHKBlackListsNET().ExecuteAssemblyBookStructure();
            Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Lorvavex/AuditaNET.sql")));
            // Lists only the supplier Prov on 69-B. The client Cliente is left on no list.
            Sql("INSERT INTO BL_Articulo69B (LISTA, RFC, RAZONSOCIAL) VALUES ('69-B', @rfc, 'EMPRESA FICTICIA UNO')", new MySqlParameter("@rfc", Prov));
            // A1 is issued by Prov, and B1 is issued to Cliente. Because they are inserted in this
            // order into emptied tables, the tests refer to them as ids 1 and 2.
            Factura("A1", Prov, "EMP010101AB1");
            Factura("B1", "EMP010101AB1", Cliente);
        }

        public void Dispose() => Directory.Delete(temp, true);

        [Fact]
        public void VerXmlShowsTheInvoiceAndWhereItsSupplierOrClientIsListed()
        {
            // Id 1 gives A1. The first entry is the list message for its supplier, and the second
            // is the stored XML, CRLF and indentation included.
            Assert.Equal(new[] { "El RFC " + Prov + " se encuentra en: 69-B.", "<cfdi:Comprobante Folio=\"A1\">\r\n  <cfdi:Emisor Rfc=\"" + Prov + "\"/>\r\n</cfdi:Comprobante>" }, VerXml("VERXMLAUD", "1"));
            Assert.Equal("El RFC " + Cliente + " no se encuentra en las listas negras.", VerXml("VERXMLGDA", "2")[0]);
        }

        [Fact]
        public void VerXmlOfAListGivesTheCodesMessage()
        {
            string text = null;
            // "1,2" is a single parameter naming two invoices, which this option refuses with a
            // message. The tick ends as soon as a message box with text appears.
            UiTest.Drive(() => Option("VERXMLAUD", "1,2"), () => UiTest.MessageBox() != null && (text = UiTest.MessageText(UiTest.MessageBox())) != null);
            Assert.Equal("Solo debe seleccionar un xml para poder visualizarlo.", text);
        }

        [Fact]
        public void DescXmlWritesEachInvoicesXmlIntoTheChosenFolder()
        {
            UiTest.Drive(() => Option("DESCXMLGDA", "1,2"), ConfirmAndSave);
            // Files are named after the invoice UUID. The written B1 XML is expected without the
            // line breaks and indentation of the stored text.
            Assert.Equal("<cfdi:Comprobante Folio=\"B1\"><cfdi:Emisor Rfc=\"EMP010101AB1\"/></cfdi:Comprobante>", File.ReadAllText(Path.Combine(temp, "B1.xml")));
            Assert.True(File.Exists(Path.Combine(temp, "A1.xml")));
        }

        [Fact]
        public void VerPdfShowsEachInvoiceInTheReportPreview()
        {
            var shown = new System.Collections.Generic.List<string>();
            // Each preview of the report is read and closed so the next one can open. The drive
            // stops after two previews, one per invoice.
            UiTest.Drive(() => Option("VERPDFAUD", "1,2", "Proveedores"), () =>
            {
                Form preview = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Text == "Vista previa del documento" && f.Visible);
                if (preview == null) return false;
                var rows = (DataTable)preview.Controls.OfType<DataGridView>().Single().DataSource;
                shown.Add(string.Join("|", rows.Rows.Cast<DataRow>().Select(r => r["UUID"] + " " + r["RFCEmisor"])));
                preview.Close();
                return shown.Count == 2;
            });
            Assert.Equal(new[] { "A1 " + Prov, "B1 EMP010101AB1" }, shown);
        }

        [Fact]
        public void DescPdfWritesEachInvoicesPdfOrSaysItWasCancelled()
        {
            UiTest.Drive(() => Option("DESCPDFAUD", "1,2", "Clientes"), ConfirmAndSave);
            // Code page 1252 maps each byte to one character, so the PDF's ASCII markers can be
            // searched as text.
            string pdf = File.ReadAllText(Path.Combine(temp, "A1.PDF"), Encoding.GetEncoding(1252));
            Assert.StartsWith("%PDF-1.4", pdf);
            Assert.Contains("(RFCEmisor: " + Prov + ")", pdf);
            Assert.Contains("(QR: https://verificacfdi", pdf);
            Assert.True(File.Exists(Path.Combine(temp, "B1.PDF")));

            string text = null;
            // On the second run the "¿Desea…" question is answered No. The next message, about
            // cancelled PDFs, is then captured.
            UiTest.Drive(() => Option("DESCPDFGDA", "1", "Clientes"), () =>
            {
                Form box = UiTest.MessageBox();
                if (box == null) return false;
                if (UiTest.MessageText(box).StartsWith("¿Desea"))
                {
                    UiTest.Click(box, "No");
                    return false;
                }
                text = UiTest.MessageText(box);
                return true;
            });
            Assert.Equal("Descargar de PDFs cancelados.", text);
        }

        [Fact]
        public void ExecuteOptionRunsAnOptionInANewProcessAndTestSaysTheFolderHasNoProgram()
        {
            // The pipe server is created before ExecuteOption, under the name
            // CLS_MenuOptions.Server, so the started process can connect to it and report
            // progress.
            using (var server = new NamedPipeServerStream(CLS_MenuOptions.Server, PipeDirection.In))
            {
                new BlackListsNETCore.CLS_Execute().ExecuteOption(Guid.NewGuid().ToString(), "usr pwd CHKAUTO", AppDomain.CurrentDomain.BaseDirectory);
                server.WaitForConnection();
                var received = new StringBuilder();
                var buffer = new byte[256];
                int read;
                while ((read = server.Read(buffer, 0, buffer.Length)) > 0) received.Append(Encoding.ASCII.GetString(buffer, 0, read));
                Assert.EndsWith("[PROGRESS]100", received.ToString());
            }

            string text = null;
            UiTest.Drive(() => Program.Main(new[] { "usr", "pwd", "TEST" }), () => UiTest.MessageBox() != null && (text = UiTest.MessageText(UiTest.MessageBox())) != null);
            Assert.StartsWith(@"No se encontró el programa D:\LORVAVEX\NASANET2017\ListasNegras_DEV\BlackListsNET\BlackListsNET\bin\Debug", text);
        }

        // The verification text and the XML that xLNP050101 shows for the code and id.
        private static string[] VerXml(string code, string id)
        {
            string[] shown = null;
            // Ends on the first tick where xLNP050101 is visible, reading its result label and its
            // XML text box.
            UiTest.Drive(() => Option(code, id), () =>
            {
                var form = UiTest.Find<xLNP050101>();
                if (form == null || !form.Visible) return false;
                shown = new[] { form.Controls["labelResultado"].Text, form.Controls["textBoxXML"].Text };
                return true;
            });
            return shown;
        }

        // Answers Yes to the confirmation, then names "Save Here" in the temp folder in Mono's save dialog.
        private bool ConfirmAndSave()
        {
            // A pending message box is answered Yes first. The save dialog is looked for only once
            // no box is open.
            Form box = UiTest.MessageBox();
            if (box != null)
            {
                UiTest.Click(box, "Yes");
                return false;
            }
            // The dialog is found by its type name, since its type is not referenced here.
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
            if (dialog == null) return false;
            // The editable combo box is taken as the file name field. The chosen folder is temp
            // itself, which is why the saved files appear directly in it.
            All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = Path.Combine(temp, "Save Here");
            All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
            return true;
        }

        /// <summary>
        /// Lists every descendant control depth-first, each parent before its children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        private static void Option(string code, params string[] parameters)
        {
            // Each parameter becomes one ParameterList entry, so "1,2" stays a single entry.
            new CLS_MenuOptions(code) { ParameterList = parameters.ToList() }.PerformOption();
        }

        private static void Factura(string uuid, string emisor, string receptor)
        {
            // The uuid is also used as the folio, and the stored XML carries it and the issuer's
            // RFC, separated by CRLF and indentation.
            Sql("INSERT INTO gMaestraSAT (UUID, Origen, VersionCFDI, TipoComprobante, Serie, Folio, RFCEmisor, NombreEmisor, RFCReceptor, NombreReceptor, FechaFacturacion, Total, XML) " +
                "VALUES (@uuid, 'Recibidos', '4.0', 'I', 'F', @uuid, @emisor, 'Emisor', @receptor, 'Receptor', '2023-03-01', 116, @xml)",
                new MySqlParameter("@uuid", uuid), new MySqlParameter("@emisor", emisor), new MySqlParameter("@receptor", receptor),
                new MySqlParameter("@xml", "<cfdi:Comprobante Folio=\"" + uuid + "\">\r\n  <cfdi:Emisor Rfc=\"" + emisor + "\"/>\r\n</cfdi:Comprobante>"));
            // The comprobante row is linked to the invoice through its generated ID, looked up by
            // UUID, so it must follow the insert above.
            Sql("INSERT INTO gComprobanteSAT (IdMaestra, SelloCFD) SELECT ID, 'SELLO0123456789' FROM gMaestraSAT WHERE UUID = @uuid", new MySqlParameter("@uuid", uuid));
        }
    }
}
