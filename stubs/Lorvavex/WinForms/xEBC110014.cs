// Stand-in for the maker's (LORVAVEX) WinForms framework, written from its callers: the eBook document screen (company data).
using System;
using System.Windows.Forms;

namespace LORVAVEX.MINETRA.WinForms.eBook.Forms
{
    public class xEBC110014 : Form
    {
        public xEBC110014()
        {
            throw new NotImplementedException("Suppliers and clients catalogues (BLAF, BLAG) and the company data (BLAH)");
        }

        public bool OnlyOneDocument { get; set; }

        public int BookId { get; set; }

        public int DocumentNumber { get; set; }
    }
}
