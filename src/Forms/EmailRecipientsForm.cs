using System;
using System.Windows.Forms;

namespace BlackListsNET.Forms
{
    public class EmailRecipientsForm : Form
    {
        public EmailRecipientsForm()
        {
            throw new NotImplementedException("Actions on verification results");
        }

        public DevExpress.XtraEditors.TextEdit textEditEmailPara;
        public DevExpress.XtraEditors.TextEdit textEditEmailCC;
        public bool Cancelacion { get; set; }
    }
}
