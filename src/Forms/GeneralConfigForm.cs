using System;
using System.Windows.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.GeneralConfig;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.GeneralConfig;

namespace BlackListsNET.Forms
{
    // Configuración General: the download folders of the lists (CSV) and of the DOF publications and notifications (XML),
    // and the recipients of the automatic result mails.
    public class GeneralConfigForm : Form
    {
        private Label labelCSV;
        private Label labelXML;
        private TextBox textBoxDirDescargaCSV;
        private TextBox textBoxDirDescargaXML;
        private Label labelCorreo;
        private TextBox textBoxCorreoDestinatarios;
        private Button buttonGuardar;
        private Button buttonCancelar;

        public GeneralConfigForm()
        {
            InitializeComponent();
        }

        private void GeneralConfigForm_Load(object sender, EventArgs e)
        {
            CLS_ConfiguracionLNInfo configInfo = new CLS_ConfiguracionLNBAL().GetGeneralConfigInfo();
            if (configInfo != null)
            {
                textBoxDirDescargaCSV.Text = configInfo.DirDescargaCSV;
                textBoxDirDescargaXML.Text = configInfo.DirDescargaXML;
                textBoxCorreoDestinatarios.Text = configInfo.CorreoDestinatarios;
            }
        }

        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textBoxDirDescargaCSV.Text) || string.IsNullOrWhiteSpace(textBoxDirDescargaXML.Text))
            {
                MessageBox.Show("Capture las carpetas de descarga CSV y XML.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            new CLS_ConfiguracionLNBAL().SaveGeneralConfigInfo(new CLS_ConfiguracionLNInfo
            {
                DirDescargaCSV = textBoxDirDescargaCSV.Text.Trim(),
                DirDescargaXML = textBoxDirDescargaXML.Text.Trim(),
                CorreoDestinatarios = textBoxCorreoDestinatarios.Text.Trim()
            });
            MessageBox.Show("Configuración guardada correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        private void InitializeComponent()
        {
            this.labelCSV = new Label();
            this.labelXML = new Label();
            this.textBoxDirDescargaCSV = new TextBox();
            this.textBoxDirDescargaXML = new TextBox();
            this.labelCorreo = new Label();
            this.textBoxCorreoDestinatarios = new TextBox();
            this.buttonGuardar = new Button();
            this.buttonCancelar = new Button();
            this.SuspendLayout();
            this.labelCSV.Location = new System.Drawing.Point(12, 15);
            this.labelCSV.Size = new System.Drawing.Size(160, 20);
            this.labelCSV.Text = "Carpeta de descarga CSV:";
            this.textBoxDirDescargaCSV.Location = new System.Drawing.Point(175, 12);
            this.textBoxDirDescargaCSV.Name = "textBoxDirDescargaCSV";
            this.textBoxDirDescargaCSV.Size = new System.Drawing.Size(360, 20);
            this.labelXML.Location = new System.Drawing.Point(12, 45);
            this.labelXML.Size = new System.Drawing.Size(160, 20);
            this.labelXML.Text = "Carpeta de descarga XML:";
            this.textBoxDirDescargaXML.Location = new System.Drawing.Point(175, 42);
            this.textBoxDirDescargaXML.Name = "textBoxDirDescargaXML";
            this.textBoxDirDescargaXML.Size = new System.Drawing.Size(360, 20);
            this.labelCorreo.Location = new System.Drawing.Point(12, 75);
            this.labelCorreo.Size = new System.Drawing.Size(160, 20);
            this.labelCorreo.Text = "Correo destinatarios:";
            this.textBoxCorreoDestinatarios.Location = new System.Drawing.Point(175, 72);
            this.textBoxCorreoDestinatarios.Name = "textBoxCorreoDestinatarios";
            this.textBoxCorreoDestinatarios.Size = new System.Drawing.Size(360, 20);
            this.buttonGuardar.Location = new System.Drawing.Point(379, 110);
            this.buttonGuardar.Name = "buttonGuardar";
            this.buttonGuardar.Size = new System.Drawing.Size(75, 25);
            this.buttonGuardar.Text = "Guardar";
            this.buttonGuardar.Click += new EventHandler(this.buttonGuardar_Click);
            this.buttonCancelar.DialogResult = DialogResult.Cancel;
            this.buttonCancelar.Location = new System.Drawing.Point(460, 110);
            this.buttonCancelar.Size = new System.Drawing.Size(75, 25);
            this.buttonCancelar.Text = "Cancelar";
            this.AcceptButton = this.buttonGuardar;
            this.CancelButton = this.buttonCancelar;
            this.ClientSize = new System.Drawing.Size(550, 148);
            this.Controls.AddRange(new Control[] { this.labelCSV, this.textBoxDirDescargaCSV, this.labelXML, this.textBoxDirDescargaXML, this.labelCorreo, this.textBoxCorreoDestinatarios, this.buttonGuardar, this.buttonCancelar });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeneralConfigForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configuración General";
            this.Load += new EventHandler(this.GeneralConfigForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
