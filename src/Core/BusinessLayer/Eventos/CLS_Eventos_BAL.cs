using System;
using System.Collections.Generic;
using System.Data;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Eventos
{
    public class CLS_Eventos_BAL
    {
        private const string Titulo = "Events dashboard and its invoices (BLAW)";

        public bool ExistGComprobanteSAT { get; set; }

        public void CreateProcedureSP_GetInvoicesSummary()
        {
            throw new NotImplementedException(Titulo);
        }

        public void CreateProcedureSP_GetFacturasEventos()
        {
            throw new NotImplementedException(Titulo);
        }

        public void CreateProcedureSP_GetGeneralSummary()
        {
            throw new NotImplementedException(Titulo);
        }

        public DataTable GetGeneralSummary(CLS_Enums_Info.OriginType origen)
        {
            throw new NotImplementedException(Titulo);
        }

        public int GeTotalSuppliersOrClientsRFCS(CLS_Enums_Info.OriginType origen)
        {
            throw new NotImplementedException(Titulo);
        }

        public DataTable GetInvoicesSummary(CLS_Enums_Info.OriginType origen, string rfc, DateTime fi, DateTime ff)
        {
            throw new NotImplementedException(Titulo);
        }

        public DataTable GetInvoicesSummary(CLS_Enums_Info.OriginType origen, string rfc, List<string> rangeDates)
        {
            throw new NotImplementedException(Titulo);
        }

        public DataTable GetFacturasEventos(CLS_Enums_Info.OriginType origen, string rfc, DateTime fi, DateTime ff)
        {
            throw new NotImplementedException(Titulo);
        }
    }
}
