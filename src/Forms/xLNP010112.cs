/*
 * A DownloadListsForm that changes only its name and caption, with Grupos fixed to
 * CLS_DownloadBL.NOT.
 */
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process;

namespace BlackListsNET.Forms
{
    // "Descargar NOT Local" (BLAP): the notifications.
    public class xLNP010112 : DownloadListsForm
    {
        public xLNP010112()
        {
            this.Name = "xLNP010112";
            this.Text = "Descargar NOT Local";
        }

        protected override string Grupos => CLS_DownloadBL.NOT;
    }
}
