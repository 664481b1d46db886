// Stand-in for the maker's (LORVAVEX) WinForms framework, written from its callers: the report (.rpt) viewer dialog.
using System;
using System.Data;
using System.Windows.Forms;

namespace LORVAVEX.MINETRA.WinForms.eBook.Forms
{
    public class ReportViewerForm : Form
    {
        public ReportViewerForm()
        {
            throw new NotImplementedException("Actions on verification results");
        }

        public DataSet ReportSource { get; set; }

        public string RPTPath { get; set; }
    }
}
