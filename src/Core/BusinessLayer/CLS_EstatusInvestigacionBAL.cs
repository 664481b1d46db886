using System;
using System.Data;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer
{
    public class CLS_EstatusInvestigacionBAL
    {
        public DataTable ListaEstatusInvestigacion()
        {
            throw new NotImplementedException("General verification (BLAQ, BLAGBBIS, BLAD)");
        }
    }
}
