/*
 * Shows in a read-only grid the rows that CLS_ReportesDivisionBAL.Bitacora returns for
 * CurrentArticle. The query runs once, when the form loads, and any failure appears in an error
 * box and leaves the grid empty.
 */
using System;
using System.Windows.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Reportes;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;

namespace BlackListsNET.Forms.Reportes
{
    // Bitácora Verificación x División: the verification logs of every division for the article.
    public class xLNP150101 : Form
    {
        private DataGridView gridBitacora;
        private Button buttonCerrar;

        public xLNP150101()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set this before the form is shown, because a change after Load does not refresh the
        /// grid.
        /// </summary>
        public CLS_Enums_Info.ArticleType CurrentArticle { get; set; }

        private void xLNP150101_Load(object sender, EventArgs e)
        {
            try
            {
                gridBitacora.DataSource = new CLS_ReportesDivisionBAL().Bitacora(CurrentArticle);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.gridBitacora = new DataGridView();
            this.buttonCerrar = new Button();
            this.SuspendLayout();
            this.gridBitacora.AllowUserToAddRows = false;
            this.gridBitacora.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridBitacora.Location = new System.Drawing.Point(12, 12);
            this.gridBitacora.Name = "gridBitacora";
            this.gridBitacora.ReadOnly = true;
            this.gridBitacora.Size = new System.Drawing.Size(760, 380);
            this.buttonCerrar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCerrar.DialogResult = DialogResult.Cancel;
            this.buttonCerrar.Location = new System.Drawing.Point(697, 402);
            this.buttonCerrar.Size = new System.Drawing.Size(75, 25);
            this.buttonCerrar.Text = "Cerrar";
            this.CancelButton = this.buttonCerrar;
            this.ClientSize = new System.Drawing.Size(784, 439);
            this.Controls.AddRange(new Control[] { this.gridBitacora, this.buttonCerrar });
            this.Name = "xLNP150101";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Bitácora Verificación x División";
            this.Load += new EventHandler(this.xLNP150101_Load);
            this.ResumeLayout(false);
        }
    }
}
