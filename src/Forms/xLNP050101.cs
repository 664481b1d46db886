using System;
using System.Windows.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;

namespace BlackListsNET.Forms
{
    public class xLNP050101 : Form
    {
        public xLNP050101()
        {
            throw new NotImplementedException("Stored invoices by id (VERXML*, DESCXML*, VERPDF*, DESCPDF*) and CLS_Execute");
        }

        public CLS_ResultInfo ResulXML { get; set; }
    }
}
