using System;
using System.Linq;
using System.Windows.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;

namespace BlackListsNET.Forms
{
    // Origen de los RFC: the caller fills the combo with the OriginType names; the suppliers and/or clients
    // catalogues or an Excel file are offered (aliases and other origins are dropped).
    public class OriginSelectionForm : Form
    {
        private static readonly string[] Ofrecidos = { "Proveedor", "Cliente", "Ambos", "Excel" };

        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditOrigen;
        private Label labelOrigen;
        private CheckBox checkBoxIncidencias;
        private Button buttonAceptar;
        private Button buttonCancelar;

        public OriginSelectionForm()
        {
            InitializeComponent();
        }

        public CLS_Enums_Info.OriginType Origin { get; set; }
        public CLS_Enums_Info.SeeRFCIncidents SeeRFCIncidents { get; set; }

        private void OriginSelectionForm_Load(object sender, EventArgs e)
        {
            var items = comboBoxEditOrigen.Properties.Items;
            // Keeps only the offered names the caller already put in the combo, in Ofrecidos
            // order; anything else is dropped.
            object[] ofrecidos = Ofrecidos.Where(items.Contains).ToArray<object>();
            items.Clear();
            items.AddRange(ofrecidos);
            // With none of them present the combo stays empty and Aceptar does nothing.
            comboBoxEditOrigen.SelectedIndex = items.Count > 0 ? 0 : -1;
        }

        private void buttonAceptar_Click(object sender, EventArgs e)
        {
            if (comboBoxEditOrigen.SelectedIndex < 0)
                return;
            // The item text must equal an OriginType name, or Enum.Parse throws.
            Origin = (CLS_Enums_Info.OriginType)Enum.Parse(typeof(CLS_Enums_Info.OriginType), comboBoxEditOrigen.SelectedItem.ToString());
            SeeRFCIncidents = checkBoxIncidencias.Checked ? CLS_Enums_Info.SeeRFCIncidents.Si : CLS_Enums_Info.SeeRFCIncidents.No;
            // Closes the modal dialog with OK; Cancelar returns Cancel through its own
            // DialogResult.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.labelOrigen = new Label();
            this.comboBoxEditOrigen = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkBoxIncidencias = new CheckBox();
            this.buttonAceptar = new Button();
            this.buttonCancelar = new Button();
            this.SuspendLayout();
            this.labelOrigen.Location = new System.Drawing.Point(12, 15);
            this.labelOrigen.Size = new System.Drawing.Size(110, 20);
            this.labelOrigen.Text = "Origen de los RFC:";
            this.comboBoxEditOrigen.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxEditOrigen.Location = new System.Drawing.Point(125, 12);
            this.comboBoxEditOrigen.Name = "comboBoxEditOrigen";
            this.comboBoxEditOrigen.Size = new System.Drawing.Size(200, 20);
            this.checkBoxIncidencias.Location = new System.Drawing.Point(125, 42);
            this.checkBoxIncidencias.Name = "checkBoxIncidencias";
            this.checkBoxIncidencias.Size = new System.Drawing.Size(220, 20);
            this.checkBoxIncidencias.Text = "Ver solo RFC con incidencias";
            this.buttonAceptar.Location = new System.Drawing.Point(169, 75);
            this.buttonAceptar.Name = "buttonAceptar";
            this.buttonAceptar.Size = new System.Drawing.Size(75, 25);
            this.buttonAceptar.Text = "Aceptar";
            this.buttonAceptar.Click += new EventHandler(this.buttonAceptar_Click);
            this.buttonCancelar.DialogResult = DialogResult.Cancel;
            this.buttonCancelar.Location = new System.Drawing.Point(250, 75);
            this.buttonCancelar.Name = "buttonCancelar";
            this.buttonCancelar.Size = new System.Drawing.Size(75, 25);
            this.buttonCancelar.Text = "Cancelar";
            this.AcceptButton = this.buttonAceptar;
            this.CancelButton = this.buttonCancelar;
            this.ClientSize = new System.Drawing.Size(345, 112);
            this.Controls.Add(this.labelOrigen);
            this.Controls.Add(this.comboBoxEditOrigen);
            this.Controls.Add(this.checkBoxIncidencias);
            this.Controls.Add(this.buttonAceptar);
            this.Controls.Add(this.buttonCancelar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OriginSelectionForm";
            this.Text = "Origen de los RFC";
            this.Load += new EventHandler(this.OriginSelectionForm_Load);
            this.ResumeLayout(false);
        }
    }
}
