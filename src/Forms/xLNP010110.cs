using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process;

namespace BlackListsNET.Forms
{
    // "Descargar SAT Local" (BLAB, BLAB2): the Article 69 and 69-B lists, and 69-B Bis when asked.
    public class xLNP010110 : DownloadListsForm
    {
        public xLNP010110()
        {
            this.Name = "xLNP010110";
            this.Text = "Descargar SAT Local";
        }

        public bool DownloadArticle69BBis { get; set; }

        protected override string Grupos => DownloadArticle69BBis ? CLS_DownloadBL.SAT + "," + CLS_DownloadBL.SAT69BBIS : CLS_DownloadBL.SAT;
    }
}
