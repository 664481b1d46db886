// Stand-in for the maker's (LORVAVEX) WinForms framework, written from its callers: the eBook companies (suppliers/clients) catalogue screen.
using System;
using System.Windows.Forms;

namespace LORVAVEX.MINETRA.WinForms.eBook.Forms
{
    public class xEBC860010 : Form
    {
        public CTRL_SeguimientoEmpresas CtrL_SeguimientoEmpresas1;

        public xEBC860010()
        {
            throw new NotImplementedException("Suppliers and clients catalogues (BLAF, BLAG) and the company data (BLAH)");
        }
    }

    public class CTRL_SeguimientoEmpresas : UserControl
    {
        public int idConfigIntegrador { get; set; }
    }
}
