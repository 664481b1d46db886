/*
 * Loads every row of BL_EstatusInvestigacion (NUM_DOC and Estatus, ordered by NUM_DOC) into a
 * DataTable named EstatusInvestigacion. The adapter opens and closes its own connection from the
 * connection string.
 */
using System.Data;
using LORVAVEX.PROCNASA.GLOBAL;
using MySqlConnector;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer
{
    public class CLS_EstatusInvestigacion_DAL
    {
        public DataTable ListaEstatusInvestigacion()
        {
            DataTable table = new DataTable("EstatusInvestigacion");
            using (MySqlDataAdapter adapter = new MySqlDataAdapter("SELECT NUM_DOC, Estatus FROM BL_EstatusInvestigacion ORDER BY NUM_DOC", CONFIG.CONN_STRING_BOOK))
                adapter.Fill(table);
            return table;
        }
    }
}
