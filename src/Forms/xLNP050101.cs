/*
 * Displays one verification result held in ResulXML: the invoice's identifying fields, a verdict
 * naming each list where its RFC matched, the matching rows and the raw XML. ResulXML, with its
 * Comprobante and Coincidencias, must be set before the form is shown, since Load reads all of
 * them.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;

namespace BlackListsNET.Forms
{
    // "Verificación del XML": a stored invoice, where its RFC is on the black lists, and its XML.
    public class xLNP050101 : Form
    {
        private Label labelComprobante;
        private Label labelResultado;
        private DataGridView gridCoincidencias;
        private TextBox textBoxXML;
        private Button buttonCerrar;

        public xLNP050101()
        {
            InitializeComponent();
        }

        public CLS_ResultInfo ResulXML { get; set; }

        private void xLNP050101_Load(object sender, EventArgs e)
        {
            var f = ResulXML.Comprobante;
            // The N2 format shows Total with two decimals and the current culture's separators.
            labelComprobante.Text = string.Format(CultureInfo.CurrentCulture, "UUID: {0}   Serie/Folio: {1}{2}\nEmisor: {3}   Receptor: {4}   Total: {5:N2}",
                f.uuid, f.Serie, f.Folio, f.RFCEmisor, f.RFCReceptor, f.Total);
            // Takes the distinct LISTA values of the matching rows. For example, three rows from
            // two lists give two names, and no rows give the green not-found message.
            var listas = ResulXML.Coincidencias.Rows.Cast<System.Data.DataRow>().Select(r => r["LISTA"].ToString()).Distinct().ToList();
            labelResultado.Text = listas.Count == 0
                ? string.Format("El RFC {0} no se encuentra en las listas negras.", ResulXML.RFC)
                : string.Format("El RFC {0} se encuentra en: {1}.", ResulXML.RFC, string.Join(", ", listas));
            labelResultado.ForeColor = listas.Count == 0 ? Color.DarkGreen : Color.DarkRed;
            gridCoincidencias.DataSource = ResulXML.Coincidencias;
            textBoxXML.Text = ResulXML.Comprobante.XML;
        }

        private void InitializeComponent()
        {
            this.labelComprobante = new Label();
            this.labelResultado = new Label();
            this.gridCoincidencias = new DataGridView();
            this.textBoxXML = new TextBox();
            this.buttonCerrar = new Button();
            this.labelComprobante.Name = "labelComprobante";
            this.labelComprobante.Location = new Point(12, 9);
            this.labelComprobante.Size = new Size(660, 34);
            this.labelResultado.Name = "labelResultado";
            this.labelResultado.Location = new Point(12, 46);
            this.labelResultado.Size = new Size(660, 20);
            this.labelResultado.Font = new Font(Font, FontStyle.Bold);
            this.gridCoincidencias.Name = "gridCoincidencias";
            this.gridCoincidencias.Location = new Point(12, 70);
            this.gridCoincidencias.Size = new Size(660, 110);
            this.gridCoincidencias.ReadOnly = true;
            this.gridCoincidencias.AllowUserToAddRows = false;
            this.gridCoincidencias.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.textBoxXML.Name = "textBoxXML";
            this.textBoxXML.Location = new Point(12, 188);
            this.textBoxXML.Size = new Size(660, 220);
            this.textBoxXML.Multiline = true;
            this.textBoxXML.ReadOnly = true;
            this.textBoxXML.ScrollBars = ScrollBars.Both;
            this.buttonCerrar.Name = "buttonCerrar";
            this.buttonCerrar.Text = "Cerrar";
            this.buttonCerrar.Location = new Point(597, 416);
            this.buttonCerrar.Size = new Size(75, 25);
            this.buttonCerrar.DialogResult = DialogResult.OK;
            this.ClientSize = new Size(684, 451);
            this.Controls.AddRange(new Control[] { labelComprobante, labelResultado, gridCoincidencias, textBoxXML, buttonCerrar });
            this.AcceptButton = buttonCerrar;
            this.Text = "Verificación del XML";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.xLNP050101_Load);
        }
    }
}
