using System.Data;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;

namespace BlackListsNET.Forms
{
    // "Historial Oficios NOT." (BLAS): the notifications downloaded.
    public class NotificationHistoryForm : OficiosHistoryForm
    {
        public NotificationHistoryForm()
        {
            this.Name = "NotificationHistoryForm";
            this.Text = "Historial Oficios Notificaciones";
        }

        /// <summary>
        /// Runs from the base constructor, before this constructor's body sets Name and Text.
        /// </summary>
        protected override DataTable Oficios() => new CLS_HistorialBAL().OficiosNotificaciones();
    }
}
