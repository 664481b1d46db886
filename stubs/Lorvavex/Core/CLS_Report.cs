// Stand-in for the maker's (LORVAVEX) framework eBook report runner, written from its callers.
using System;
using System.Collections;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    public class CLS_Report
    {
        public void PerformReport(int reportId, ArrayList filter, int mode)
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
        }

        public static CrystalDecisions.CrystalReports.Engine.ReportDocument LoadRPT(string rptPath)
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
        }
    }
}
