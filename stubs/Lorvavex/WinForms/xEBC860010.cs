// Stand-in for the maker's (LORVAVEX) WinForms framework, written from its callers: the eBook companies (suppliers/clients) catalogue screen.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks;

namespace LORVAVEX.MINETRA.WinForms.eBook.Forms
{
    public class xEBC860010 : Form
    {
        public CTRL_SeguimientoEmpresas CtrL_SeguimientoEmpresas1;

        public xEBC860010()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            CtrL_SeguimientoEmpresas1 = new CTRL_SeguimientoEmpresas { Dock = DockStyle.Fill };
            Controls.Add(CtrL_SeguimientoEmpresas1);
            Name = "xEBC860010";
            Text = "Empresas";
            Size = new Size(700, 450);
            StartPosition = FormStartPosition.CenterScreen;
        }
    }

    // The companies (RFC, razón social) of one integrator book: the grid lists them, the boxes add or change one.
    public class CTRL_SeguimientoEmpresas : UserControl
    {
        private readonly CLS_IntegradorConfigBAL integradorBAL = new CLS_IntegradorConfigBAL();
        private int idConfig;
        private TextBox RFCTextBox;
        private TextBox RazonSocialTextBox;
        private Button AgregarButton;
        private Button GuardarButton;
        private Button EliminarButton;
        private DataGridView EmpresasGridView;

        public CTRL_SeguimientoEmpresas()
        {
            InitializeComponent();
        }

        public int idConfigIntegrador
        {
            get => idConfig;
            set { idConfig = value; LoadEmpresas(); }
        }

        private void InitializeComponent()
        {
            Panel top = new Panel { Dock = DockStyle.Top, Height = 70 };
            top.Controls.Add(new Label { Text = "RFC", Location = new Point(8, 10), AutoSize = true });
            RFCTextBox = new TextBox { Name = "RFCTextBox", Location = new Point(90, 7), Width = 150, MaxLength = 13 };
            top.Controls.Add(new Label { Text = "Razón social", Location = new Point(8, 40), AutoSize = true });
            RazonSocialTextBox = new TextBox { Name = "RazonSocialTextBox", Location = new Point(90, 37), Width = 330, MaxLength = 250 };
            AgregarButton = new Button { Name = "AgregarButton", Text = "Agregar", Location = new Point(440, 35) };
            GuardarButton = new Button { Name = "GuardarButton", Text = "Guardar", Location = new Point(520, 35) };
            EliminarButton = new Button { Name = "EliminarButton", Text = "Eliminar", Location = new Point(600, 35) };
            AgregarButton.Click += AgregarButton_Click;
            GuardarButton.Click += GuardarButton_Click;
            EliminarButton.Click += EliminarButton_Click;
            top.Controls.AddRange(new Control[] { RFCTextBox, RazonSocialTextBox, AgregarButton, GuardarButton, EliminarButton });
            EmpresasGridView = new DataGridView
            {
                Name = "EmpresasGridView",
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            EmpresasGridView.SelectionChanged += EmpresasGridView_SelectionChanged;
            EmpresasGridView.DataBindingComplete += (s, e) =>
            {
                if (EmpresasGridView.Columns.Contains("RazonSocial"))
                    EmpresasGridView.Columns["RazonSocial"].HeaderText = "Razón social";
            };
            Controls.Add(EmpresasGridView);
            Controls.Add(top);
        }

        private void LoadEmpresas()
        {
            EmpresasGridView.DataSource = integradorBAL.GetEmpresas(idConfig);
        }

        // RFC of the selected row; null when none is selected.
        private string SelectedRFC => (EmpresasGridView.CurrentRow?.DataBoundItem as DataRowView)?["RFC"].ToString();

        private void EmpresasGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (EmpresasGridView.CurrentRow?.DataBoundItem is DataRowView row)
            {
                RFCTextBox.Text = row["RFC"].ToString();
                RazonSocialTextBox.Text = row["RazonSocial"].ToString();
            }
        }

        private void AgregarButton_Click(object sender, EventArgs e)
        {
            Save(null);
        }

        private void GuardarButton_Click(object sender, EventArgs e)
        {
            if (SelectedRFC != null)
                Save(SelectedRFC);
        }

        private void Save(string rfcAnterior)
        {
            try
            {
                integradorBAL.SaveEmpresa(idConfig, rfcAnterior, RFCTextBox.Text, RazonSocialTextBox.Text);
                LoadEmpresas();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void EliminarButton_Click(object sender, EventArgs e)
        {
            if (SelectedRFC == null)
                return;
            integradorBAL.DeleteEmpresa(idConfig, SelectedRFC);
            LoadEmpresas();
        }
    }
}
