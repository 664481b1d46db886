using System;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Download
{
    public class CLS_DowloadBAL
    {
        public void UpdateFormatDates(string connectionString)
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
        }
    }
}
