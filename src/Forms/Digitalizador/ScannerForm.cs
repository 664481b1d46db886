using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;

namespace BlackListsNET.Forms.Digitalizador
{
    // Digitalizador: the documents attached to an RFC for a list; new ones are files picked from disk (no scanner device).
    public class ScannerForm : Form
    {
        private Label labelRFC;
        private ListBox listBoxAdjuntos;
        private Button buttonAgregar;
        private Button buttonCerrar;

        public ScannerForm()
        {
            InitializeComponent();
        }

        public string RFC { get; set; }
        public CLS_Enums_Info.OriginType Origen { get; set; }
        public CLS_Enums_Info.ArticleType Articulo { get; set; }

        private void ScannerForm_Load(object sender, EventArgs e)
        {
            labelRFC.Text = string.Format("RFC: {0}    Origen: {1}    Lista: {2}", RFC, Origen.ToString().ToUpper(), CLS_VerificationLNBL.Nombre(Articulo));
            CargarAdjuntos();
        }

        private void CargarAdjuntos()
        {
            listBoxAdjuntos.Items.Clear();
            foreach (DataRow fila in new CLS_AdjuntosBAL().Adjuntos(RFC, Articulo).Rows)
                listBoxAdjuntos.Items.Add(fila["Archivo"].ToString());
        }

        private void buttonAgregar_Click(object sender, EventArgs e)
        {
            using (var dialogo = new OpenFileDialog { Title = "Documentos a adjuntar", Multiselect = true })
            {
                if (dialogo.ShowDialog() != DialogResult.OK)
                    return;
                foreach (string archivo in dialogo.FileNames)
                    new CLS_AdjuntosBAL().Guardar(RFC, Origen, Articulo, Path.GetFileName(archivo), File.ReadAllBytes(archivo));
            }
            CargarAdjuntos();
        }

        private void InitializeComponent()
        {
            this.labelRFC = new Label();
            this.listBoxAdjuntos = new ListBox();
            this.buttonAgregar = new Button();
            this.buttonCerrar = new Button();
            this.SuspendLayout();
            this.labelRFC.Location = new System.Drawing.Point(12, 12);
            this.labelRFC.Name = "labelRFC";
            this.labelRFC.Size = new System.Drawing.Size(460, 20);
            this.listBoxAdjuntos.Location = new System.Drawing.Point(12, 38);
            this.listBoxAdjuntos.Name = "listBoxAdjuntos";
            this.listBoxAdjuntos.Size = new System.Drawing.Size(460, 160);
            this.buttonAgregar.Location = new System.Drawing.Point(276, 208);
            this.buttonAgregar.Size = new System.Drawing.Size(115, 25);
            this.buttonAgregar.Text = "Agregar archivo...";
            this.buttonAgregar.Click += new EventHandler(this.buttonAgregar_Click);
            this.buttonCerrar.DialogResult = DialogResult.Cancel;
            this.buttonCerrar.Location = new System.Drawing.Point(397, 208);
            this.buttonCerrar.Size = new System.Drawing.Size(75, 25);
            this.buttonCerrar.Text = "Cerrar";
            this.CancelButton = this.buttonCerrar;
            this.ClientSize = new System.Drawing.Size(484, 245);
            this.Controls.AddRange(new Control[] { this.labelRFC, this.listBoxAdjuntos, this.buttonAgregar, this.buttonCerrar });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScannerForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Digitalizador";
            this.Load += new EventHandler(this.ScannerForm_Load);
            this.ResumeLayout(false);
        }
    }
}
