/*
 * Checks RFCs against the SAT black lists. It gathers RFCs from typed text, an Excel sheet or the
 * supplier and client catalogues, and drops those not in RFC form. Matches come from the data
 * layer, or from a web service when VerifyType is WS, and become per-list result tables plus a
 * summary. The run is saved as a history entry and can be mailed. Every step reaches the form as
 * an OnCallback message keyed by StepCustom and relayed through CLS_BackgroundCallBack. Start must
 * run on the UI thread because it may show a dialog; the worker thread it starts reads the public
 * properties, so they should be set first.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ClosedXML.Excel;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.GeneralConfig;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.Process;
using LORVAVEX.MINETRA.WinForms.Common;
using LORVAVEX.PROCNASA.BackgroundTask;
using LORVAVEX.PROCNASA.GLOBAL;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process
{
    public class CLS_VerificationLNBL
    {
        /// <summary>
        /// The sender handed to subscribers is always this engine, because the relay in the
        /// constructor passes this rather than the framework's sender.
        /// </summary>
        public delegate void Callback(object sender, CLS_BackgroundResponseInfo e);

        /// <summary>
        /// Receives every step message: loading, grid loads, messages, errors, the history id and
        /// report requests.
        /// </summary>
        public event Callback OnCallback;

        private readonly CLS_LorvavexProcess_Info process;
        private bool isAuto;
        private bool withForm;
        private bool withServer0;

        /// <summary>
        /// These list names are passed to the data layer for download dates and matches. In
        /// Resultado they are also looked up as table names in the web service's DataSet.
        /// </summary>
        private const string ListaDOF = "DOF", ListaNOT = "Notificaciones";
        private readonly CLS_VerificacionLN_DAL dal = new CLS_VerificacionLN_DAL();
        /// <summary>
        /// Every Enviar goes through this object, and the constructor hooks its GralCallBack to
        /// raise OnCallback.
        /// </summary>
        private readonly CLS_BackgroundCallBack callBack = new CLS_BackgroundCallBack();

        public CLS_VerificationLNBL(string s) : this(null, s)
        {
        }

        public CLS_VerificationLNBL(CLS_LorvavexProcess_Info process, string s)
        {
            this.process = process;
            // The relay unwraps e.Response. When nobody subscribes to OnCallback, the ?. drops the
            // message without error.
            callBack.GralCallBack += (sender, e) => OnCallback?.Invoke(this, e.Response);
        }

        public CLS_Enums_Info.VerificationType VerifyType { get; set; }
        public CLS_Enums_Info.ArticleType ArtType { get; set; }
        public CLS_Enums_Info.OriginType OriginType { get; set; }
        public CLS_Enums_Info.GeneralOrIndividual StyleType { get; set; }
        /// <summary>
        /// Raw typed text, read only when StyleType is Individual; a null value counts as empty.
        /// </summary>
        public string RFCs { get; set; }
        /// <summary>
        /// When true, Verificar mails the results to the configured recipients right after saving
        /// the history entry.
        /// </summary>
        public bool AutoSend { get; set; }
        public CLS_Enums_Info.InvoicesModule InvoiceMod { get; set; }
        public CLS_Enums_Info.SaveInvoiceTotals SaveInvoice { get; set; }
        public CLS_Enums_Info.OriginVerification OriginVer { get; set; }
        /// <summary>
        /// When Si, the summary keeps only the rows found in some list.
        /// </summary>
        public CLS_Enums_Info.SeeRFCIncidents SeeRFCIndidents { get; set; }

        public void SetIsAuto(bool value) { isAuto = value; }

        public void SetWithForm(bool value) { withForm = value; }

        public void SetWithServer0(bool value) { withServer0 = value; }

        // Asks for the Excel file on the calling (UI) thread, then verifies in the background.
        public void Start()
        {
            // Stays null for every origin except Excel. ObtenerRfcs relies on that null to fall
            // through to the catalogues.
            string excel = null;
            if (OriginType == CLS_Enums_Info.OriginType.Excel)
                using (var dialogo = new OpenFileDialog { Title = "Archivo de Excel con los RFC a verificar", Filter = "Libro de Excel (*.xlsx)|*.xlsx" })
                {
                    // A cancelled dialog ends the run here with a message and no worker thread.
                    // HIDELOADING must be sent by hand because Verificar's finally never runs.
                    if (dialogo.ShowDialog() != DialogResult.OK)
                    {
                        Enviar(new CLS_BackgroundResponseInfo { StepCustom = "SHOWMSSG", MssgGral = "No se seleccionó el archivo de Excel con los RFC." });
                        Enviar(new CLS_BackgroundResponseInfo { StepCustom = "HIDELOADING" });
                        return;
                    }
                    excel = dialogo.FileName;
                }
            // The worker is a background thread, so it does not keep the application alive if the
            // form closes mid-run.
            new Thread(() => Verificar(excel)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Runs synchronously on the caller's thread. It sends the date of the last verification
        /// for the article and style, then the last download date of the article's SAT lists.
        /// </summary>
        public void LoadDefaultValues(CLS_Enums_Info.OriginType origin, int article, CLS_Enums_Info.VerificationType type)
        {
            var articulo = (CLS_Enums_Info.ArticleType)article;
            // When there is no earlier history entry, an empty string is sent instead of a date.
            CLS_HistorialVerificacionArticulo69Info ultimo = new CLS_HistorialVerificacionArticulo69BAL("").GetLastHistorial(articulo, StyleType);
            Enviar(new CLS_BackgroundResponseInfo { StepCustom = "CONTROLDATEVERIFICATION", StrValue = ultimo == null ? "" : ultimo.Fecha.ToString() });
            Enviar(new CLS_BackgroundResponseInfo { StepCustom = "LOADFECHADESCARGA", StrValue = dal.UltimaDescarga(ListasSAT(articulo)) });
            // Only 69-B also has DOF and notification lists, so only it gets their download dates.
            if (articulo != CLS_Enums_Info.ArticleType.Art69B)
                return;
            Enviar(new CLS_BackgroundResponseInfo { StepCustom = "LOADFECHADESCARGADOF", StrValue = dal.UltimaDescarga(new[] { ListaDOF }) });
            Enviar(new CLS_BackgroundResponseInfo { StepCustom = "LOADFECHADESCARGANOT", StrValue = dal.UltimaDescarga(new[] { ListaNOT }) });
        }

        // Article 69: its three lists; 69-B: the 69-B list (and DOF and notifications apart); 69-B Bis: its list.
        private static string[] ListasSAT(CLS_Enums_Info.ArticleType articulo)
        {
            // For example, Art69BBis yields {"69-B Bis"}, while Art69 and any other article fall
            // to the three Article 69 lists.
            if (articulo == CLS_Enums_Info.ArticleType.Art69B)
                return new[] { "69-B" };
            if (articulo == CLS_Enums_Info.ArticleType.Art69BBis)
                return new[] { "69-B Bis" };
            return new[] { "Cancelados", "Exigibles", "No localizados" };
        }

        /// <summary>
        /// Any exception becomes a single SHOWERROR carrying only its message. The finally sends
        /// HIDELOADING on every path, including the early return when no RFC is valid.
        /// </summary>
        private void Verificar(string excel)
        {
            try
            {
                Enviar(new CLS_BackgroundResponseInfo { StepCustom = "SHOWLOADING", MssgGral = "Verificando RFC", MssgDet = "Obteniendo los RFC a verificar..." });
                var noValidos = new List<string>();
                DataTable rfcs = ObtenerRfcs(excel, noValidos);
                // The trailing CRLF lets the notice prefix another message. At the end it is
                // trimmed when shown alone.
                string aviso = noValidos.Count == 0 ? "" : "No tienen la forma de un RFC y no se verifican: " + string.Join(", ", noValidos) + ".\r\n";
                // With no valid RFC nothing is queried and no history entry is saved.
                if (rfcs.Rows.Count == 0)
                {
                    Enviar(new CLS_BackgroundResponseInfo { StepCustom = "SHOWMSSG", MssgGral = aviso + "No hay RFC para verificar en el origen seleccionado." });
                    return;
                }
                // An RFC can appear in several origin rows (supplier and client), but lista holds
                // it once. For example, X in PROVEEDORES and CLIENTES gives lista one entry and
                // rfcs two rows, and each of X's matches appears once per origin in the results.
                List<string> lista = rfcs.Rows.Cast<DataRow>().Select(r => (string)r["RFC"]).Distinct().ToList();
                Enviar(new CLS_BackgroundResponseInfo { StepCustom = "SHOWLOADING", MssgGral = "Verificando RFC", MssgDet = string.Format("Buscando {0} RFC en las listas...", lista.Count) });
                bool art69B = ArtType == CLS_Enums_Info.ArticleType.Art69B;
                // The individual screen takes its grids under other step names.
                string grid = StyleType == CLS_Enums_Info.GeneralOrIndividual.Individual ? "LOADONGRIDINDIVIDUAL" : "LOADONGRID";
                // 69-B Bis shares the 69-B table and is told apart by the list names passed with
                // it.
                string tablaSAT = art69B || ArtType == CLS_Enums_Info.ArticleType.Art69BBis ? "BL_Articulo69B" : "BL_Articulo69";
                // A null servicio means the local data layer provides the matches. The service is
                // called once here, and its DataSet then serves SAT, DOF and notifications alike.
                DataSet servicio = VerifyType == CLS_Enums_Info.VerificationType.WS ? ConsultarServicio(lista) : null;

                DataTable sat = Resultado(rfcs, lista, tablaSAT, ListasSAT(ArtType), servicio, ArtType);
                // Step names come out as LOADONGRIDGENERALINICIO or LOADONGRIDINDIVIDUALINICIO for
                // the SAT grid, and as grid+"DOF"/"NOT" (e.g. LOADONGRIDDOF) for the others.
                Enviar(new CLS_BackgroundResponseInfo { StepCustom = grid == "LOADONGRID" ? "LOADONGRIDGENERALINICIO" : grid + "INICIO", TableValue = sat });
                Enviar(new CLS_BackgroundResponseInfo { StepCustom = "LOADFORMAT" });
                // Outside 69-B both stay null, which tells Resumen and Correo to leave out those
                // sections.
                DataTable dof = null, not = null;
                if (art69B)
                {
                    dof = Resultado(rfcs, lista, "BL_PublicacionesDOF", new[] { ListaDOF }, servicio, CLS_Enums_Info.ArticleType.DOF);
                    Enviar(new CLS_BackgroundResponseInfo { StepCustom = grid + "DOF", TableValue = dof });
                    Enviar(new CLS_BackgroundResponseInfo { StepCustom = "LOADFORMATDOF" });
                    not = Resultado(rfcs, lista, "BL_Notificaciones", new[] { ListaNOT }, servicio, CLS_Enums_Info.ArticleType.Notificaciones);
                    Enviar(new CLS_BackgroundResponseInfo { StepCustom = grid + "NOT", TableValue = not });
                    Enviar(new CLS_BackgroundResponseInfo { StepCustom = "LOADFORMATNOT" });
                }
                DataTable resumen = Resumen(rfcs, sat, dof, not);
                Enviar(new CLS_BackgroundResponseInfo { StepCustom = "LOADONGRIDRESUMEN", TableValue = resumen });
                Enviar(new CLS_BackgroundResponseInfo { StepCustom = "LOADFORMATRESUMEN" });

                // The same instant goes into the history entry and into CONTROLDATEVERIFICATION.
                DateTime fecha = DateTime.Now;
                // The count stored is the number of distinct RFCs, not origin rows.
                int id = dal.GuardarHistorial(fecha, (int)ArtType, (int)VerifyType, (int)OriginType, (int)StyleType, gUsuario.Login, lista.Count, resumen);
                Enviar(new CLS_BackgroundResponseInfo { StepCustom = "IDBITACORA", IntValue = id });
                if (AutoSend)
                    Correo(id, ArtType, new CLS_ConfiguracionLNBAL().GetGeneralConfigInfo()?.CorreoDestinatarios, "", sat, dof, not, resumen);
                Enviar(new CLS_BackgroundResponseInfo { StepCustom = "CONTROLDATEVERIFICATION", StrValue = fecha.ToString() });
                // Invalid RFCs are reported only here, after a completed run, or in the
                // empty-result message above.
                if (aviso.Length > 0)
                    Enviar(new CLS_BackgroundResponseInfo { StepCustom = "SHOWMSSG", MssgGral = aviso.TrimEnd() });
                Enviar(new CLS_BackgroundResponseInfo { StepCustom = "FINISHED" });
            }
            catch (Exception ex)
            {
                Enviar(new CLS_BackgroundResponseInfo { StepCustom = "SHOWERROR", MssgGral = ex.Message });
            }
            finally
            {
                Enviar(new CLS_BackgroundResponseInfo { StepCustom = "HIDELOADING" });
            }
        }

        // RFC, RAZONSOCIAL, ORIGEN of the chosen origin: the suppliers and/or clients catalogues, or the Excel file.
        // Those that are not of the RFC form go to noValidos instead.
        private DataTable ObtenerRfcs(string excel, List<string> noValidos)
        {
            var rfcs = new DataTable();
            rfcs.Columns.Add("RFC");
            rfcs.Columns.Add("RAZONSOCIAL");
            rfcs.Columns.Add("ORIGEN");
            // Individual: the typed RFCs, one per line or separated by blanks, commas or semicolons.
            if (StyleType == CLS_Enums_Info.GeneralOrIndividual.Individual)
            {
                // Upper-casing happens before splitting and Distinct, so "abc" and "ABC" count
                // once. Typed RFCs get an empty name and origin MANUAL.
                foreach (string rfc in (RFCs ?? "").ToUpper().Split(new[] { '\r', '\n', '\t', ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Distinct())
                    rfcs.Rows.Add(rfc, "", "MANUAL");
                return SoloRfcs(rfcs, noValidos);
            }
            // Reads the first worksheet: column A is the RFC and column B the name. Blank cells
            // and a header cell reading RFC are skipped. Repeated RFCs are kept as separate rows.
            if (excel != null)
            {
                using (var libro = new XLWorkbook(excel))
                    foreach (IXLRow fila in libro.Worksheet(1).RowsUsed())
                    {
                        string rfc = fila.Cell(1).GetString().Trim().ToUpper();
                        if (rfc.Length > 0 && rfc != "RFC")
                            rfcs.Rows.Add(rfc, fila.Cell(2).GetString().Trim(), "EXCEL");
                    }
                return SoloRfcs(rfcs, noValidos);
            }
            // Only Proveedor, Cliente and Ambos add catalogues. Any other origin without a file
            // gives an empty table, which Verificar reports as nothing to verify.
            var libros = new List<(string Libro, string Origen)>();
            if (OriginType == CLS_Enums_Info.OriginType.Proveedor || OriginType == CLS_Enums_Info.OriginType.Ambos)
                libros.Add(("eIntegradorProveedores", "PROVEEDORES"));
            if (OriginType == CLS_Enums_Info.OriginType.Cliente || OriginType == CLS_Enums_Info.OriginType.Ambos)
                libros.Add(("eIntegradorClientes", "CLIENTES"));
            var integrador = new CLS_IntegradorConfigBAL();
            foreach (var libro in libros)
            {
                // A catalogue whose id is not positive contributes no rows.
                int id = integrador.GetId(libro.Libro);
                if (id > 0)
                    foreach (DataRow empresa in integrador.GetEmpresas(id).Rows)
                        rfcs.Rows.Add(empresa["RFC"].ToString().Trim().ToUpper(), empresa["RazonSocial"], libro.Origen);
            }
            return SoloRfcs(rfcs, noValidos);
        }

        // 3 or 4 letters, 6 digits (the date) and 3 letters or digits (the homoclave).
        private static DataTable SoloRfcs(DataTable rfcs, List<string> noValidos)
        {
            // Select() returns an array, so removing rows inside the loop does not disturb the
            // enumeration. For example, "ABCD800101AB1" passes (4 letters, 6 digits, 3
            // alphanumerics) while "ABC12345" is removed. The contains check keeps each bad value
            // listed once.
            foreach (DataRow fila in rfcs.Select().Where(f => !Regex.IsMatch((string)f["RFC"], "^[A-ZÑ&]{3,4}[0-9]{6}[A-Z0-9]{3}$")))
            {
                if (!noValidos.Contains((string)fila["RFC"]))
                    noValidos.Add((string)fila["RFC"]);
                rfcs.Rows.Remove(fila);
            }
            return rfcs;
        }

        // The verification web service: the rows of the article's lists that name the RFCs, one table per list.
        private DataSet ConsultarServicio(List<string> rfcs)
        {
            // The address comes from the UrlVerificacion app setting.
            string url = ConfigurationManager.AppSettings["UrlVerificacion"];
            string articulo = ArtType == CLS_Enums_Info.ArticleType.Art69B ? "69B" : ArtType == CLS_Enums_Info.ArticleType.Art69BBis ? "69BBis" : "69";
            try
            {
                using (var web = new WebClient())
                {
                    // Sends a form POST with the article code and the RFCs comma-joined. The reply
                    // is read as XML with its own schema, one table per list name.
                    byte[] respuesta = web.UploadValues(url, "POST", new NameValueCollection { { "articulo", articulo }, { "rfcs", string.Join(",", rfcs) } });
                    var ds = new DataSet();
                    ds.ReadXml(new MemoryStream(respuesta), XmlReadMode.ReadSchema);
                    return ds;
                }
            }
            catch (WebException ex)
            {
                // Only network errors are wrapped with the URL. Other failures, such as unreadable
                // XML, propagate unchanged to Verificar's catch.
                throw new Exception(string.Format("No fue posible verificar con el servicio web {0}: {1}", url, ex.Message), ex);
            }
        }

        // One row per origin row and list row of its RFC: RFC, RAZONSOCIAL, ORIGEN, TIPO, the list's columns, ADJUNTOS.
        private DataTable Resultado(DataTable rfcs, List<string> lista, string tabla, string[] listas, DataSet servicio, CLS_Enums_Info.ArticleType articulo)
        {
            // With a service result the data layer gets an empty RFC list, and the service rows
            // are appended to the table it returns. Only service columns whose names already exist
            // there are copied, and LISTA is set to the list name.
            DataTable encontrados = dal.Coincidencias(tabla, listas, servicio == null ? lista : new List<string>());
            // Lists missing from the service reply are skipped, not treated as errors.
            if (servicio != null)
                foreach (string nombre in listas.Where(n => servicio.Tables.Contains(n)))
                    foreach (DataRow fila in servicio.Tables[nombre].Rows)
                    {
                        DataRow nueva = encontrados.NewRow();
                        nueva["LISTA"] = nombre;
                        foreach (DataColumn columna in servicio.Tables[nombre].Columns)
                            if (encontrados.Columns.Contains(columna.ColumnName))
                                nueva[columna.ColumnName] = fila[columna];
                        encontrados.Rows.Add(nueva);
                    }

            var resultado = new DataTable(tabla);
            foreach (string columna in new[] { "RFC", "RAZONSOCIAL", "ORIGEN", "TIPO" })
                resultado.Columns.Add(columna);
            // These list-specific columns are carried over with their types. The excluded ones are
            // either rebuilt from the origin row or dropped.
            var propias = encontrados.Columns.Cast<DataColumn>().Where(c => !new[] { "Id", "LISTA", "RFC", "RAZONSOCIAL", "TIPO" }.Contains(c.ColumnName)).ToList();
            foreach (DataColumn columna in propias)
                resultado.Columns.Add(columna.ColumnName, columna.DataType);
            resultado.Columns.Add("ADJUNTOS", typeof(bool));
            HashSet<string> adjuntos = dal.RfcsConAdjuntos((int)articulo, lista);
            foreach (DataRow origen in rfcs.Rows)
                foreach (DataRow fila in encontrados.Rows.Cast<DataRow>().Where(f => string.Equals(f["RFC"].ToString(), (string)origen["RFC"], StringComparison.OrdinalIgnoreCase)))
                {
                    DataRow nueva = resultado.NewRow();
                    nueva["RFC"] = origen["RFC"];
                    nueva["RAZONSOCIAL"] = fila["RAZONSOCIAL"];
                    nueva["ORIGEN"] = origen["ORIGEN"];
                    // Lists with their own TIPO column keep it; the others show the list name as
                    // the type.
                    nueva["TIPO"] = encontrados.Columns.Contains("TIPO") ? fila["TIPO"] : fila["LISTA"];
                    foreach (DataColumn columna in propias)
                        nueva[columna.ColumnName] = fila[columna];
                    // The attachment flag is looked up per article, so DOF and notifications use
                    // their own article numbers.
                    nueva["ADJUNTOS"] = adjuntos.Contains((string)origen["RFC"]);
                    resultado.Rows.Add(nueva);
                }
            AgregarEstatus(resultado, (int)articulo, true);
            return resultado;
        }

        // One row per verified RFC and origin: where it was found; WARNING_RES when anywhere. SeeRFCIndidents = Si keeps only those.
        private DataTable Resumen(DataTable rfcs, DataTable sat, DataTable dof, DataTable not)
        {
            var resumen = new DataTable("Resumen");
            resumen.Columns.Add("RFC");
            resumen.Columns.Add("RAZON_SOCIAL");
            resumen.Columns.Add("ORIGEN");
            var secciones = new List<(DataTable Tabla, string Marca, string Tipo)> { (sat, "SAT", "TIPO SAT") };
            // Verificar builds dof and not together, so not is assumed non-null whenever dof is.
            if (dof != null)
                secciones.AddRange(new[] { (dof, "DOF", "TIPO DOF"), (not, "NOTIFICACIONES", "TIPO NOTIFICACION") });
            foreach (var seccion in secciones)
            {
                resumen.Columns.Add(seccion.Marca, typeof(bool));
                resumen.Columns.Add(seccion.Tipo);
            }
            resumen.Columns.Add("WARNING_RES", typeof(bool));
            foreach (DataRow origen in rfcs.Rows)
            {
                DataRow fila = resumen.NewRow();
                fila["RFC"] = origen["RFC"];
                fila["RAZON_SOCIAL"] = origen["RAZONSOCIAL"];
                fila["ORIGEN"] = origen["ORIGEN"];
                bool alerta = false;
                foreach (var seccion in secciones)
                {
                    var propias = seccion.Tabla.Rows.Cast<DataRow>().Where(r => Equals(r["RFC"], origen["RFC"]) && Equals(r["ORIGEN"], origen["ORIGEN"])).ToList();
                    fila[seccion.Marca] = propias.Count > 0;
                    fila[seccion.Tipo] = string.Join(", ", propias.Select(r => r["TIPO"].ToString()).Distinct());
                    alerta |= propias.Count > 0;
                }
                fila["WARNING_RES"] = alerta;
                if (alerta || SeeRFCIndidents != CLS_Enums_Info.SeeRFCIncidents.Si)
                    resumen.Rows.Add(fila);
            }
            // Without per-list statuses, the article number is unused and only the general status
            // columns are added.
            AgregarEstatus(resumen, 0, false);
            return resumen;
        }

        // Delivered on the thread that built the engine (the form's), through the framework's callback.
        private void Enviar(CLS_BackgroundResponseInfo info)
        {
            callBack.FireEvent(info);
        }

        // Mails the shown results of a history entry (an .xlsx with a sheet per table) from a background thread.
        public void SendResult(int idBitacora, CLS_Enums_Info.ArticleType article, DataTable sat, string para, string cc, DataTable dof, DataTable not, DataTable resumen)
        {
            new Thread(() =>
            {
                try
                {
                    Enviar(new CLS_BackgroundResponseInfo { StepCustom = "SHOWLOADING", MssgGral = "Enviando correo", MssgDet = "Enviando el resultado de la verificación..." });
                    Correo(idBitacora, article, para, cc, sat, dof, not, resumen);
                    Enviar(new CLS_BackgroundResponseInfo { StepCustom = "SHOWMSSG", MssgGral = "Correo enviado a " + para + "." });
                }
                catch (Exception ex)
                {
                    Enviar(new CLS_BackgroundResponseInfo { StepCustom = "SHOWERROR", MssgGral = "No fue posible enviar el correo: " + ex.Message });
                }
                finally
                {
                    Enviar(new CLS_BackgroundResponseInfo { StepCustom = "HIDELOADING" });
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Writes a temporary workbook with one sheet per non-null table, and the body lists each
        /// table's row count (0 when null). The file is deleted after sending even if sending
        /// throws.
        /// </summary>
        private static void Correo(int idBitacora, CLS_Enums_Info.ArticleType article, string para, string cc, DataTable sat, DataTable dof, DataTable not, DataTable resumen)
        {
            var tablas = new[] { ("SAT", sat), ("DOF", dof), ("Notificaciones", not), ("Resumen", resumen) };
            // The history id plus a timestamp to the second names the file in the temporary
            // folder.
            string archivo = Path.Combine(Path.GetTempPath(), string.Format("ResultadoVerificacion_{0}_{1:yyyyMMddHHmmss}.xlsx", idBitacora, DateTime.Now));
            var cuerpo = new System.Text.StringBuilder();
            cuerpo.AppendFormat("Resultado de la verificación No. {0} ({1}) en las listas negras del SAT.\r\n\r\n", idBitacora, Nombre(article));
            using (var libro = new XLWorkbook())
            {
                foreach (var (nombre, tabla) in tablas)
                {
                    cuerpo.AppendFormat("{0}: {1} registro(s)\r\n", nombre, tabla == null ? 0 : tabla.Rows.Count);
                    if (tabla != null)
                        libro.Worksheets.Add(tabla.Copy(), nombre);
                }
                // A workbook needs at least one worksheet before it can be saved, hence the empty
                // Resumen sheet.
                if (libro.Worksheets.Count == 0)
                    libro.Worksheets.Add("Resumen");
                libro.SaveAs(archivo);
            }
            cuerpo.Append("\r\nEl detalle va en el archivo adjunto.");
            try
            {
                new CLS_CorreoBAL().Enviar(para, cc, "Resultado de verificación de listas negras No. " + idBitacora, cuerpo.ToString(), archivo);
            }
            finally
            {
                File.Delete(archivo);
            }
        }

        // The receipt of the checked rows: table Acuse (article, download date, user, date) and table RFC (their list data).
        public void AcuseVerificacion(DataTable table, CLS_Enums_Info.ArticleType article, GridCheckBoxRowSelector selected, string fechaDescarga)
        {
            var acuse = new DataTable("Acuse");
            foreach (string columna in new[] { "Articulo", "FechaDescarga", "Usuario", "Fecha" })
                acuse.Columns.Add(columna);
            acuse.Rows.Add(Nombre(article), fechaDescarga, gUsuario.Login, DateTime.Now.ToString());
            DataTable rfcs = table.Clone();
            rfcs.TableName = "RFC";
            if (rfcs.Columns.Contains("ADJUNTOS"))
                rfcs.Columns.Remove("ADJUNTOS");
            foreach (DataRow fila in Seleccionados(selected))
                rfcs.Rows.Add(rfcs.Columns.Cast<DataColumn>().Select(c => fila[c.ColumnName]).ToArray());
            var ds = new DataSet("AcuseVerificacion");
            ds.Tables.Add(acuse);
            ds.Tables.Add(rfcs);
            Enviar(new CLS_BackgroundResponseInfo { StepCustom = "LOADREPORTRPT", Obj = ds, StrValue = "AcuseVerificacion.rpt" });
        }

        // Stores (empty: removes) the status of the checked RFCs for that list and shows it in the rows of table.
        public void CambiarEstatusInvestigacion(GridCheckBoxRowSelector selected, string estatus, CLS_Enums_Info.ArticleType article, CLS_Enums_Info.GeneralOrIndividual style, DataTable table)
        {
            // Each RFC is stored once even when several of its rows are checked. Every row of that
            // RFC in table is updated, compared with exact case.
            foreach (string rfc in Seleccionados(selected).Select(r => r["RFC"].ToString()).Distinct())
            {
                dal.GuardarEstatus(rfc, (int)article, estatus, gUsuario.Login);
                if (table.Columns.Contains("ESTATUSINVESTIGACION"))
                    foreach (DataRow fila in table.Rows.Cast<DataRow>().Where(r => r["RFC"].ToString() == rfc))
                    {
                        fila["ESTATUSINVESTIGACION"] = estatus;
                        // Removing a status also clears the user who set it.
                        fila["USUARIOCAMBIODEESTATUS"] = estatus.Length == 0 ? "" : gUsuario.Login;
                    }
            }
        }

        // Stores (empty: removes) the general status of the checked RFCs; the form writes it into its tables on UPDATEESTATUS.
        public void CambiarEstatusInvestigacionGeneral(GridCheckBoxRowSelector selected, string estatus)
        {
            // The general status goes under list number -1, one call per distinct checked RFC.
            foreach (string rfc in Seleccionados(selected).Select(r => r["RFC"].ToString()).Distinct())
                dal.GuardarEstatus(rfc, EstatusGeneral, estatus, gUsuario.Login);
            Enviar(new CLS_BackgroundResponseInfo { StepCustom = "UPDATEESTATUS", StrValue = estatus });
        }

        /// <summary>
        /// Indexed by the enum's numeric value, so the array's order must follow the enum
        /// numbering.
        /// </summary>
        internal static string Nombre(CLS_Enums_Info.ArticleType article)
        {
            return new[] { "Artículo 69", "Artículo 69-B", "Artículo 69-B Bis", "Artículo 69 Extraordinario", "DOF", "Notificaciones", "REPSE" }[(int)article];
        }

        // The general status is kept with this list number.
        private const int EstatusGeneral = -1;

        /// <summary>
        /// Lazy: rows are read from the selector only as the caller enumerates. Each one is the
        /// DataRow behind the selected DataRowView.
        /// </summary>
        private static IEnumerable<DataRow> Seleccionados(GridCheckBoxRowSelector selected)
        {
            for (int i = 0; i < selected.SelectedCount; i++)
                yield return ((DataRowView)selected.GetSelectedRow(i)).Row;
        }

        // Adds the stored statuses of the RFCs (of that list and the general one) to a result table, before ADJUNTOS.
        private void AgregarEstatus(DataTable tabla, int articulo, bool porLista)
        {
            // New columns are inserted just before ADJUNTOS, which shifts right. For example, with
            // ADJUNTOS at 7, four status columns take 7 to 10 and ADJUNTOS moves to 11. Without
            // ADJUNTOS they go at the end.
            int posicion = tabla.Columns.Contains("ADJUNTOS") ? tabla.Columns["ADJUNTOS"].Ordinal : tabla.Columns.Count;
            var columnas = new List<string> { "ESTATUSINVESTIGACIONGENERAL", "USUARIOCAMBIOESTATUSGENERAL" };
            if (porLista)
                columnas.InsertRange(0, new[] { "ESTATUSINVESTIGACION", "USUARIOCAMBIODEESTATUS" });
            foreach (string columna in columnas)
                tabla.Columns.Add(columna).SetOrdinal(posicion++);
            List<string> rfcs = tabla.Rows.Cast<DataRow>().Select(r => r["RFC"].ToString()).Distinct().ToList();
            // Per-list and general statuses come in one query. The Articulo column then decides
            // which pair of columns each status row fills.
            foreach (DataRow estatus in dal.Estatus(rfcs, porLista ? new[] { articulo, EstatusGeneral } : new[] { EstatusGeneral }).Rows)
                foreach (DataRow fila in tabla.Rows.Cast<DataRow>().Where(r => string.Equals(r["RFC"].ToString(), estatus["RFC"].ToString(), StringComparison.OrdinalIgnoreCase)))
                {
                    bool general = Convert.ToInt32(estatus["Articulo"]) == EstatusGeneral;
                    fila[general ? "ESTATUSINVESTIGACIONGENERAL" : "ESTATUSINVESTIGACION"] = estatus["Estatus"];
                    fila[general ? "USUARIOCAMBIOESTATUSGENERAL" : "USUARIOCAMBIODEESTATUS"] = estatus["Usuario"];
                }
        }
    }
}
