// Stand-in for the maker's AuditaNET satellite (LORVAVEX) WinForms screens, written from its callers: the CFDI XML viewer.
using System;
using System.Windows.Forms;
using LORVAVEX.MINETRA.Satelites.Guardata.Core.EntityObjects;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.WinForms.Forms
{
    public class xANV100010 : Form
    {
        public xANV100010()
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
        }

        public CLS_gMaestraInfo gMaestraInfo { get; set; }
    }
}
