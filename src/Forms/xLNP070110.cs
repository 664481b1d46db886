using System;
using System.Windows.Forms;

namespace BlackListsNET.Forms
{
    public class xLNP070110 : Form
    {
        public xLNP070110()
        {
            throw new NotImplementedException("History screens (BLAI, BLAJ, BLAS, BLAT)");
        }

        public string RFC { get; set; }
    }
}
