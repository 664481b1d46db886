/*
 * Holds the data access for the general settings. It checks whether a table exists in the
 * connection's current database, and it reads and upserts the BL_ConfiguracionGeneral row that
 * holds the CSV and XML download folders and the mail recipients. Each method opens and disposes
 * its own connection on CONFIG.CONN_STRING_BOOK.
 */
using System;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.GeneralConfig;
using LORVAVEX.PROCNASA.GLOBAL;
using MySqlConnector;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer
{
    public class CLS_ConfiguracionLN_DAL
    {
        public bool ExisteTabla(string tabla)
        {
            using (MySqlConnection cn = new MySqlConnection(CONFIG.CONN_STRING_BOOK))
            using (MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @tabla", cn))
            {
                cmd.Parameters.AddWithValue("@tabla", tabla);
                cn.Open();
                // DATABASE() limits the count to the connection's current schema, so a table of
                // the same name in another schema does not count. COUNT(*) never returns NULL, so
                // the conversion always gets a number.
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        public CLS_ConfiguracionLNInfo GetGeneralConfigInfo()
        {
            using (MySqlConnection cn = new MySqlConnection(CONFIG.CONN_STRING_BOOK))
            using (MySqlCommand cmd = new MySqlCommand("SELECT DirDescargaCSV, DirDescargaXML, CorreoDestinatarios FROM BL_ConfiguracionGeneral LIMIT 1", cn))
            {
                cn.Open();
                using (MySqlDataReader dr = cmd.ExecuteReader())
                {
                    // No row means the settings were never saved, and the caller then gets null. A
                    // row whose columns are NULL gives empty strings instead.
                    if (!dr.Read())
                        return null;
                    return new CLS_ConfiguracionLNInfo
                    {
                        DirDescargaCSV = dr.IsDBNull(0) ? "" : dr.GetString(0),
                        DirDescargaXML = dr.IsDBNull(1) ? "" : dr.GetString(1),
                        CorreoDestinatarios = dr.IsDBNull(2) ? "" : dr.GetString(2)
                    };
                }
            }
        }

        public void SaveGeneralConfigInfo(CLS_ConfiguracionLNInfo configInfo)
        {
            // The row is written with Id 1. When Id is the table's unique key, the first save
            // inserts that row and every later save hits the duplicate key and overwrites the
            // three columns in place. Get reads it back with LIMIT 1.
            using (MySqlConnection cn = new MySqlConnection(CONFIG.CONN_STRING_BOOK))
            using (MySqlCommand cmd = new MySqlCommand("INSERT INTO BL_ConfiguracionGeneral (Id, DirDescargaCSV, DirDescargaXML, CorreoDestinatarios) VALUES (1, @csv, @xml, @correo) " +
                "ON DUPLICATE KEY UPDATE DirDescargaCSV = @csv, DirDescargaXML = @xml, CorreoDestinatarios = @correo", cn))
            {
                cmd.Parameters.AddWithValue("@csv", configInfo.DirDescargaCSV);
                cmd.Parameters.AddWithValue("@xml", configInfo.DirDescargaXML);
                cmd.Parameters.AddWithValue("@correo", configInfo.CorreoDestinatarios);
                cn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
