using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.GeneralConfig;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process;

namespace BlackListsNET.Forms
{
    // What the local download screens share (xLNP010110 SAT, xLNP010111 DOF, xLNP010112 notifications): the
    // "Descargar" button and the lists downloaded. AutoSend downloads on opening, mails the result and closes.
    public class DownloadListsForm : Form
    {
        private Button buttonDescargar;
        private DataGridView gridDescargas;

        public DownloadListsForm()
        {
            InitializeComponent();
        }

        public bool AutoSend { get; set; }

        // The groups of CLS_DownloadBL this screen downloads.
        protected virtual string Grupos => "";

        private void DownloadListsForm_Shown(object sender, EventArgs e)
        {
            if (!AutoSend)
                return;
            if (Descargar())
                EnviarCorreo();
            Close();
        }

        private void buttonDescargar_Click(object sender, EventArgs e)
        {
            Descargar();
        }

        private bool Descargar()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                CLS_DownloadBL descarga = new CLS_DownloadBL(Grupos);
                descarga.Start();
                gridDescargas.DataSource = descarga.Resultado;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        // Mails the lists downloaded to the recipients of the general configuration.
        private void EnviarCorreo()
        {
            string para = new CLS_ConfiguracionLNBAL().GetGeneralConfigInfo().CorreoDestinatarios;
            if (string.IsNullOrWhiteSpace(para))
                return;
            StringBuilder cuerpo = new StringBuilder(Text + ": descarga terminada.\r\n\r\n");
            foreach (DataRow row in ((DataTable)gridDescargas.DataSource).Rows)
                cuerpo.AppendLine(string.Format("{0}: {1} registros, {2:dd/MM/yyyy HH:mm:ss}", row["Lista"], row["Registros"], row["Fecha"]));
            new CLS_CorreoBAL().Enviar(para, null, Text, cuerpo.ToString());
        }

        private void InitializeComponent()
        {
            this.buttonDescargar = new Button();
            this.gridDescargas = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridDescargas)).BeginInit();
            this.SuspendLayout();
            this.buttonDescargar.Location = new System.Drawing.Point(12, 12);
            this.buttonDescargar.Name = "buttonDescargar";
            this.buttonDescargar.Size = new System.Drawing.Size(100, 28);
            this.buttonDescargar.Text = "Descargar";
            this.buttonDescargar.Click += new EventHandler(this.buttonDescargar_Click);
            this.gridDescargas.AllowUserToAddRows = false;
            this.gridDescargas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridDescargas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.gridDescargas.Location = new System.Drawing.Point(12, 48);
            this.gridDescargas.Name = "gridDescargas";
            this.gridDescargas.ReadOnly = true;
            this.gridDescargas.Size = new System.Drawing.Size(660, 250);
            this.ClientSize = new System.Drawing.Size(684, 310);
            this.Controls.AddRange(new Control[] { this.buttonDescargar, this.gridDescargas });
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new EventHandler(this.DownloadListsForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridDescargas)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
