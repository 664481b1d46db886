/*
 * Maps the newest stored verification of an article and style to an info object holding its log id
 * and date. The verification is fetched as a DataRow from CLS_VerificacionLN_DAL.
 */
using System;
using System.Data;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer
{
    public class CLS_HistorialVerificacionArticulo69BAL
    {
        public CLS_HistorialVerificacionArticulo69BAL(string s)
        {
        }

        // The last stored verification of that article and style; null when there is none.
        public CLS_HistorialVerificacionArticulo69Info GetLastHistorial(CLS_Enums_Info.ArticleType article, CLS_Enums_Info.GeneralOrIndividual style)
        {
            // Both enums reach the DAL as their int values.
            DataRow row = new CLS_VerificacionLN_DAL().UltimoHistorial((int)article, (int)style);
            // Only IDBITACORA and Fecha are copied, and Convert throws if either holds DBNull.
            return row == null ? null : new CLS_HistorialVerificacionArticulo69Info { Id = Convert.ToInt32(row["IDBITACORA"]), Fecha = Convert.ToDateTime(row["Fecha"]) };
        }
    }
}
