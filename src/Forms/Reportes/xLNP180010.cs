using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;

namespace BlackListsNET.Forms.Reportes
{
    // Reporte Concentrado 2.0: the division report of xLNP110101 with no detail or totals options, always the RFC list.
    public class xLNP180010 : xLNP110101
    {
        public xLNP180010()
        {
            Detalles = CLS_Enums_Info.ConcentratedReport.Detallado;
        }
    }
}
