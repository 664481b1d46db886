// Stand-in for the maker's (LORVAVEX) framework data access helper, written from its callers.
using System;
using MySqlConnector;

namespace LORVAVEX.PROCNASA.DataAccess
{
    public static class SqlHelper
    {
        public static bool VerifyDatabaseConnection(string connectionString)
        {
            try
            {
                using (MySqlConnection cn = new MySqlConnection(connectionString))
                {
                    cn.Open();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
