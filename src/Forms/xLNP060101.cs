using System;
using System.Windows.Forms;

namespace BlackListsNET.Forms
{
    public class xLNP060101 : Form
    {
        public xLNP060101()
        {
            throw new NotImplementedException("History screens (BLAI, BLAJ, BLAS, BLAT)");
        }
    }
}
