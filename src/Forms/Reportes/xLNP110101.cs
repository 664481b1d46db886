using System;
using System.Windows.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Reportes;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;

namespace BlackListsNET.Forms.Reportes
{
    // Concentrado X División: per division, the catalogue's RFCs that its last verification found on the article's lists.
    public class xLNP110101 : Form
    {
        private DataGridView gridConcentrado;
        private Button buttonExportar;
        private Button buttonCerrar;

        public xLNP110101()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by the caller before showing; Load reads them once, so later changes do not refresh
        /// the grid.
        /// </summary>
        public CLS_Enums_Info.ArticleType Article { get; set; }
        public CLS_Enums_Info.ConcentratedReport Detalles { get; set; }
        public CLS_Enums_Info.InvoicesModule Modulo { get; set; }
        public CLS_Enums_Info.DeleteFile DeleteFile { get; set; }
        public CLS_Enums_Info.SendMail SendMail { get; set; }
        public CLS_Enums_Info.OriginType OriginType { get; set; }
        public CLS_Enums_Info.TotalInvoices TotalFacturas { get; set; }

        private void xLNP110101_Load(object sender, EventArgs e)
        {
            try
            {
                // On failure the error is only shown and the grid stays without data.
                gridConcentrado.DataSource = new CLS_ReportesDivisionBAL().Concentrado(Article, Modulo, OriginType, Detalles);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonExportar_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the bound table as displayed, passing the window title as well.
                string archivo = new CLS_ReportesDivisionBAL().Exportar((System.Data.DataTable)gridConcentrado.DataSource, Text, SendMail, DeleteFile);
                string mensaje = "Reporte exportado a " + archivo + ".";
                // These notes come from the SendMail and DeleteFile settings, not from anything
                // Exportar returns.
                if (SendMail == CLS_Enums_Info.SendMail.Si)
                    mensaje += " Enviado por correo.";
                if (DeleteFile == CLS_Enums_Info.DeleteFile.Si)
                    mensaje += " Archivo eliminado.";
                MessageBox.Show(mensaje, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.gridConcentrado = new DataGridView();
            this.buttonExportar = new Button();
            this.buttonCerrar = new Button();
            this.SuspendLayout();
            this.gridConcentrado.AllowUserToAddRows = false;
            this.gridConcentrado.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridConcentrado.Location = new System.Drawing.Point(12, 12);
            this.gridConcentrado.Name = "gridConcentrado";
            this.gridConcentrado.ReadOnly = true;
            this.gridConcentrado.Size = new System.Drawing.Size(660, 380);
            this.buttonExportar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonExportar.Location = new System.Drawing.Point(466, 402);
            this.buttonExportar.Name = "buttonExportar";
            this.buttonExportar.Size = new System.Drawing.Size(120, 25);
            this.buttonExportar.Text = "Exportar a Excel";
            this.buttonExportar.Click += new EventHandler(this.buttonExportar_Click);
            this.buttonCerrar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCerrar.DialogResult = DialogResult.Cancel;
            this.buttonCerrar.Location = new System.Drawing.Point(597, 402);
            this.buttonCerrar.Size = new System.Drawing.Size(75, 25);
            this.buttonCerrar.Text = "Cerrar";
            this.CancelButton = this.buttonCerrar;
            this.ClientSize = new System.Drawing.Size(684, 439);
            this.Controls.AddRange(new Control[] { this.gridConcentrado, this.buttonExportar, this.buttonCerrar });
            this.Name = "xLNP110101";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Concentrado X División";
            this.Load += new EventHandler(this.xLNP110101_Load);
            this.ResumeLayout(false);
        }
    }
}
