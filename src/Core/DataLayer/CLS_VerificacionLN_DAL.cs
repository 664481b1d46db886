/*
 * Builds IN lists through Parametros, which numbers each placeholder from the shared parameter
 * list's count, so two lists in one statement never share a name. Each statement runs through
 * Tabla or Ejecutar on a fresh connection to CONFIG.CONN_STRING_BOOK. Only GuardarHistorial keeps
 * one connection across several statements, writing a run and its detail rows in a single
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LORVAVEX.PROCNASA.GLOBAL;
using MySqlConnector;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer
{
    // Verification: RFC look-ups in the list tables, attachments, investigation statuses, download dates and the verification history.
    public class CLS_VerificacionLN_DAL
    {
        // Rows of the given lists of a list table whose RFC is one of rfcs (none: only the table's columns).
        public DataTable Coincidencias(string tabla, string[] listas, IList<string> rfcs)
        {
            var parametros = new List<MySqlParameter>();
            string sql = string.Format("SELECT * FROM {0} WHERE LISTA IN ({1}) AND RFC IN ({2})", tabla,
                Parametros("@l", listas, parametros), rfcs.Count == 0 ? "NULL" : Parametros("@r", rfcs, parametros));
            return Tabla(sql, parametros.ToArray());
        }

        // The RFCs among rfcs that have attachments for that article.
        public HashSet<string> RfcsConAdjuntos(int articulo, IList<string> rfcs)
        {
            var parametros = new List<MySqlParameter> { new MySqlParameter("@articulo", articulo) };
            // With no RFCs there is no query at all, and the empty set is returned directly.
            if (rfcs.Count == 0)
                return new HashSet<string>();
            string sql = "SELECT DISTINCT RFC FROM BL_Adjuntos WHERE Articulo = @articulo AND RFC IN (" + Parametros("@r", rfcs, parametros) + ")";
            // The set compares ignoring case, so Contains matches an RFC written in either case.
            return new HashSet<string>(Tabla(sql, parametros.ToArray()).Rows.Cast<DataRow>().Select(r => r[0].ToString()), StringComparer.OrdinalIgnoreCase);
        }

        // The last download of any of the lists, as text ("" when never downloaded).
        public string UltimaDescarga(string[] listas)
        {
            var parametros = new List<MySqlParameter>();
            // MAX over no matching rows still returns one row holding DBNull, so Rows[0] always
            // exists and a list never downloaded gives "".
            object fecha = Tabla("SELECT MAX(Fecha) FROM BL_BitacoraDescarga WHERE Lista IN (" + Parametros("@l", listas, parametros) + ")", parametros.ToArray()).Rows[0][0];
            return fecha == DBNull.Value ? "" : Convert.ToDateTime(fecha).ToString();
        }

        // The last run of an article and style: IDBITACORA, Fecha (null when none).
        public DataRow UltimoHistorial(int articulo, int estilo)
        {
            // The newest run is chosen by IDBITACORA, not by Fecha, so a run stored later with an
            // earlier date still counts as the last.
            DataTable dt = Tabla("SELECT IDBITACORA, Fecha FROM BL_HistorialVerificacion WHERE Articulo = @articulo AND Estilo = @estilo ORDER BY IDBITACORA DESC LIMIT 1",
                new MySqlParameter("@articulo", articulo), new MySqlParameter("@estilo", estilo));
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        // Stores a run and its summary rows (RFC, RAZON_SOCIAL, ORIGEN, SAT, TIPO SAT[, DOF, TIPO DOF, NOTIFICACIONES, TIPO NOTIFICACION]); returns its IDBITACORA.
        public int GuardarHistorial(DateTime fecha, int articulo, int tipo, int origen, int estilo, string usuario, int verificados, DataTable resumen)
        {
            using (MySqlConnection cn = new MySqlConnection(CONFIG.CONN_STRING_BOOK))
            {
                cn.Open();
                using (MySqlTransaction tr = cn.BeginTransaction())
                {
                    var cmd = new MySqlCommand("INSERT INTO BL_HistorialVerificacion (Fecha, Articulo, TipoVerificacion, Origen, Usuario, Estilo, Verificados, Encontrados) " +
                        "VALUES (@fecha, @articulo, @tipo, @origen, @usuario, @estilo, @verificados, @encontrados)", cn, tr);
                    cmd.Parameters.AddWithValue("@fecha", fecha);
                    cmd.Parameters.AddWithValue("@articulo", articulo);
                    cmd.Parameters.AddWithValue("@tipo", tipo);
                    cmd.Parameters.AddWithValue("@origen", origen);
                    cmd.Parameters.AddWithValue("@usuario", usuario);
                    cmd.Parameters.AddWithValue("@estilo", estilo);
                    cmd.Parameters.AddWithValue("@verificados", verificados);
                    // Encontrados counts the summary rows whose WARNING_RES is true; e.g. rows
                    // true, false, true give 2. That column must exist and hold bool, or the cast
                    // throws before anything is written.
                    cmd.Parameters.AddWithValue("@encontrados", resumen.Rows.Cast<DataRow>().Count(r => (bool)r["WARNING_RES"]));
                    cmd.ExecuteNonQuery();
                    // LastInsertedId is the auto-increment key this command just created. It is
                    // narrowed from long to int, and every detail row uses it as its IDBITACORA.
                    int id = (int)cmd.LastInsertedId;
                    foreach (DataRow row in resumen.Rows)
                    {
                        var det = new MySqlCommand("INSERT INTO BL_HistorialVerificacionDetalle (IDBITACORA, RFC, RAZONSOCIAL, ORIGEN, SAT, TIPOSAT, DOF, TIPODOF, NOTIFICACIONES, TIPONOTIFICACION) " +
                            "VALUES (@id, @rfc, @rs, @origen, @sat, @tiposat, @dof, @tipodof, @not, @tiponot)", cn, tr);
                        det.Parameters.AddWithValue("@id", id);
                        det.Parameters.AddWithValue("@rfc", row["RFC"]);
                        det.Parameters.AddWithValue("@rs", row["RAZON_SOCIAL"]);
                        det.Parameters.AddWithValue("@origen", row["ORIGEN"]);
                        det.Parameters.AddWithValue("@sat", row["SAT"]);
                        det.Parameters.AddWithValue("@tiposat", row["TIPO SAT"]);
                        // The DOF column alone decides whether DOF, TIPO DOF, NOTIFICACIONES and
                        // TIPO NOTIFICACION are read. Without it, both flags are stored as false
                        // and both types as NULL.
                        det.Parameters.AddWithValue("@dof", resumen.Columns.Contains("DOF") && (bool)row["DOF"]);
                        det.Parameters.AddWithValue("@tipodof", resumen.Columns.Contains("DOF") ? row["TIPO DOF"] : DBNull.Value);
                        det.Parameters.AddWithValue("@not", resumen.Columns.Contains("DOF") && (bool)row["NOTIFICACIONES"]);
                        det.Parameters.AddWithValue("@tiponot", resumen.Columns.Contains("DOF") ? row["TIPO NOTIFICACION"] : DBNull.Value);
                        det.ExecuteNonQuery();
                    }
                    // Header and details commit together. If any insert throws, disposing the
                    // uncommitted transaction rolls all of them back.
                    tr.Commit();
                    return id;
                }
            }
        }

        // Stores the investigation status of an RFC for a list (Articulo; -1 the general one); an empty status removes it.
        public void GuardarEstatus(string rfc, int articulo, string estatus, string usuario)
        {
            // An empty status deletes the row. Otherwise ON DUPLICATE KEY turns a repeated save of
            // the same RFC and article into an update of status, user and time. A null status
            // throws on Length.
            string sql = estatus.Length == 0 ? "DELETE FROM BL_EstatusRFC WHERE RFC = @rfc AND Articulo = @articulo"
                : "INSERT INTO BL_EstatusRFC (RFC, Articulo, Estatus, Usuario, Fecha) VALUES (@rfc, @articulo, @estatus, @usuario, NOW()) " +
                  "ON DUPLICATE KEY UPDATE Estatus = @estatus, Usuario = @usuario, Fecha = NOW()";
            // @estatus and @usuario are bound for the DELETE too, where the SQL does not reference
            // them.
            Ejecutar(sql, new MySqlParameter("@rfc", rfc), new MySqlParameter("@articulo", articulo), new MySqlParameter("@estatus", estatus), new MySqlParameter("@usuario", usuario));
        }

        // The stored statuses (RFC, Articulo, Estatus, Usuario) of the RFCs for those lists.
        public DataTable Estatus(IList<string> rfcs, int[] articulos)
        {
            // No RFCs returns a table with no columns at all, unlike a query result, so code that
            // reads columns by name must allow for it.
            if (rfcs.Count == 0)
                return new DataTable();
            var parametros = new List<MySqlParameter>();
            string sql = "SELECT RFC, Articulo, Estatus, Usuario FROM BL_EstatusRFC WHERE RFC IN (" + Parametros("@r", rfcs, parametros) + ") AND Articulo IN (" +
                Parametros("@a", articulos.Select(a => a.ToString()), parametros) + ")";
            return Tabla(sql, parametros.ToArray());
        }

        // The files attached to an RFC for a list: Id, Archivo, Fecha.
        public DataTable Adjuntos(string rfc, int articulo)
        {
            return Tabla("SELECT Id, Archivo, Fecha FROM BL_Adjuntos WHERE RFC = @rfc AND Articulo = @articulo ORDER BY Id",
                new MySqlParameter("@rfc", rfc), new MySqlParameter("@articulo", articulo));
        }

        /// <summary>
        /// Stores the file bytes in the row itself (Contenido), dated by the server's NOW(). Each
        /// call adds a new row, even when the same file name is already attached.
        /// </summary>
        public void GuardarAdjunto(string rfc, string origen, int articulo, string archivo, byte[] contenido)
        {
            Ejecutar("INSERT INTO BL_Adjuntos (RFC, Origen, Articulo, Archivo, Contenido, Fecha) VALUES (@rfc, @origen, @articulo, @archivo, @contenido, NOW())",
                new MySqlParameter("@rfc", rfc), new MySqlParameter("@origen", origen), new MySqlParameter("@articulo", articulo),
                new MySqlParameter("@archivo", archivo), new MySqlParameter("@contenido", contenido));
        }

        private static void Ejecutar(string sql, params MySqlParameter[] parametros)
        {
            using (MySqlConnection cn = new MySqlConnection(CONFIG.CONN_STRING_BOOK))
            using (MySqlCommand cmd = new MySqlCommand(sql, cn))
            {
                cmd.Parameters.AddRange(parametros);
                cn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        private static string Parametros(string prefijo, IEnumerable<string> valores, List<MySqlParameter> parametros)
        {
            var nombres = new List<string>();
            foreach (string valor in valores)
            {
                string nombre = prefijo + parametros.Count;
                parametros.Add(new MySqlParameter(nombre, valor));
                nombres.Add(nombre);
            }
            return string.Join(", ", nombres);
        }

        /// <summary>
        /// Fill opens the connection for the read and closes it again, and the using blocks dispose
        /// both objects.
        /// </summary>
        private static DataTable Tabla(string sql, params MySqlParameter[] parametros)
        {
            using (MySqlConnection cn = new MySqlConnection(CONFIG.CONN_STRING_BOOK))
            using (MySqlCommand cmd = new MySqlCommand(sql, cn))
            {
                cmd.Parameters.AddRange(parametros);
                DataTable dt = new DataTable();
                new MySqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }
    }
}
