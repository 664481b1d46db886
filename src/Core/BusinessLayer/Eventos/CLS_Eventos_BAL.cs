/*
 * Runs the invoice-events queries through CLS_Eventos_DAL. It installs the three stored procedures
 * from SQL held by the DAL, calls them with MySqlConnector parameters and retypes some result
 * columns for the form. For several date ranges, it first merges overlapping or adjoining ranges,
 * then calls the month summary once per merged range and folds the month rows together by year and
 * month number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;
using MySqlConnector;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Eventos
{
    public class CLS_Eventos_BAL
    {
        private readonly CLS_Eventos_DAL eventosDAL = new CLS_Eventos_DAL();

        // AuditaNET keeps the SAT invoices in gMaestraSAT and gComprobanteSAT.
        public bool ExistGComprobanteSAT => Convert.ToInt32(eventosDAL.Scalar(
            "SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME IN ('gMaestraSAT', 'gComprobanteSAT')")) == 2;

        /// <summary>
        /// Runs the procedure's creation SQL. These three creators have to run before the matching
        /// procedures are called.
        /// </summary>
        public void CreateProcedureSP_GetInvoicesSummary()
        {
            eventosDAL.Execute(CLS_Eventos_DAL.SP_GetInvoicesSummary);
        }

        public void CreateProcedureSP_GetFacturasEventos()
        {
            eventosDAL.Execute(CLS_Eventos_DAL.SP_GetFacturasEventos);
        }

        public void CreateProcedureSP_GetGeneralSummary()
        {
            eventosDAL.Execute(CLS_Eventos_DAL.SP_GetGeneralSummary);
        }

        // One row per event of each supplier or client on the 69-B list, by RFC and event number.
        public DataTable GetGeneralSummary(CLS_Enums_Info.OriginType origen)
        {
            // Tipar builds a new table on each call, so the two calls together give one table
            // typed int in the first set of columns and double in the second.
            DataTable dt = eventosDAL.Procedure("SP_GetGeneralSummary", new MySqlParameter("pOrigen", (int)origen));
            dt = Tipar(dt, typeof(int), "RIESGO", "TotalFacturasFC", "SAT", "DOF", "NOTIFICACIONES", "NumEvento");
            return Tipar(dt, typeof(double), "Monto", "MontoCompartido");
        }

        public int GeTotalSuppliersOrClientsRFCS(CLS_Enums_Info.OriginType origen)
        {
            // Any origin other than Clients counts the suppliers' book.
            return Convert.ToInt32(eventosDAL.Scalar("SELECT COUNT(DISTINCT e.RFC) FROM eBook_IntegradorEmpresas e JOIN eBook_Books b ON b.Id = e.IdBook WHERE b.Clave = @clave",
                new MySqlParameter("@clave", origen == CLS_Enums_Info.OriginType.Clients ? "eIntegradorClientes" : "eIntegradorProveedores")));
        }

        public DataTable GetInvoicesSummary(CLS_Enums_Info.OriginType origen, string rfc, DateTime fi, DateTime ff)
        {
            DataTable dt = eventosDAL.Procedure("SP_GetInvoicesSummary", new MySqlParameter("pOrigen", (int)origen), new MySqlParameter("pRFC", rfc),
                new MySqlParameter("pFI", fi.Date), new MySqlParameter("pFF", ff.Date));
            return Tipar(dt, typeof(int), "Anio", "MesNum", "Vigentes", "Cancelados");
        }

        // Over several "yyyy-MM-dd|yyyy-MM-dd" ranges: their union, so an invoice in two overlapping ranges counts once.
        public DataTable GetInvoicesSummary(CLS_Enums_Info.OriginType origen, string rfc, List<string> rangeDates)
        {
            var rangos = new List<Tuple<DateTime, DateTime>>();
            // Ranges are sorted by start, so each one only needs comparing with the last merged
            // range. A range that starts no later than the day after that range's end is folded
            // in. For example, days 1–10 and 11–20 of a month become 1–20, while 1–10 and 12–20
            // stay apart.
            foreach (var r in rangeDates.Select(Rango).OrderBy(r => r.Item1))
            {
                var ultimo = rangos.LastOrDefault();
                if (ultimo != null && r.Item1 <= ultimo.Item2.AddDays(1))
                    rangos[rangos.Count - 1] = Tuple.Create(ultimo.Item1, r.Item2 > ultimo.Item2 ? r.Item2 : ultimo.Item2);
                else
                    rangos.Add(r);
            }
            // Stays null, and is returned as null, when rangeDates is empty.
            DataTable total = null;
            foreach (var r in rangos)
            {
                DataTable dt = GetInvoicesSummary(origen, rfc, r.Item1, r.Item2);
                if (total == null)
                {
                    // The first range's table becomes the accumulator, and later ranges add into
                    // it.
                    total = dt;
                    continue;
                }
                foreach (DataRow row in dt.Rows)
                {
                    // Months already in the total get their counts added; months not yet there are
                    // appended as copies at the end.
                    DataRow mes = total.Select($"Anio = {row["Anio"]} AND MesNum = {row["MesNum"]}").FirstOrDefault();
                    if (mes == null)
                    {
                        total.ImportRow(row);
                        continue;
                    }
                    foreach (string c in new[] { "Vigentes", "Cancelados", "TotalVigentes", "TotalCancelados" })
                        mes[c] = Convert.ToDecimal(mes[c]) + Convert.ToDecimal(row[c]);
                    // Ranges arrive in ascending order, so the later range's FF is kept.
                    mes["FF"] = row["FF"];
                }
            }
            return total;
        }

        public DataTable GetFacturasEventos(CLS_Enums_Info.OriginType origen, string rfc, DateTime fi, DateTime ff)
        {
            return eventosDAL.Procedure("SP_GetFacturasEventos", new MySqlParameter("pOrigen", (int)origen), new MySqlParameter("pRFC", rfc),
                new MySqlParameter("pFI", fi.Date), new MySqlParameter("pFF", ff.Date));
        }

        private static Tuple<DateTime, DateTime> Rango(string rango)
        {
            string[] partes = rango.Split('|');
            // Both parts must be exactly yyyy-MM-dd. Any other format throws FormatException, and
            // a value without '|' throws IndexOutOfRangeException.
            return Tuple.Create(DateTime.ParseExact(partes[0], "yyyy-MM-dd", CultureInfo.InvariantCulture), DateTime.ParseExact(partes[1], "yyyy-MM-dd", CultureInfo.InvariantCulture));
        }

        // The form reads these columns with Field<T>, which needs the exact CLR type.
        private static DataTable Tipar(DataTable dt, Type tipo, params string[] columnas)
        {
            // Clone copies the schema without rows, because a column's DataType can only be
            // changed while the table holds no data. ImportRow then converts the values to the new
            // types.
            DataTable tabla = dt.Clone();
            foreach (string c in columnas)
                tabla.Columns[c].DataType = tipo;
            foreach (DataRow row in dt.Rows)
                tabla.ImportRow(row);
            return tabla;
        }
    }
}
