using System.Data;
using System.Windows.Forms;

namespace BlackListsNET.Forms
{
    // What the oficios history screens share (OfficeHistoryForm DOF, NotificationHistoryForm notifications): the
    // downloaded oficios in a grid whose find text (gridViewOficial.FindFilterText) filters the rows.
    public abstract class OficiosHistoryForm : Form
    {
        private DevExpress.XtraGrid.GridControl gridControlOficial;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewOficial;

        public OficiosHistoryForm()
        {
            InitializeComponent();
            // Virtual call during construction: a subclass's Oficios runs before its own
            // constructor body, so it cannot use instance state.
            gridControlOficial.DataSource = Oficios();
        }

        protected abstract DataTable Oficios();

        private void InitializeComponent()
        {
            this.gridControlOficial = new DevExpress.XtraGrid.GridControl();
            this.gridViewOficial = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOficial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOficial)).BeginInit();
            this.SuspendLayout();
            this.gridControlOficial.Dock = DockStyle.Fill;
            this.gridControlOficial.MainView = this.gridViewOficial;
            this.gridControlOficial.Name = "gridControlOficial";
            this.gridControlOficial.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewOficial });
            this.gridViewOficial.GridControl = this.gridControlOficial;
            this.gridViewOficial.Name = "gridViewOficial";
            this.gridViewOficial.OptionsBehavior.Editable = false;
            this.gridViewOficial.OptionsFind.AlwaysVisible = true;
            this.ClientSize = new System.Drawing.Size(900, 450);
            this.Controls.Add(this.gridControlOficial);
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOficial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOficial)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
