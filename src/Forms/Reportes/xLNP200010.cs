using System;
using System.Windows.Forms;

namespace BlackListsNET.Forms.Reportes
{
    public class xLNP200010 : Form
    {
        public xLNP200010()
        {
            throw new NotImplementedException("Reports and logs by division (BLAL, BLAU, BLAV, BLAN)");
        }
    }
}
