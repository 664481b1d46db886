// Stand-in for the maker's (LORVAVEX) AuditaNET satellite invoice types, written from their callers: the SAT invoices in
// its tables gMaestraSAT / gComprobanteSAT (created by stubs/Lorvavex/AuditaNET.sql).
using System;
using System.Data;
using LORVAVEX.MINETRA.CoreFoundation.eBook;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.DataLayer;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects;
using LORVAVEX.MINETRA.Satelites.Guardata.Core.BusinessLayer.Guardata;
using LORVAVEX.MINETRA.Satelites.Guardata.Core.EntityObjects;
using LORVAVEX.PROCNASA.GLOBAL;
using MySqlConnector;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects
{
    public class CLS_GeneralConfig_Info
    {
        public string IDProyEspirit { get; set; }
        public string FormatOutputName { get; set; }
        public bool ImportarEspirit { get; set; }
        public bool MostrarImpuestos { get; set; }
        public bool MostrarImpuestosDet { get; set; }
        public bool MostrarImpuestosSum { get; set; }
    }

    public class CLS_gMaestraSATFieldNames : CLS_gMaestraInfo.FieldNames
    {
    }
}

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.DataLayer
{
    public class CLS_gMaestraSAT_DAL
    {
        public DataRow GetByUUID(string uuid, string connectionString)
        {
            return Get("UUID", uuid, connectionString);
        }

        public DataRow GetById(int id, string connectionString)
        {
            return Get("ID", id, connectionString);
        }

        private static DataRow Get(string field, object value, string connectionString)
        {
            using (MySqlConnection cn = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand("SELECT * FROM gMaestraSAT WHERE " + field + " = @value", cn))
            {
                cmd.Parameters.AddWithValue("@value", value);
                DataTable dt = new DataTable();
                new MySqlDataAdapter(cmd).Fill(dt);
                return dt.Rows.Count == 0 ? null : dt.Rows[0];
            }
        }
    }
}

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer
{
    public class CLS_GeneralConfig_BAL
    {
        public string ConnectionString { get; set; }

        // AuditaNET's defaults: output files are named by the invoice's UUID.
        public CLS_GeneralConfig_Info GetGeneralConfigInfo()
        {
            return new CLS_GeneralConfig_Info { IDProyEspirit = "", FormatOutputName = "{UUID}" };
        }
    }

    public class CLS_gMaestraSAT_BAL : CLS_gMaestraBAL
    {
        public CLS_gMaestraSAT_DAL gMaestraDAL { get; set; } = new CLS_gMaestraSAT_DAL();

        public CLS_gMaestraInfo GetEntityObjectByUUID(string uuid, string connectionString)
        {
            return Info(gMaestraDAL.GetByUUID(uuid, connectionString));
        }

        public CLS_gMaestraInfo GetEntityObjectById(int id, string connectionString)
        {
            return Info(gMaestraDAL.GetById(id, connectionString));
        }

        private static CLS_gMaestraInfo Info(DataRow r)
        {
            if (r == null)
                return null;
            return new CLS_gMaestraInfo
            {
                ID = Convert.ToInt32(r["ID"]), uuid = (string)r["UUID"], Serie = r["Serie"] as string, Folio = r["Folio"] as string,
                Origen = (string)r["Origen"], Total = (decimal)r["Total"], TipoDeCambio = (decimal)r["TipoDeCambio"], VersionCFDI = r["VersionCFDI"] as string,
                RFCEmisor = (string)r["RFCEmisor"], RFCReceptor = (string)r["RFCReceptor"], IdPDF = Convert.ToInt32(r["IdPDF"]),
                TipoComprobante = r["TipoComprobante"] as string, XML = r["XML"] as string
            };
        }

        public override CLS_gMaestraInfo GetEntityObjectsByUUID(string uuid)
        {
            return GetEntityObjectByUUID(uuid, CONFIG.SystemConnectionString);
        }

        public override string GetGenericXML(string uuid)
        {
            return GetEntityObjectByUUID(uuid, CONFIG.SystemConnectionString)?.XML;
        }
    }

    public class CLS_gComproanteSAT_BAL : CLS_gComprobanteBAL
    {
        public override CLS_gComprobanteInfo GetEntityObject(int gMaestraId)
        {
            DataTable dt = BookSql.Table("SELECT SelloCFD FROM gComprobanteSAT WHERE IdMaestra = @id", new MySqlParameter("@id", gMaestraId));
            return dt.Rows.Count == 0 ? null : new CLS_gComprobanteInfo { SelloCFD = dt.Rows[0]["SelloCFD"] as string };
        }
    }

    public class CLS_GruposComprobantesSAT_BAL : CLS_GruposComprobantesBAL
    {
    }

    public class CLS_GruposNombresSAT_BAL : CLS_GruposNombresBAL
    {
    }

    public class CLS_AgrupacionesSAT_BAL : CLS_AgrupacionesBAL
    {
    }

    public class CLS_ReciboSAT_BAL : CLS_ReciboBAL
    {
    }
}
