using System;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Funciones
{
    public class Funciones
    {
        public bool VerifyIfStoredExists(string storedProcedure, string connectionString)
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
        }
    }
}
