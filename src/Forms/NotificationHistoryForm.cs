using System;
using System.Windows.Forms;

namespace BlackListsNET.Forms
{
    public class NotificationHistoryForm : Form
    {
        public NotificationHistoryForm()
        {
            throw new NotImplementedException("History screens (BLAI, BLAJ, BLAS, BLAT)");
        }

        public DevExpress.XtraGrid.Views.Grid.GridView gridViewOficial;
    }
}
