using System;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects
{
    public class CLS_HistorialVerificacionArticulo69Info
    {
        public int Id { get; set; }
        public DateTime Fecha { get; set; }
    }
}
