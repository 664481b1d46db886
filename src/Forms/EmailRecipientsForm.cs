using System;
using System.Windows.Forms;

namespace BlackListsNET.Forms
{
    // Asks the addresses (To, CC) of a result mail; Cancelacion stays true unless Aceptar is pressed.
    public class EmailRecipientsForm : Form
    {
        public DevExpress.XtraEditors.TextEdit textEditEmailPara;
        public DevExpress.XtraEditors.TextEdit textEditEmailCC;
        private Label labelPara;
        private Label labelCC;
        private Button buttonAceptar;
        private Button buttonCancelar;

        public EmailRecipientsForm()
        {
            InitializeComponent();
        }

        public bool Cancelacion { get; set; } = true;

        private void buttonAceptar_Click(object sender, EventArgs e)
        {
            Cancelacion = false;
            Close();
        }

        private void InitializeComponent()
        {
            this.labelPara = new Label();
            this.labelCC = new Label();
            this.textEditEmailPara = new DevExpress.XtraEditors.TextEdit();
            this.textEditEmailCC = new DevExpress.XtraEditors.TextEdit();
            this.buttonAceptar = new Button();
            this.buttonCancelar = new Button();
            this.SuspendLayout();
            this.labelPara.Location = new System.Drawing.Point(12, 15);
            this.labelPara.Size = new System.Drawing.Size(40, 20);
            this.labelPara.Text = "Para:";
            this.textEditEmailPara.Location = new System.Drawing.Point(55, 12);
            this.textEditEmailPara.Name = "textEditEmailPara";
            this.textEditEmailPara.Size = new System.Drawing.Size(380, 20);
            this.labelCC.Location = new System.Drawing.Point(12, 45);
            this.labelCC.Size = new System.Drawing.Size(40, 20);
            this.labelCC.Text = "CC:";
            this.textEditEmailCC.Location = new System.Drawing.Point(55, 42);
            this.textEditEmailCC.Name = "textEditEmailCC";
            this.textEditEmailCC.Size = new System.Drawing.Size(380, 20);
            this.buttonAceptar.Location = new System.Drawing.Point(279, 75);
            this.buttonAceptar.Size = new System.Drawing.Size(75, 25);
            this.buttonAceptar.Text = "Aceptar";
            this.buttonAceptar.Click += new EventHandler(this.buttonAceptar_Click);
            this.buttonCancelar.DialogResult = DialogResult.Cancel;
            this.buttonCancelar.Location = new System.Drawing.Point(360, 75);
            this.buttonCancelar.Size = new System.Drawing.Size(75, 25);
            this.buttonCancelar.Text = "Cancelar";
            this.AcceptButton = this.buttonAceptar;
            this.CancelButton = this.buttonCancelar;
            this.ClientSize = new System.Drawing.Size(450, 112);
            this.Controls.AddRange(new Control[] { this.labelPara, this.textEditEmailPara, this.labelCC, this.textEditEmailCC, this.buttonAceptar, this.buttonCancelar });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmailRecipientsForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Destinatarios del correo";
            this.ResumeLayout(false);
        }
    }
}
