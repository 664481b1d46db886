using System;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process
{
    public class CLS_DownloadBL
    {
        public CLS_DownloadBL(string s)
        {
        }

        public void Start()
        {
            throw new NotImplementedException("Local downloads of the lists (BLAB, BLAB2, BLAC, BLAO, BLAP) and the ListServer stand-in");
        }
    }
}
