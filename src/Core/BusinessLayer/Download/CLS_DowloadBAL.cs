namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Download
{
    public class CLS_DowloadBAL
    {
        // The download already stores the 69-B stage dates as DATE columns (CLS_DownloadBL), which the
        // events procedures read as they are, so there is nothing left to convert here.
        public void UpdateFormatDates(string connectionString)
        {
        }
    }
}
