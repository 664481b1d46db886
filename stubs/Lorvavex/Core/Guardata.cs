// Stand-in for the maker's (LORVAVEX) Guardata satellite invoice types, written from their callers.
using System;
using System.Globalization;
using LORVAVEX.MINETRA.CoreFoundation.eBook;
using MySqlConnector;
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
        // Appends an entry to Guardata's activity log (gBitacora).
        public static void PushBitacora(string proceso, string documento, string detalle, int id, string estatus, string tipoComprobante, string observaciones)
        {
            BookSql.Execute("INSERT INTO gBitacora (Fecha, Proceso, Documento, Detalle, IdDocumento, Estatus, TipoComprobante, Observaciones) VALUES (NOW(), @p, @d, @det, @id, @e, @t, @o)",
                new MySqlParameter("@p", proceso), new MySqlParameter("@d", documento), new MySqlParameter("@det", detalle), new MySqlParameter("@id", id),
                new MySqlParameter("@e", estatus), new MySqlParameter("@t", tipoComprobante), new MySqlParameter("@o", observaciones));
        }
    }

    // The CFDI's QR code, kept (as the SAT verification address it encodes) in gQRCode for the report that prints it.
    public class CLS_QRCodeBAL
    {
        public void BuildAndInsertQRCode(int width, int gMaestraId, decimal total, decimal tipoCambio, string versionCFDI, string selloCFD, string rfcEmisor, string rfcReceptor, string uuid, int version)
        {
            string sello = selloCFD ?? "";
            string contenido = string.Format(CultureInfo.InvariantCulture, "https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?id={0}&re={1}&rr={2}&tt={3:0.######}&fe={4}",
                uuid, rfcEmisor, rfcReceptor, total, sello.Substring(Math.Max(0, sello.Length - 8)));
            BookSql.Execute("REPLACE INTO gQRCode (Ancho, IdMaestra, Contenido) VALUES (@w, @id, @c)",
                new MySqlParameter("@w", width), new MySqlParameter("@id", gMaestraId), new MySqlParameter("@c", contenido));
        }

        public void DeleteQRCode(int width, int gMaestraId)
        {
            BookSql.Execute("DELETE FROM gQRCode WHERE Ancho = @w AND IdMaestra = @id", new MySqlParameter("@w", width), new MySqlParameter("@id", gMaestraId));
        }
    }
}

namespace LORVAVEX.MINETRA.Satelites.Guardata.Core.BusinessLayer.Guardata
{
    public abstract class CLS_gMaestraBAL
    {
        public abstract string GetGenericXML(string uuid);

        public abstract CLS_gMaestraInfo GetEntityObjectsByUUID(string uuid);

        // The format names fields in braces, e.g. "{RFCEmisor}_{Serie}{Folio}"; no format gives the UUID.
        public virtual string GetMaestraOutputFileName(CLS_gMaestraInfo info, string format)
        {
            if (string.IsNullOrEmpty(format))
                return info.uuid;
            return format.Replace("{UUID}", info.uuid).Replace("{Serie}", info.Serie).Replace("{Folio}", info.Folio)
                .Replace("{RFCEmisor}", info.RFCEmisor).Replace("{RFCReceptor}", info.RFCReceptor);
        }
    }

    public abstract class CLS_gComprobanteBAL
    {
        public abstract CLS_gComprobanteInfo GetEntityObject(int gMaestraId);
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
