/*
 * Builds the history queries over the list tables and runs each through Consultar, which attaches
 * a new connection on CONFIG.CONN_STRING_BOOK and fills a DataTable. HistorialRFC merges the rows
 * of four tables into one shape with UNION ALL, and Oficios lists one table's oficios newest
 * first.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LORVAVEX.PROCNASA.GLOBAL;
using MySqlConnector;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer
{
    // History screens: the downloaded lists and publications (BLAJ, BLAS, BLAT).
    public class CLS_Historial_DAL
    {
        // Every entry of the list tables naming the RFCs: list, situation, oficio and dates.
        public DataTable HistorialRFC(IList<string> rfcs)
        {
            // Creates one placeholder per RFC, @rfc0 to @rfcN-1. The same clause is reused in all
            // four selects, so each name appears four times in the SQL but is bound only once
            // below.
            string enRfcs = "RFC IN (" + string.Join(", ", rfcs.Select((r, i) => "@rfc" + i)) + ")";
            // The first select's aliases name the columns of the whole union. For a 69-B row the
            // date is the first non-NULL of sentencia favorable, definitivo, desvirtuado and
            // presunto, in that order. Rows from all tables are then sorted together by RFC and
            // that date.
            string sql =
                "SELECT RFC, RAZONSOCIAL, LISTA, SUPUESTO AS SITUACION, NULL AS OFICIO, FECHAPUBLICACION, NULL AS FECHANOTIFICACION FROM BL_Articulo69 WHERE " + enRfcs +
                " UNION ALL SELECT RFC, RAZONSOCIAL, LISTA, TIPO, NULL, COALESCE(FECHASATSENTENCIAFAVORABLE, FECHASATDEFINITIVO, FECHASATDESVIRTUARON, FECHASATPRESUNTO), NULL FROM BL_Articulo69B WHERE " + enRfcs +
                " UNION ALL SELECT RFC, RAZONSOCIAL, LISTA, TIPO, OFICIO, FECHADEPUBLICACION, FECHANOTIFICACION FROM BL_PublicacionesDOF WHERE " + enRfcs +
                " UNION ALL SELECT RFC, RAZONSOCIAL, LISTA, TIPO, OFICIO, FECHADEPUBLICACION, FECHANOTIFICACION FROM BL_Notificaciones WHERE " + enRfcs +
                " ORDER BY RFC, FECHAPUBLICACION";
            using (MySqlCommand cmd = new MySqlCommand(sql))
            {
                for (int i = 0; i < rfcs.Count; i++)
                    cmd.Parameters.AddWithValue("@rfc" + i, rfcs[i]);
                return Consultar(cmd);
            }
        }

        // The oficios of BL_PublicacionesDOF or BL_Notificaciones, one row per taxpayer named.
        public DataTable Oficios(string tabla)
        {
            using (MySqlCommand cmd = new MySqlCommand("SELECT OFICIO, FECHADEPUBLICACION, TIPO, RFC, RAZONSOCIAL, FECHANOTIFICACION FROM " + tabla + " ORDER BY FECHADEPUBLICACION DESC, OFICIO, RFC"))
                return Consultar(cmd);
        }

        private static DataTable Consultar(MySqlCommand cmd)
        {
            using (MySqlConnection cn = new MySqlConnection(CONFIG.CONN_STRING_BOOK))
            {
                // The command arrives without a connection, so it is attached here. Fill opens and
                // closes the connection, and the using block disposes it.
                cmd.Connection = cn;
                DataTable tabla = new DataTable();
                new MySqlDataAdapter(cmd).Fill(tabla);
                return tabla;
            }
        }
    }
}
