/*
 * Resolves stored invoices by id through CLS_gMaestraSAT_BAL. It either checks one invoice's
 * counterpart RFC against the list tables, or writes a comma-separated set of invoices out as XML
 * files, report previews or PDF files. The set methods resolve every id through Facturas before
 * producing any output, so a missing or malformed id throws before the first file is written. File
 * names come from Nombre, and the report template comes from Reporte, which the preview and the
 * PDF export share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;
using LORVAVEX.MINETRA.Satelites.Guardata.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.Guardata.Core.EntityObjects;
using LORVAVEX.PROCNASA.GLOBAL;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Comprobantes
{
    // The stored invoices (AuditaNET's gMaestraSAT, suppliers' and clients' alike) by id.
    public class ComprobantesBAL
    {
        // The list tables and lists the Local verification reads.
        private static readonly (string Tabla, string[] Listas)[] Listas =
        {
            ("BL_Articulo69", new[] { "Cancelados", "Exigibles", "No localizados" }),
            ("BL_Articulo69B", new[] { "69-B", "69-B Bis" }),
            ("BL_PublicacionesDOF", new[] { "DOF" }),
            ("BL_Notificaciones", new[] { "Notificaciones" })
        };

        /// <summary>
        /// One instance serves both the invoice lookups and the file naming for the object's
        /// lifetime.
        /// </summary>
        private readonly CLS_gMaestraSAT_BAL maestraBAL = new CLS_gMaestraSAT_BAL();

        // The invoice and where its supplier (CxP: the issuer) or client (the receiver) is on the lists.
        public CLS_ResultInfo GetResult(int id, CLS_Enums_Info.InvoicesModule module)
        {
            CLS_gMaestraInfo factura = Factura(id);
            // Only Cat_Clientes takes the receiver; every other module value takes the issuer.
            string rfc = module == CLS_Enums_Info.InvoicesModule.Cat_Clientes ? factura.RFCReceptor : factura.RFCEmisor;
            var coincidencias = new DataTable("Coincidencias");
            foreach (string columna in new[] { "LISTA", "RFC", "RAZONSOCIAL" })
                coincidencias.Columns.Add(columna);
            var dal = new CLS_VerificacionLN_DAL();
            // Runs one query per list table, each given its list names and a one-element RFC
            // array. Matches from all four tables are appended in Listas order, and an RFC that is
            // on no list leaves the table empty.
            foreach (var lista in Listas)
                foreach (DataRow fila in dal.Coincidencias(lista.Tabla, lista.Listas, new[] { rfc }).Rows)
                    coincidencias.Rows.Add(fila["LISTA"], fila["RFC"], fila["RAZONSOCIAL"]);
            return new CLS_ResultInfo { Comprobante = factura, RFC = rfc, Coincidencias = coincidencias };
        }

        // One <name>.xml per invoice, named as AuditaNET names its output files.
        public void DownloadXMLSubSet(string ids, CLS_Enums_Info.InvoicesModule module, string directory)
        {
            // Whitespace between tags is removed, so a newline and spaces between > and < collapse
            // to ><. An invoice with null XML gives an empty file, and an existing file of the
            // same name is overwritten.
            foreach (CLS_gMaestraInfo factura in Facturas(ids))
                File.WriteAllText(Path.Combine(directory, Nombre(factura) + ".xml"), Regex.Replace(factura.XML ?? "", @">\s+<", "><"));
        }

        // One preview per invoice, as the events' invoices show it; the template follows the invoice's origin.
        public void VisualizarPDFSubSet(string ids, CLS_Enums_Info.InvoicesModule module, CLS_Enums_Info.eCFDDirection direction)
        {
            // The report is looked up by template name and run with the invoice id as its only
            // parameter, once per invoice.
            foreach (CLS_gMaestraInfo factura in Facturas(ids))
                new CLS_Report().PerformReport(new CLS_ReportBAL().GetReport(Reporte(factura)).Id, new ArrayList { factura.ID.ToString() }, 0);
        }

        // One <name>.PDF per invoice: its stored PDF when it has one, else the rendered template (with its QR code).
        public void DownloadPDFSubSet(string ids, CLS_Enums_Info.InvoicesModule module, string directory, CLS_Enums_Info.eCFDDirection direction)
        {
            var reportes = new CLS_ReportBAL();
            // The templates are looked for in an RPT folder under the current working directory,
            // so the result depends on where the process was started.
            string rpt = Path.Combine(Environment.CurrentDirectory, "RPT");
            foreach (CLS_gMaestraInfo factura in Facturas(ids))
            {
                string pdf = Path.Combine(directory, Nombre(factura) + ".PDF");
                // An invoice with a stored PDF (IdPDF above zero) has those bytes written and
                // skips both the QR code and the template.
                if (factura.IdPDF > 0)
                {
                    File.WriteAllBytes(pdf, new CLS_FileAttach().GetFileAttach(factura.IdPDF, true).FileData);
                    continue;
                }
                var qr = new CLS_QRCodeBAL();
                CLS_gComprobanteInfo comprobante = new CLS_gComproanteSAT_BAL().GetEntityObject(factura.ID);
                // The QR code is built only when the voucher record is found; the template is
                // exported either way.
                if (comprobante != null)
                    qr.BuildAndInsertQRCode(99, factura.ID, factura.Total, factura.TipoDeCambio, factura.VersionCFDI, comprobante.SelloCFD, factura.RFCEmisor, factura.RFCReceptor, factura.uuid, 2);
                using (var documento = CLS_Report.LoadRPT(reportes.GetRPTFilePath(rpt, reportes.GetReport(Reporte(factura)).Id)))
                {
                    // The template's @gMaestraIds parameter gets this single id.
                    documento.SetParameterValue("@gMaestraIds", factura.ID.ToString());
                    documento.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, pdf);
                }
                // The QR code inserted for this invoice is removed after the export, using the
                // same first argument and id.
                qr.DeleteQRCode(99, factura.ID);
            }
        }

        private CLS_gMaestraInfo Factura(int id)
        {
            return maestraBAL.GetEntityObjectById(id, CONFIG.SystemConnectionString) ?? throw new Exception(string.Format("No se encontró el comprobante {0}.", id));
        }

        private IEnumerable<CLS_gMaestraInfo> Facturas(string ids)
        {
            // Splits on commas only and trims each id, so "12, 15" gives 12 and 15. An empty or
            // non-numeric entry makes Convert.ToInt32 throw. ToList runs every lookup at once.
            return ids.Split(',').Select(id => Factura(Convert.ToInt32(id.Trim()))).ToList();
        }

        private string Nombre(CLS_gMaestraInfo factura)
        {
            // Slashes and backslashes are removed so a name cannot point into a subfolder; for
            // example, "A/B" becomes "AB". The general configuration is read on every call.
            return maestraBAL.GetMaestraOutputFileName(factura, new CLS_GeneralConfig_BAL().GetGeneralConfigInfo().FormatOutputName).Replace("/", "").Replace(@"\", "");
        }

        private static string Reporte(CLS_gMaestraInfo factura)
        {
            // Only an Origen equal to "Recibos de Nómina" after trimming picks the payroll
            // template; any other value picks the invoice template.
            return factura.Origen.Trim() == "Recibos de Nómina" ? "GetRecibosSAT" : "GetComprobantesSAT";
        }
    }
}
