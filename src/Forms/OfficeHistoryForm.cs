using System.Data;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;

namespace BlackListsNET.Forms
{
    // "Historial Oficios DOF" (BLAT): the DOF publications downloaded.
    public class OfficeHistoryForm : OficiosHistoryForm
    {
        public OfficeHistoryForm()
        {
            this.Name = "OfficeHistoryForm";
            this.Text = "Historial Oficios DOF";
        }

        /// <summary>
        /// Called from the base constructor, so it must not rely on fields this class sets.
        /// </summary>
        protected override DataTable Oficios() => new CLS_HistorialBAL().OficiosDOF();
    }
}
