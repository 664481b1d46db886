/*
 * Passes the list of investigation statuses through unchanged, using a new
 * CLS_EstatusInvestigacion_DAL on each call.
 */
using System.Data;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer
{
    public class CLS_EstatusInvestigacionBAL
    {
        public DataTable ListaEstatusInvestigacion()
        {
            return new CLS_EstatusInvestigacion_DAL().ListaEstatusInvestigacion();
        }
    }
}
