using System.Data;
using LORVAVEX.MINETRA.Satelites.Guardata.Core.EntityObjects;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects
{
    // A stored invoice and the list rows (LISTA, RFC, RAZONSOCIAL) of its verified RFC.
    public class CLS_ResultInfo
    {
        public CLS_gMaestraInfo Comprobante { get; set; }
        public string RFC { get; set; }
        public DataTable Coincidencias { get; set; }
    }
}
