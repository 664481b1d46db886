// Stand-in for the maker's (LORVAVEX) WinForms framework, written from its callers: the eBook document screen (company data).
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LORVAVEX.MINETRA.CoreFoundation.eBOOK.BusinessLayer;

namespace LORVAVEX.MINETRA.WinForms.eBook.Forms
{
    // One document of a book: shows its fields, "Guardar" saves it and closes (a folio not saved yet is issued then).
    public class xEBC110014 : Form
    {
        private readonly CLS_Book bookBAL = new CLS_Book();
        private TextBox RFCTextBox;
        private TextBox RazonSocialTextBox;
        private TextBox DomicilioTextBox;
        private Button GuardarButton;

        public xEBC110014()
        {
            InitializeComponent();
        }

        // This screen shows a single document, with no moving between documents.
        public bool OnlyOneDocument { get; set; }

        public int BookId { get; set; }

        public int DocumentNumber { get; set; }

        private void InitializeComponent()
        {
            RFCTextBox = AddField("RFC", "RFCTextBox", 10, 13);
            RazonSocialTextBox = AddField("Razón social", "RazonSocialTextBox", 40, 250);
            DomicilioTextBox = AddField("Domicilio", "DomicilioTextBox", 70, 500);
            GuardarButton = new Button { Name = "GuardarButton", Text = "Guardar", Location = new Point(100, 105) };
            GuardarButton.Click += GuardarButton_Click;
            Controls.Add(GuardarButton);
            Name = "xEBC110014";
            Text = "Datos de la Empresa";
            Size = new Size(520, 190);
            StartPosition = FormStartPosition.CenterScreen;
            Load += xEBC110014_Load;
        }

        private TextBox AddField(string caption, string name, int top, int maxLength)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(10, top + 3), AutoSize = true });
            TextBox box = new TextBox { Name = name, Location = new Point(100, top), Width = 390, MaxLength = maxLength };
            Controls.Add(box);
            return box;
        }

        private void xEBC110014_Load(object sender, EventArgs e)
        {
            DataRow doc = bookBAL.GetDocument(BookId, DocumentNumber);
            if (doc == null)
                return;
            RFCTextBox.Text = doc["RFC"].ToString();
            RazonSocialTextBox.Text = doc["RazonSocial"].ToString();
            DomicilioTextBox.Text = doc["Domicilio"].ToString();
        }

        private void GuardarButton_Click(object sender, EventArgs e)
        {
            DocumentNumber = bookBAL.SaveDocument(BookId, DocumentNumber, RFCTextBox.Text.Trim().ToUpper(), RazonSocialTextBox.Text.Trim(), DomicilioTextBox.Text.Trim());
            Close();
        }
    }
}
