/*
 * Reads and writes the download log table BL_BitacoraDescarga. UltimaFechaDescarga first asks
 * CLS_ConfiguracionLN_DAL.ExisteTabla whether the table exists, then reads its newest Fecha, while
 * RegistrarDescarga adds one row. Each call opens and disposes its own connection on
 * CONFIG.CONN_STRING_BOOK, so calls share no state.
 */
using System;
using LORVAVEX.PROCNASA.GLOBAL;
using MySqlConnector;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer
{
    public class CLS_BitacoraControl_LN_DAL
    {
        public string UltimaFechaDescarga()
        {
            // The existence check comes first because the MAX query would throw on a database that
            // has no log table. It costs one extra connection per call.
            if (!new CLS_ConfiguracionLN_DAL().ExisteTabla("BL_BitacoraDescarga"))
                return "";
            using (MySqlConnection cn = new MySqlConnection(CONFIG.CONN_STRING_BOOK))
            using (MySqlCommand cmd = new MySqlCommand("SELECT MAX(Fecha) FROM BL_BitacoraDescarga", cn))
            {
                cn.Open();
                object fecha = cmd.ExecuteScalar();
                // MAX over an empty table yields NULL, which is read as DBNull, so a missing table
                // and an empty table both give "". A date is rendered in the current culture's
                // default format.
                return fecha == null || fecha == DBNull.Value ? "" : Convert.ToDateTime(fecha).ToString();
            }
        }

        // One log entry per list downloaded.
        public void RegistrarDescarga(string lista, string archivo, int registros, DateTime fecha)
        {
            using (MySqlConnection cn = new MySqlConnection(CONFIG.CONN_STRING_BOOK))
            using (MySqlCommand cmd = new MySqlCommand("INSERT INTO BL_BitacoraDescarga (Lista, Archivo, Registros, Fecha) VALUES (@lista, @archivo, @registros, @fecha)", cn))
            {
                cmd.Parameters.AddWithValue("@lista", lista);
                cmd.Parameters.AddWithValue("@archivo", archivo);
                cmd.Parameters.AddWithValue("@registros", registros);
                cmd.Parameters.AddWithValue("@fecha", fecha);
                cn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
