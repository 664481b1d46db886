/*
 * Replaces one list inside one list table in a single transaction: it deletes that list's rows,
 * then inserts every DataRow of the given table, each stamped with the list name. The insert's
 * columns and parameters come from the DataTable's column names, so those names must be columns of
 * the target table and usable as parameter names.
 */
using System.Data;
using System.Linq;
using LORVAVEX.PROCNASA.GLOBAL;
using MySqlConnector;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer
{
    // The downloaded list tables (BL_Articulo69, BL_Articulo69B, BL_PublicacionesDOF, BL_Notificaciones).
    public class CLS_ListasNegras_DAL
    {
        // Replaces the rows of one list (column LISTA) with the given rows, whose columns are the table's.
        public void ReemplazarLista(string tabla, string lista, DataTable filas)
        {
            string[] columnas = filas.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
            // Example: columns RFC and RAZONSOCIAL into BL_Articulo69 give "INSERT INTO
            // BL_Articulo69 (LISTA, RFC, RAZONSOCIAL) VALUES (@LISTA, @RFC, @RAZONSOCIAL)". A
            // DataTable column named LISTA would repeat that column.
            string insert = string.Format("INSERT INTO {0} (LISTA, {1}) VALUES (@LISTA, {2})", tabla,
                string.Join(", ", columnas), string.Join(", ", columnas.Select(c => "@" + c)));
            using (MySqlConnection cn = new MySqlConnection(CONFIG.CONN_STRING_BOOK))
            {
                cn.Open();
                using (MySqlTransaction tr = cn.BeginTransaction())
                {
                    using (MySqlCommand cmd = new MySqlCommand("DELETE FROM " + tabla + " WHERE LISTA = @LISTA", cn, tr))
                    {
                        cmd.Parameters.AddWithValue("@LISTA", lista);
                        cmd.ExecuteNonQuery();
                    }
                    // A new command is built per row, so each row binds its own parameter set. An
                    // empty DataTable leaves the list empty after the delete.
                    foreach (DataRow row in filas.Rows)
                        using (MySqlCommand cmd = new MySqlCommand(insert, cn, tr))
                        {
                            cmd.Parameters.AddWithValue("@LISTA", lista);
                            foreach (string columna in columnas)
                                cmd.Parameters.AddWithValue("@" + columna, row[columna]);
                            cmd.ExecuteNonQuery();
                        }
                    // Nothing is visible until every insert has run. If any statement throws, the
                    // transaction is disposed uncommitted and rolled back, and the old rows of the
                    // list remain.
                    tr.Commit();
                }
            }
        }
    }
}
