using System.Data;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer
{
    // The documents attached to an RFC for a list (BL_Adjuntos); the result grids mark them in ADJUNTOS.
    public class CLS_AdjuntosBAL
    {
        public DataTable Adjuntos(string rfc, CLS_Enums_Info.ArticleType articulo)
        {
            return new CLS_VerificacionLN_DAL().Adjuntos(rfc, (int)articulo);
        }

        public void Guardar(string rfc, CLS_Enums_Info.OriginType origen, CLS_Enums_Info.ArticleType articulo, string archivo, byte[] contenido)
        {
            new CLS_VerificacionLN_DAL().GuardarAdjunto(rfc, origen.ToString().ToUpper(), (int)articulo, archivo, contenido);
        }
    }
}
