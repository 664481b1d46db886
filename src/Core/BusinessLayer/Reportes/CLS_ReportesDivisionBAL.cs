using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.GeneralConfig;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;
using LORVAVEX.PROCNASA.GLOBAL;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Reportes
{
    // Reports over the divisions: the current project and the projects of Projects.sys, each with its own book database.
    public class CLS_ReportesDivisionBAL
    {
        // Division name and connection string; a project on the current database counts once.
        public List<KeyValuePair<string, string>> Divisiones()
        {
            var divisiones = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(CONFIG.ProjectName, CONFIG.CONN_STRING_BOOK) };
            foreach (var p in new CLS_Project().GetProjectsFromSys())
                if (!string.Equals(p.EbookDatabase, CONFIG.DbSystem, StringComparison.OrdinalIgnoreCase))
                    divisiones.Add(new KeyValuePair<string, string>(p.ConfigurationName,
                        string.Format("server={0};uid={1};pwd={2};database={3}", p.PasswordServer, p.PasswordUser, p.PasswordPassword, p.EbookDatabase)));
            return divisiones;
        }

        // Per division, the catalogue's RFCs (CxP: suppliers, else clients) that its last verification of the article
        // from that origin found: one row per RFC (Detallado) or their count (Simple).
        public DataTable Concentrado(CLS_Enums_Info.ArticleType articulo, CLS_Enums_Info.InvoicesModule modulo, CLS_Enums_Info.OriginType origen, CLS_Enums_Info.ConcentratedReport detalles)
        {
            string libro = modulo == CLS_Enums_Info.InvoicesModule.CxP ? "eIntegradorProveedores" : "eIntegradorClientes";
            var sistemas = new[] { CLS_Enums_Info.OriginType.Proveedor, CLS_Enums_Info.OriginType.Cliente, CLS_Enums_Info.OriginType.Ambos };
            var origenes = origen == CLS_Enums_Info.OriginType.Excel ? new[] { CLS_Enums_Info.OriginType.Excel }
                : origen == CLS_Enums_Info.OriginType.Systems ? sistemas : sistemas.Concat(new[] { CLS_Enums_Info.OriginType.Excel }).ToArray();
            var resultado = new DataTable("Concentrado");
            resultado.Columns.Add("DIVISION");
            if (detalles == CLS_Enums_Info.ConcentratedReport.Detallado)
                foreach (string c in new[] { "RFC", "RAZONSOCIAL", "TIPO" }) resultado.Columns.Add(c);
            else
                resultado.Columns.Add("RFCS", typeof(int));
            foreach (var division in Divisiones())
            {
                DataTable rfcs = new CLS_ReportesDivision_DAL(division.Value).Concentrado((int)articulo, libro, origenes.Select(o => (int)o).ToArray());
                if (detalles == CLS_Enums_Info.ConcentratedReport.Detallado)
                    foreach (DataRow r in rfcs.Rows) resultado.Rows.Add(division.Key, r["RFC"], r["RAZONSOCIAL"], r["TIPO"]);
                else
                    resultado.Rows.Add(division.Key, rfcs.Rows.Count);
            }
            return resultado;
        }

        // Per division, the number of verifications of the article between the dates.
        public DataTable CantidadVerificaciones(CLS_Enums_Info.ArticleType articulo, DateTime desde, DateTime hasta)
        {
            var resultado = new DataTable("Verificaciones");
            resultado.Columns.Add("DIVISION");
            resultado.Columns.Add("VERIFICACIONES", typeof(int));
            foreach (var division in Divisiones())
                resultado.Rows.Add(division.Key, new CLS_ReportesDivision_DAL(division.Value).CantidadVerificaciones((int)articulo, desde, hasta));
            return resultado;
        }

        // The names of the OriginType values stored in the history.
        private static readonly string[] Origenes = { "Ninguno", "Excel", "Sistemas", "Ambos", "Proveedores", "Clientes", "Manual", "Factura" };

        // The verification log of every division for the article.
        public DataTable Bitacora(CLS_Enums_Info.ArticleType articulo)
        {
            var resultado = new DataTable("Bitacora");
            foreach (string c in new[] { "DIVISION", "IDBITACORA", "FECHA", "TIPO", "ORIGEN", "USUARIO", "VERIFICADOS", "ENCONTRADOS" }) resultado.Columns.Add(c);
            foreach (var division in Divisiones())
                foreach (DataRow r in new CLS_ReportesDivision_DAL(division.Value).Bitacora((int)articulo).Rows)
                    resultado.Rows.Add(division.Key, r["IDBITACORA"], r["Fecha"], Convert.ToInt32(r["TipoVerificacion"]) == 0 ? "Servicio web" : "Local",
                        Origenes[Convert.ToInt32(r["Origen"])], r["Usuario"], r["Verificados"], r["Encontrados"]);
            return resultado;
        }

        // Writes the table to an Excel file in the temporary folder; mails it to the configured recipients and deletes it when asked.
        public string Exportar(DataTable dt, string titulo, CLS_Enums_Info.SendMail envia, CLS_Enums_Info.DeleteFile borra)
        {
            string archivo = Path.Combine(Path.GetTempPath(), "ConcentradoDivisiones_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx");
            using (var libro = new XLWorkbook())
            {
                libro.Worksheets.Add(dt, "Concentrado");
                libro.SaveAs(archivo);
            }
            if (envia == CLS_Enums_Info.SendMail.Si)
            {
                string para = new CLS_ConfiguracionLNBAL().GetGeneralConfigInfo()?.CorreoDestinatarios;
                if (string.IsNullOrWhiteSpace(para))
                    throw new Exception("No hay destinatarios de correo configurados.");
                new CLS_CorreoBAL().Enviar(para, null, titulo, "Se adjunta el " + titulo + ".", archivo);
            }
            if (borra == CLS_Enums_Info.DeleteFile.Si)
                File.Delete(archivo);
            return archivo;
        }
    }
}
