/*
 * Lists the files from CLS_HistorialBAL.ArchivosHistorial with a leading check-box column, then
 * passes the paths of the checked rows to DescargarHistorial and shows the file names it returns.
 * The list loads on Shown, so the form appears before the query runs, and a failure at either step
 * only shows its message.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;

namespace BlackListsNET.Forms
{
    // "Historial Archivos SAT" (BLAI): the dated list files of the LORVAVEX backup server; the chosen ones are downloaded into DirDescargaCSV.
    public class xLNP060101 : Form
    {
        private Button buttonDescargar;
        private DataGridView gridArchivos;

        public xLNP060101()
        {
            InitializeComponent();
        }

        private void xLNP060101_Shown(object sender, EventArgs e)
        {
            try
            {
                DataTable archivos = new CLS_HistorialBAL().ArchivosHistorial();
                // The new column is placed first and set to false in every row, so the bool cast
                // in buttonDescargar_Click never meets DBNull.
                archivos.Columns.Add("Descargar", typeof(bool)).SetOrdinal(0);
                foreach (DataRow row in archivos.Rows)
                    row["Descargar"] = false;
                gridArchivos.DataSource = archivos;
                // Locks Fecha and Archivo. Both names must exist in the result, or the null column
                // lookup throws and the error box appears.
                gridArchivos.Columns["Fecha"].ReadOnly = gridArchivos.Columns["Archivo"].ReadOnly = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonDescargar_Click(object sender, EventArgs e)
        {
            // EndEdit commits a check box that is still being edited; without it the last click
            // would not yet be in the DataTable.
            gridArchivos.EndEdit();
            // If loading failed, the grid has no DataTable, so the array is empty and the prompt
            // below appears.
            string[] rutas = (gridArchivos.DataSource as DataTable)?.Rows.Cast<DataRow>().Where(r => (bool)r["Descargar"]).Select(r => r["Archivo"].ToString()).ToArray() ?? new string[0];
            if (rutas.Length == 0)
            {
                MessageBox.Show("Seleccione al menos un archivo.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                string[] archivos = new CLS_HistorialBAL().DescargarHistorial(rutas);
                MessageBox.Show("Archivos descargados:\r\n" + string.Join("\r\n", archivos), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void InitializeComponent()
        {
            this.buttonDescargar = new Button();
            this.gridArchivos = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridArchivos)).BeginInit();
            this.SuspendLayout();
            this.buttonDescargar.Location = new System.Drawing.Point(12, 12);
            this.buttonDescargar.Name = "buttonDescargar";
            this.buttonDescargar.Size = new System.Drawing.Size(100, 28);
            this.buttonDescargar.Text = "Descargar";
            this.buttonDescargar.Click += new EventHandler(this.buttonDescargar_Click);
            this.gridArchivos.AllowUserToAddRows = false;
            this.gridArchivos.AllowUserToDeleteRows = false;
            this.gridArchivos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridArchivos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.gridArchivos.Location = new System.Drawing.Point(12, 48);
            this.gridArchivos.Name = "gridArchivos";
            this.gridArchivos.Size = new System.Drawing.Size(560, 300);
            this.ClientSize = new System.Drawing.Size(584, 360);
            this.Controls.AddRange(new Control[] { this.buttonDescargar, this.gridArchivos });
            this.Name = "xLNP060101";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Historial Archivos SAT";
            this.Shown += new EventHandler(this.xLNP060101_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridArchivos)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
