using System;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer
{
    public class CLS_HistorialVerificacionArticulo69BAL
    {
        public CLS_HistorialVerificacionArticulo69BAL(string s)
        {
        }

        public CLS_HistorialVerificacionArticulo69Info GetLastHistorial(CLS_Enums_Info.ArticleType article, CLS_Enums_Info.GeneralOrIndividual style)
        {
            throw new NotImplementedException("Actions on verification results");
        }
    }
}
