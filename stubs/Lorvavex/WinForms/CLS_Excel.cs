// Stand-in for the maker's (LORVAVEX) WinForms framework, written from its callers: export of a grid to Excel.
using System;
using DevExpress.XtraGrid;

namespace LORVAVEX.MINETRA.WinForms.Common.Classes
{
    public static class CLS_Excel
    {
        public static void ExportAndOpenExcelFile(GridControl grid)
        {
            throw new NotImplementedException("General verification (BLAQ, BLAGBBIS, BLAD)");
        }
    }
}
