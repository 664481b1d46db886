using System;
using System.Windows.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;

namespace BlackListsNET.Forms.Reportes
{
    public class xLNP110101 : Form
    {
        public xLNP110101()
        {
            throw new NotImplementedException("Reports and logs by division (BLAL, BLAU, BLAV, BLAN)");
        }

        public CLS_Enums_Info.ArticleType Article { get; set; }
        public CLS_Enums_Info.ConcentratedReport Detalles { get; set; }
        public CLS_Enums_Info.InvoicesModule Modulo { get; set; }
        public CLS_Enums_Info.DeleteFile DeleteFile { get; set; }
        public CLS_Enums_Info.SendMail SendMail { get; set; }
        public CLS_Enums_Info.OriginType OriginType { get; set; }
        public CLS_Enums_Info.TotalInvoices TotalFacturas { get; set; }
    }
}
