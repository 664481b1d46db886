using System;
using System.Windows.Forms;

namespace BlackListsNET.Forms
{
    // The main window's Load builds this form every time, so only showing it is unfinished.
    public class GeneralConfigForm : Form
    {
        protected override void OnLoad(EventArgs e)
        {
            throw new NotImplementedException("Table check (BLAA, CHKAUTO) and the general configuration (BLAE, BLAK, main-window Load)");
        }
    }
}
