// Stand-in for the maker's (LORVAVEX) AuditaNET satellite invoice types, written from their callers.
using System;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.DataLayer;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects;
using LORVAVEX.MINETRA.Satelites.Guardata.Core.BusinessLayer.Guardata;
using LORVAVEX.MINETRA.Satelites.Guardata.Core.EntityObjects;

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
    }
}

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer
{
    public class CLS_GeneralConfig_BAL
    {
        public string ConnectionString { get; set; }

        public CLS_GeneralConfig_Info GetGeneralConfigInfo()
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
        }
    }

    public class CLS_gMaestraSAT_BAL : CLS_gMaestraBAL
    {
        public CLS_gMaestraSAT_DAL gMaestraDAL { get; set; } = new CLS_gMaestraSAT_DAL();

        public CLS_gMaestraInfo GetEntityObjectByUUID(string uuid, string connectionString)
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
        }
    }

    public class CLS_gComproanteSAT_BAL : CLS_gComprobanteBAL
    {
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
