// Stand-in for the maker's (LORVAVEX) WinForms framework, written from its callers: the report (.rpt) viewer dialog.
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace LORVAVEX.MINETRA.WinForms.eBook.Forms
{
    // Shows the report's data: one grid per table of ReportSource, the first ones (headers) above the last (detail).
    public class ReportViewerForm : Form
    {
        public ReportViewerForm()
        {
            Text = "Vista previa del documento";
            Size = new System.Drawing.Size(900, 450);
            StartPosition = FormStartPosition.CenterScreen;
            Load += ReportViewerForm_Load;
        }

        public DataSet ReportSource { get; set; }

        public string RPTPath { get; set; }

        private void ReportViewerForm_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(RPTPath))
                Text = Path.GetFileNameWithoutExtension(RPTPath);
            for (int i = ReportSource.Tables.Count - 1; i >= 0; i--)
            {
                bool last = i == ReportSource.Tables.Count - 1;
                Controls.Add(new DataGridView
                {
                    Name = ReportSource.Tables[i].TableName,
                    Dock = last ? DockStyle.Fill : DockStyle.Top,
                    Height = 70,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
                    DataSource = ReportSource.Tables[i]
                });
            }
        }
    }
}
