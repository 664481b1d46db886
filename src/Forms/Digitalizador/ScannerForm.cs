using System;
using System.Windows.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;

namespace BlackListsNET.Forms.Digitalizador
{
    public class ScannerForm : Form
    {
        public ScannerForm()
        {
            throw new NotImplementedException("Actions on verification results");
        }

        public string RFC { get; set; }
        public CLS_Enums_Info.OriginType Origen { get; set; }
        public CLS_Enums_Info.ArticleType Articulo { get; set; }
    }
}
