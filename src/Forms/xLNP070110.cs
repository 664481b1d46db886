/*
 * Queries CLS_HistorialBAL.HistorialRFC with the text of the RFC box and shows the result in a
 * non-editable DevExpress grid. A caller can set RFC before showing the form so the query runs as
 * soon as it appears; otherwise the user types and presses Consultar or Enter.
 */
using System;
using System.Windows.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;

namespace BlackListsNET.Forms
{
    // "Historial RFC" (BLAJ): every entry of the downloaded lists and publications naming one or more RFCs.
    public class xLNP070110 : Form
    {
        private Label labelRFC;
        private TextBox textBoxRFC;
        private Button buttonConsultar;
        private DevExpress.XtraGrid.GridControl gridControlHistorial;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewHistorial;

        public xLNP070110()
        {
            InitializeComponent();
        }

        // RFCs separated by commas, spaces or lines; given, the screen opens with their history.
        public string RFC
        {
            get { return textBoxRFC.Text; }
            set { textBoxRFC.Text = value; }
        }

        private void xLNP070110_Shown(object sender, EventArgs e)
        {
            // Empty or whitespace-only text skips the automatic query, but the button still sends
            // the text exactly as typed.
            if (RFC.Trim().Length > 0)
                Consultar();
        }

        private void buttonConsultar_Click(object sender, EventArgs e)
        {
            Consultar();
        }

        private void Consultar()
        {
            try
            {
                gridControlHistorial.DataSource = new CLS_HistorialBAL().HistorialRFC(RFC);
            }
            catch (Exception ex)
            {
                // Errors use the information icon and leave the grid's previous data in place.
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void InitializeComponent()
        {
            this.labelRFC = new Label();
            this.textBoxRFC = new TextBox();
            this.buttonConsultar = new Button();
            this.gridControlHistorial = new DevExpress.XtraGrid.GridControl();
            this.gridViewHistorial = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHistorial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHistorial)).BeginInit();
            this.SuspendLayout();
            this.labelRFC.AutoSize = true;
            this.labelRFC.Location = new System.Drawing.Point(12, 17);
            this.labelRFC.Text = "RFC(s):";
            this.textBoxRFC.Location = new System.Drawing.Point(70, 14);
            this.textBoxRFC.Name = "textBoxRFC";
            this.textBoxRFC.Size = new System.Drawing.Size(500, 20);
            this.buttonConsultar.Location = new System.Drawing.Point(580, 10);
            this.buttonConsultar.Name = "buttonConsultar";
            this.buttonConsultar.Size = new System.Drawing.Size(100, 28);
            this.buttonConsultar.Text = "Consultar";
            this.buttonConsultar.Click += new EventHandler(this.buttonConsultar_Click);
            this.gridControlHistorial.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControlHistorial.Location = new System.Drawing.Point(12, 48);
            this.gridControlHistorial.MainView = this.gridViewHistorial;
            this.gridControlHistorial.Name = "gridControlHistorial";
            this.gridControlHistorial.Size = new System.Drawing.Size(860, 400);
            this.gridControlHistorial.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewHistorial });
            this.gridViewHistorial.GridControl = this.gridControlHistorial;
            this.gridViewHistorial.Name = "gridViewHistorial";
            this.gridViewHistorial.OptionsBehavior.Editable = false;
            this.AcceptButton = this.buttonConsultar;
            this.ClientSize = new System.Drawing.Size(884, 460);
            this.Controls.AddRange(new Control[] { this.labelRFC, this.textBoxRFC, this.buttonConsultar, this.gridControlHistorial });
            this.Name = "xLNP070110";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Historial RFC";
            this.Shown += new EventHandler(this.xLNP070110_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHistorial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHistorial)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
