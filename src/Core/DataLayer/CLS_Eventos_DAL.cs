/*
 * Keeps the text of three MySQL stored procedures as constants, plus three helpers that run SQL on
 * CONFIG.SystemConnectionString. Execute runs a statement with no result, Scalar returns one value
 * and Procedure calls a stored procedure by name into a DataTable. In every procedure, pOrigen = 5
 * (OriginType.Cliente) takes the invoice receiver as the RFC, and any other value takes the
 * issuer. Amounts are always Total * TipoDeCambio. Each helper opens and disposes its own
 * connection.
 */
using System;
using System.Data;
using LORVAVEX.PROCNASA.GLOBAL;
using MySqlConnector;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer
{
    // The events dashboard's queries: its stored procedures over the 69-B list (BL_Articulo69B), the
    // catalogues (eBook_IntegradorEmpresas) and AuditaNET's invoices (gMaestraSAT).
    public class CLS_Eventos_DAL
    {
        // An event is one 69-B stage of a supplier's or client's RFC, dated by its SAT publication: it runs
        // from that date to the day before the RFC's next stage, the last one stays open (FF null).
        // Risk: definitivo 4, presunto 3, sentencia favorable 2, desvirtuado 1.
        public const string SP_GetGeneralSummary = @"CREATE PROCEDURE SP_GetGeneralSummary(IN pOrigen INT)
BEGIN
  WITH emp AS (
    SELECT e.RFC, e.RazonSocial FROM eBook_IntegradorEmpresas e JOIN eBook_Books b ON b.Id = e.IdBook
    WHERE b.Clave = IF(pOrigen = 5, 'eIntegradorClientes', 'eIntegradorProveedores')),
  lista AS (SELECT a.* FROM BL_Articulo69B a JOIN emp ON emp.RFC = a.RFC WHERE a.LISTA = '69-B'),
  etapas AS (
    SELECT RFC, 'Presunto' AS EVENTO, 3 AS RIESGO, FECHASATPRESUNTO AS FI FROM lista WHERE FECHASATPRESUNTO IS NOT NULL
    UNION ALL SELECT RFC, 'Desvirtuado', 1, FECHASATDESVIRTUARON FROM lista WHERE FECHASATDESVIRTUARON IS NOT NULL
    UNION ALL SELECT RFC, 'Definitivo', 4, FECHASATDEFINITIVO FROM lista WHERE FECHASATDEFINITIVO IS NOT NULL
    UNION ALL SELECT RFC, 'Sentencia favorable', 2, FECHASATSENTENCIAFAVORABLE FROM lista WHERE FECHASATSENTENCIAFAVORABLE IS NOT NULL),
  ev AS (
    SELECT RFC, EVENTO, RIESGO, FI, ROW_NUMBER() OVER (PARTITION BY RFC ORDER BY FI, RIESGO) AS NumEvento,
      LEAD(FI) OVER (PARTITION BY RFC ORDER BY FI, RIESGO) - INTERVAL 1 DAY AS FF FROM etapas)
  SELECT ev.RFC, emp.RazonSocial, ev.EVENTO, ev.RIESGO,
    (SELECT COUNT(*) FROM gMaestraSAT m WHERE m.Estatus = 'Vigente' AND IF(pOrigen = 5, m.RFCReceptor, m.RFCEmisor) = ev.RFC
       AND DATE(m.FechaFacturacion) BETWEEN ev.FI AND IFNULL(ev.FF, CURDATE())) AS TotalFacturasFC,
    IFNULL((SELECT SUM(m.Total * m.TipoDeCambio) FROM gMaestraSAT m WHERE m.Estatus = 'Vigente' AND IF(pOrigen = 5, m.RFCReceptor, m.RFCEmisor) = ev.RFC
       AND DATE(m.FechaFacturacion) BETWEEN ev.FI AND IFNULL(ev.FF, CURDATE())), 0) AS Monto,
    0 AS MontoCompartido, 1 AS SAT,
    EXISTS (SELECT 1 FROM BL_PublicacionesDOF d WHERE d.RFC = ev.RFC) AS DOF,
    EXISTS (SELECT 1 FROM BL_Notificaciones n WHERE n.RFC = ev.RFC) AS NOTIFICACIONES,
    ev.NumEvento, ev.FI AS FECHAINICIALFORMATO, ev.FF AS FECHAFINALFORMATO,
    DATE_FORMAT(ev.FI, '%d/%m/%Y') AS FECHAINICIAL, IFNULL(DATE_FORMAT(ev.FF, '%d/%m/%Y'), '') AS FECHAFINAL,
    IFNULL(DATE_FORMAT(l.FECHASATPRESUNTO, '%d/%m/%Y'), '') AS PRESUNTO, IFNULL(DATE_FORMAT(l.FECHASATDEFINITIVO, '%d/%m/%Y'), '') AS DEFINITIVO,
    IFNULL(DATE_FORMAT(l.FECHASATSENTENCIAFAVORABLE, '%d/%m/%Y'), '') AS SENTENCIA_FAVORABLE,
    IFNULL(DATE_FORMAT(l.FECHASATDESVIRTUARON, '%d/%m/%Y'), '') AS DESVIRTUADO
  FROM ev JOIN emp ON emp.RFC = ev.RFC JOIN lista l ON l.RFC = ev.RFC
  ORDER BY ev.RFC, ev.NumEvento;
END";

        // Monthly totals of the invoices received from (suppliers) or issued to (clients) pRFC dated
        // pFI..pFF; FI/FF give the period's bounds inside a month it covers only in part.
        public const string SP_GetInvoicesSummary = @"CREATE PROCEDURE SP_GetInvoicesSummary(IN pOrigen INT, IN pRFC VARCHAR(13), IN pFI DATE, IN pFF DATE)
BEGIN
  SELECT YEAR(m.FechaFacturacion) AS Anio,
    ELT(MONTH(m.FechaFacturacion), 'enero', 'febrero', 'marzo', 'abril', 'mayo', 'junio', 'julio', 'agosto', 'septiembre', 'octubre', 'noviembre', 'diciembre') AS Mes,
    MONTH(m.FechaFacturacion) AS MesNum,
    IF(DAY(pFI) > 1 AND EXTRACT(YEAR_MONTH FROM pFI) = EXTRACT(YEAR_MONTH FROM MIN(m.FechaFacturacion)), pFI, NULL) AS FI,
    IF(pFF < LAST_DAY(pFF) AND EXTRACT(YEAR_MONTH FROM pFF) = EXTRACT(YEAR_MONTH FROM MIN(m.FechaFacturacion)), pFF, NULL) AS FF,
    SUM(m.Estatus = 'Vigente') AS Vigentes, SUM(m.Estatus = 'Cancelado') AS Cancelados,
    IFNULL(SUM(IF(m.Estatus = 'Vigente', m.Total * m.TipoDeCambio, 0)), 0) AS TotalVigentes,
    IFNULL(SUM(IF(m.Estatus = 'Cancelado', m.Total * m.TipoDeCambio, 0)), 0) AS TotalCancelados
  FROM gMaestraSAT m
  WHERE IF(pOrigen = 5, m.RFCReceptor, m.RFCEmisor) = pRFC AND DATE(m.FechaFacturacion) BETWEEN pFI AND pFF
  GROUP BY YEAR(m.FechaFacturacion), MONTH(m.FechaFacturacion)
  ORDER BY Anio DESC, MesNum;
END";

        // The invoices exchanged with pRFC dated pFI..pFF (whole days); RFC and RAZONSOCIAL are the counterpart's.
        public const string SP_GetFacturasEventos = @"CREATE PROCEDURE SP_GetFacturasEventos(IN pOrigen INT, IN pRFC VARCHAR(13), IN pFI DATE, IN pFF DATE)
BEGIN
  SELECT m.ID, IF(pOrigen = 5, m.RFCReceptor, m.RFCEmisor) AS RFC, IF(pOrigen = 5, m.NombreReceptor, m.NombreEmisor) AS RAZONSOCIAL,
    m.UUID, m.Serie AS SERIE, m.Folio AS FOLIO, m.TipoComprobante AS TIPOCOMPROBANTESAT, m.FechaFacturacion AS FECHAFACTURACION,
    m.FechaTimbrado AS FECHATIMBRADO, m.Moneda AS MONEDA, m.SubTotal AS SUBTOTAL, m.IVA, m.Total AS TOTAL, m.Total * m.TipoDeCambio AS TOTALMXN
  FROM gMaestraSAT m
  WHERE IF(pOrigen = 5, m.RFCReceptor, m.RFCEmisor) = pRFC AND DATE(m.FechaFacturacion) BETWEEN pFI AND pFF
  ORDER BY m.FechaFacturacion;
END";

        /// <summary>
        /// Runs one statement that has no parameters and returns no rows, such as one of the CREATE
        /// PROCEDURE texts above. Those texts have no IF NOT EXISTS, so MySQL raises an error when
        /// the procedure already exists.
        /// </summary>
        public void Execute(string sql)
        {
            // This connection string differs from the CONFIG.CONN_STRING_BOOK used by the other
            // data classes. The procedures are created and called wherever it points.
            using (MySqlConnection cn = new MySqlConnection(CONFIG.SystemConnectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, cn))
            {
                cn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row. The result is null when the query yields no
        /// rows and DBNull.Value when that value is SQL NULL, so callers must tell the two apart.
        /// </summary>
        public object Scalar(string sql, params MySqlParameter[] parameters)
        {
            using (MySqlConnection cn = new MySqlConnection(CONFIG.SystemConnectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, cn))
            {
                cmd.Parameters.AddRange(parameters);
                cn.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Parameters bind to the procedure's IN parameters, e.g. pOrigen, pRFC, pFI and pFF.
        /// Example for SP_GetGeneralSummary: an RFC has a presunto date of 2020-01-10 and a
        /// definitivo date of 2020-06-05. It yields event 1, Presunto, risk 3, running 10/01/2020
        /// to 04/06/2020, and event 2, Definitivo, risk 4, from 05/06/2020 with FF NULL, whose
        /// invoices are counted up to CURDATE(). Stages on the same date are ordered by risk, lower
        /// first.
        /// </summary>
        public DataTable Procedure(string name, params MySqlParameter[] parameters)
        {
            using (MySqlConnection cn = new MySqlConnection(CONFIG.SystemConnectionString))
            using (MySqlCommand cmd = new MySqlCommand(name, cn) { CommandType = CommandType.StoredProcedure })
            {
                cmd.Parameters.AddRange(parameters);
                DataTable dt = new DataTable();
                // The connection is not opened here. Fill opens it for the read and closes it
                // again, and the using blocks then dispose it.
                new MySqlDataAdapter(cmd).Fill(dt);
                // Example for SP_GetInvoicesSummary with pFI 2023-03-15 and pFF 2023-05-20: only
                // the March row gets FI (the day is after the 1st) and only the May row gets FF
                // (the 20th is before LAST_DAY). April has neither. Years come newest first, but
                // months within a year ascend.
                return dt;
            }
        }
    }
}
