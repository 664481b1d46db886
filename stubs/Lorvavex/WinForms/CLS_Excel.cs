// Stand-in for the maker's (LORVAVEX) WinForms framework, written from its callers: export of a grid to Excel.
using System;
using System.Diagnostics;
using System.IO;
using DevExpress.XtraGrid;

namespace LORVAVEX.MINETRA.WinForms.Common.Classes
{
    public static class CLS_Excel
    {
        // Writes what the grid shows to an .xlsx in the temporary folder, then opens it; the file stays when it can't be opened.
        public static void ExportAndOpenExcelFile(GridControl grid)
        {
            string file = Path.Combine(Path.GetTempPath(), grid.Name + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xlsx");
            grid.ExportToXlsx(file);
            try
            {
                Process.Start(new ProcessStartInfo(file) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("El archivo se guardó en {0}, pero no fue posible abrirlo: {1}", file, ex.Message), ex);
            }
        }
    }
}
