// Stand-in for the maker's (LORVAVEX) Guardata satellite invoice types, written from their callers.
using System;
using LORVAVEX.MINETRA.Satelites.Guardata.Core.EntityObjects;

namespace LORVAVEX.MINETRA.Satelites.Guardata.Core.EntityObjects
{
    public class CLS_gMaestraInfo
    {
        public class FieldNames
        {
        }

        public int ID { get; set; }
        public string uuid { get; set; }
        public string Serie { get; set; }
        public string Folio { get; set; }
        public string XML { get; set; }
        public string Origen { get; set; }
        public decimal Total { get; set; }
        public decimal TipoDeCambio { get; set; }
        public string VersionCFDI { get; set; }
        public string RFCEmisor { get; set; }
        public string RFCReceptor { get; set; }
        public int IdPDF { get; set; }
        public string TipoComprobante { get; set; }
    }

    public class CLS_gComprobanteInfo
    {
        public string SelloCFD { get; set; }
    }
}

namespace LORVAVEX.MINETRA.Satelites.Guardata.Core.BusinessLayer
{
    public static class CLS_BitacoraBAL
    {
        public static void PushBitacora(string proceso, string documento, string detalle, int id, string estatus, string tipoComprobante, string observaciones)
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
        }
    }

    public class CLS_QRCodeBAL
    {
        public void BuildAndInsertQRCode(int width, int gMaestraId, decimal total, decimal tipoCambio, string versionCFDI, string selloCFD, string rfcEmisor, string rfcReceptor, string uuid, int version)
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
        }

        public void DeleteQRCode(int width, int gMaestraId)
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
        }
    }
}

namespace LORVAVEX.MINETRA.Satelites.Guardata.Core.BusinessLayer.Guardata
{
    public class CLS_gMaestraBAL
    {
        public virtual string GetGenericXML(string uuid)
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
        }

        public virtual string GetMaestraOutputFileName(CLS_gMaestraInfo info, string format)
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
        }

        public virtual CLS_gMaestraInfo GetEntityObjectsByUUID(string uuid)
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
        }
    }

    public class CLS_gComprobanteBAL
    {
        public virtual CLS_gComprobanteInfo GetEntityObject(int gMaestraId)
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
        }
    }

    public class CLS_GruposComprobantesBAL
    {
    }

    public class CLS_GruposNombresBAL
    {
    }

    public class CLS_AgrupacionesBAL
    {
    }

    public class CLS_ReciboBAL
    {
    }
}
