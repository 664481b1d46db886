/*
 * Answers whether a stored procedure of the given name exists in the connection's current
 * database, using one COUNT over information_schema.ROUTINES.
 */
using System;
using MySqlConnector;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Funciones
{
    public class Funciones
    {
        // True when the database of connectionString has that stored procedure.
        public bool VerifyIfStoredExists(string storedProcedure, string connectionString)
        {
            // ROUTINE_TYPE = 'PROCEDURE' leaves out functions of the same name.
            using (MySqlConnection cn = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = DATABASE() AND ROUTINE_TYPE = 'PROCEDURE' AND ROUTINE_NAME = @nombre", cn))
            {
                cmd.Parameters.AddWithValue("@nombre", storedProcedure);
                cn.Open();
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }
    }
}
