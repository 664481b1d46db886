namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.GeneralConfig
{
    public class CLS_ConfiguracionLNInfo
    {
        public string DirDescargaCSV { get; set; }
        public string DirDescargaXML { get; set; }
        // Where the unattended downloads (AutoSend) mail their result; addresses separated by commas.
        public string CorreoDestinatarios { get; set; }
    }
}
