using System;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Comprobantes
{
    public class ComprobantesBAL
    {
        private const string Titulo = "Stored invoices by id (VERXML*, DESCXML*, VERPDF*, DESCPDF*) and CLS_Execute";

        public CLS_ResultInfo GetResult(int id, CLS_Enums_Info.InvoicesModule module)
        {
            throw new NotImplementedException(Titulo);
        }

        public void DownloadXMLSubSet(string ids, CLS_Enums_Info.InvoicesModule module, string directory)
        {
            throw new NotImplementedException(Titulo);
        }

        public void VisualizarPDFSubSet(string ids, CLS_Enums_Info.InvoicesModule module, CLS_Enums_Info.eCFDDirection direction)
        {
            throw new NotImplementedException(Titulo);
        }

        public void DownloadPDFSubSet(string ids, CLS_Enums_Info.InvoicesModule module, string directory, CLS_Enums_Info.eCFDDirection direction)
        {
            throw new NotImplementedException(Titulo);
        }
    }
}
