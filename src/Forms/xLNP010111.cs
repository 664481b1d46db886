using System;
using System.Windows.Forms;

namespace BlackListsNET.Forms
{
    public class xLNP010111 : Form
    {
        public xLNP010111()
        {
            throw new NotImplementedException("Local downloads of the lists (BLAB, BLAB2, BLAC, BLAO, BLAP) and the ListServer stand-in");
        }

        public bool AutoSend { get; set; }
    }
}
