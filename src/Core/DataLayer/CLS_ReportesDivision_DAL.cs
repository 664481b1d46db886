using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySqlConnector;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer
{
    // The verification history of one division (the book database of a project).
    public class CLS_ReportesDivision_DAL
    {
        private readonly string conexion;

        public CLS_ReportesDivision_DAL(string conexion)
        {
            this.conexion = conexion;
        }

        // RFC, RAZONSOCIAL, TIPO of the companies of the catalogue that the last verification of the article,
        // among the given origins, found on the lists.
        public DataTable Concentrado(int articulo, string libro, int[] origenes)
        {
            var parametros = new List<MySqlParameter> { new MySqlParameter("@articulo", articulo), new MySqlParameter("@libro", libro) };
            string enOrigenes = string.Join(", ", origenes.Select((o, i) => { parametros.Add(new MySqlParameter("@o" + i, o)); return "@o" + i; }));
            return Tabla("SELECT DISTINCT e.RFC, e.RazonSocial AS RAZONSOCIAL, d.TIPOSAT AS TIPO FROM BL_HistorialVerificacionDetalle d " +
                "JOIN eBook_IntegradorEmpresas e ON e.RFC = d.RFC JOIN eBook_Books b ON b.Id = e.IdBook AND b.Clave = @libro " +
                "WHERE d.SAT = 1 AND d.IDBITACORA = (SELECT IDBITACORA FROM BL_HistorialVerificacion WHERE Articulo = @articulo AND Origen IN (" + enOrigenes + ") ORDER BY Fecha DESC, IDBITACORA DESC LIMIT 1) " +
                "ORDER BY e.RFC", parametros.ToArray());
        }

        // The number of verifications of the article between two dates (inclusive).
        public int CantidadVerificaciones(int articulo, DateTime desde, DateTime hasta)
        {
            return Convert.ToInt32(Tabla("SELECT COUNT(*) FROM BL_HistorialVerificacion WHERE Articulo = @articulo AND Fecha >= @desde AND Fecha < @hasta",
                new MySqlParameter("@articulo", articulo), new MySqlParameter("@desde", desde.Date), new MySqlParameter("@hasta", hasta.Date.AddDays(1))).Rows[0][0]);
        }

        // The log of the verifications of the article, newest first.
        public DataTable Bitacora(int articulo)
        {
            return Tabla("SELECT IDBITACORA, Fecha, TipoVerificacion, Origen, Usuario, Verificados, Encontrados FROM BL_HistorialVerificacion WHERE Articulo = @articulo ORDER BY Fecha DESC, IDBITACORA DESC",
                new MySqlParameter("@articulo", articulo));
        }

        private DataTable Tabla(string sql, params MySqlParameter[] parametros)
        {
            using (MySqlConnection cn = new MySqlConnection(conexion))
            using (MySqlCommand cmd = new MySqlCommand(sql, cn))
            {
                cmd.Parameters.AddRange(parametros);
                DataTable dt = new DataTable();
                new MySqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }
    }
}
