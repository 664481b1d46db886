/*
 * Lets the user pick an article and a date range, then binds to a read-only grid what
 * CLS_ReportesDivisionBAL.CantidadVerificaciones returns for them. The combo's entries map by
 * position onto the Articulos array, and the query runs only when Consultar is clicked or Enter is
 * pressed through AcceptButton.
 */
using System;
using System.Windows.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Reportes;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;

namespace BlackListsNET.Forms.Reportes
{
    // Reporte Concentrado de Cantidad de Verificaciones: per division, the verifications of an article in a date range.
    public class xLNP200010 : Form
    {
        private Label labelArticulo;
        private ComboBox comboArticulo;
        private Label labelDesde;
        private DateTimePicker dateDesde;
        private Label labelHasta;
        private DateTimePicker dateHasta;
        private Button buttonConsultar;
        private DataGridView gridVerificaciones;
        private Button buttonCerrar;

        /// <summary>
        /// Kept in the same order as the combo items, so index 0 is Art69, 1 is Art69B and 2 is
        /// Art69BBis. Adding an entry to one list without the other breaks the lookup in
        /// buttonConsultar_Click.
        /// </summary>
        private static readonly CLS_Enums_Info.ArticleType[] Articulos = { CLS_Enums_Info.ArticleType.Art69, CLS_Enums_Info.ArticleType.Art69B, CLS_Enums_Info.ArticleType.Art69BBis };

        public xLNP200010()
        {
            InitializeComponent();
            // The combo is a DropDownList, so once index 0 is selected the user cannot clear it
            // and the Articulos lookup never sees -1.
            comboArticulo.SelectedIndex = 0;
            // Desde starts at midnight one month before today, while Hasta keeps the picker's
            // default of the current date and time.
            dateDesde.Value = DateTime.Today.AddMonths(-1);
        }

        private void buttonConsultar_Click(object sender, EventArgs e)
        {
            try
            {
                gridVerificaciones.DataSource = new CLS_ReportesDivisionBAL().CantidadVerificaciones(Articulos[comboArticulo.SelectedIndex], dateDesde.Value, dateHasta.Value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.labelArticulo = new Label();
            this.comboArticulo = new ComboBox();
            this.labelDesde = new Label();
            this.dateDesde = new DateTimePicker();
            this.labelHasta = new Label();
            this.dateHasta = new DateTimePicker();
            this.buttonConsultar = new Button();
            this.gridVerificaciones = new DataGridView();
            this.buttonCerrar = new Button();
            this.SuspendLayout();
            this.labelArticulo.Location = new System.Drawing.Point(12, 15);
            this.labelArticulo.Size = new System.Drawing.Size(55, 20);
            this.labelArticulo.Text = "Artículo:";
            this.comboArticulo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboArticulo.Items.AddRange(new object[] { "Artículo 69", "Artículo 69-B", "Artículo 69-B Bis" });
            this.comboArticulo.Location = new System.Drawing.Point(70, 12);
            this.comboArticulo.Name = "comboArticulo";
            this.comboArticulo.Size = new System.Drawing.Size(130, 21);
            this.labelDesde.Location = new System.Drawing.Point(215, 15);
            this.labelDesde.Size = new System.Drawing.Size(45, 20);
            this.labelDesde.Text = "Desde:";
            this.dateDesde.Format = DateTimePickerFormat.Short;
            this.dateDesde.Location = new System.Drawing.Point(260, 12);
            this.dateDesde.Name = "dateDesde";
            this.dateDesde.Size = new System.Drawing.Size(100, 20);
            this.labelHasta.Location = new System.Drawing.Point(370, 15);
            this.labelHasta.Size = new System.Drawing.Size(45, 20);
            this.labelHasta.Text = "Hasta:";
            this.dateHasta.Format = DateTimePickerFormat.Short;
            this.dateHasta.Location = new System.Drawing.Point(415, 12);
            this.dateHasta.Name = "dateHasta";
            this.dateHasta.Size = new System.Drawing.Size(100, 20);
            this.buttonConsultar.Location = new System.Drawing.Point(527, 10);
            this.buttonConsultar.Name = "buttonConsultar";
            this.buttonConsultar.Size = new System.Drawing.Size(75, 25);
            this.buttonConsultar.Text = "Consultar";
            this.buttonConsultar.Click += new EventHandler(this.buttonConsultar_Click);
            this.gridVerificaciones.AllowUserToAddRows = false;
            this.gridVerificaciones.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridVerificaciones.Location = new System.Drawing.Point(12, 45);
            this.gridVerificaciones.Name = "gridVerificaciones";
            this.gridVerificaciones.ReadOnly = true;
            this.gridVerificaciones.Size = new System.Drawing.Size(590, 300);
            this.buttonCerrar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCerrar.DialogResult = DialogResult.Cancel;
            this.buttonCerrar.Location = new System.Drawing.Point(527, 355);
            this.buttonCerrar.Size = new System.Drawing.Size(75, 25);
            this.buttonCerrar.Text = "Cerrar";
            this.CancelButton = this.buttonCerrar;
            this.AcceptButton = this.buttonConsultar;
            this.ClientSize = new System.Drawing.Size(614, 392);
            this.Controls.AddRange(new Control[] { this.labelArticulo, this.comboArticulo, this.labelDesde, this.dateDesde, this.labelHasta, this.dateHasta, this.buttonConsultar, this.gridVerificaciones, this.buttonCerrar });
            this.Name = "xLNP200010";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte Concentrado de Cantidad de Verificaciones";
            this.ResumeLayout(false);
        }
    }
}
