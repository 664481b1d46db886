/*
 * A DownloadListsForm that changes only its name and caption, with Grupos fixed to
 * CLS_DownloadBL.DOF.
 */
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process;

namespace BlackListsNET.Forms
{
    // "Descargar DOF Local" (BLAO): the DOF publications.
    public class xLNP010111 : DownloadListsForm
    {
        public xLNP010111()
        {
            this.Name = "xLNP010111";
            this.Text = "Descargar DOF Local";
        }

        protected override string Grupos => CLS_DownloadBL.DOF;
    }
}
