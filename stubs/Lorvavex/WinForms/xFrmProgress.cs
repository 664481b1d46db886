// Stand-in for the maker's (LORVAVEX) WinForms framework, written from its callers: the progress window of a book-structure check.
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LORVAVEX.MINETRA.WinForms.eBook
{
    public class xFrmProgress : Form
    {
        private readonly DataGridView progressGrid;

        public xFrmProgress(DataTable progressTable)
        {
            progressGrid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                DataSource = progressTable
            };
            Controls.Add(progressGrid);
            // The check runs on the UI thread: each change of the table repaints the grid at once.
            progressTable.RowChanged += (s, e) => { if (IsHandleCreated && !InvokeRequired) progressGrid.Refresh(); };
            Text = "Progreso";
            Size = new Size(600, 400);
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
