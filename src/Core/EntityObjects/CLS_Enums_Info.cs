/*
 * Defines the integer codes that the verification, download and history code stores and compares,
 * such as the list article, the origin of the RFCs and the verification type. When aliases share a
 * value, ToString or Enum.GetName on that value may return any one of its names, while Enum.Parse
 * accepts every spelling.
 */
namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects
{
    // Names that callers use for the same thing share one value.
    public static class CLS_Enums_Info
    {
        /// <summary>
        /// General and Download both equal Local (1), so once stored as a number they cannot be
        /// told apart. WS is the only other value.
        /// </summary>
        public enum VerificationType
        {
            WS = 0,
            Local = 1,
            General = Local,
            Download = Local
        }

        /// <summary>
        /// Each spelling of article 69 is 0 and each spelling of 69-B is 1. The codes 2 to 6 each
        /// have a single name, except 5 (Notificaciones, NOT).
        /// </summary>
        public enum ArticleType
        {
            Art69 = 0,
            Articulo69 = Art69,
            Article69 = Art69,
            Art69B = 1,
            Articulo69B = Art69B,
            Article69B = Art69B,
            Article69_B = Art69B,
            Art69BBis = 2,
            Articulo69Extraordinario = 3,
            DOF = 4,
            Notificaciones = 5,
            NOT = Notificaciones,
            REPSE = 6
        }

        public enum OriginType
        {
            Ninguno = 0,
            none = Ninguno,
            Excel = 1,
            Systems = 2,
            Both = 3,
            Ambos = Both,
            Proveedor = 4,
            proveedores = Proveedor,
            Suppliers = Proveedor,
            /// <summary>
            /// Cliente, clientes, Clients and Receptor are all 5, the value the CLS_Eventos_DAL
            /// procedures test as pOrigen = 5 to use the receiver's RFC. Proveedor (4) and every
            /// other origin take the issuer's.
            /// </summary>
            Cliente = 5,
            clientes = Cliente,
            Clients = Cliente,
            Receptor = Cliente,
            Manual = 6,
            Factura = 7
        }

        /// <summary>
        /// Individual and individual are the same value, 1.
        /// </summary>
        public enum GeneralOrIndividual
        {
            General = 0,
            Individual = 1,
            individual = Individual
        }

        public enum OriginVerification
        {
            SAT_DOF = 0,
            Lite = 1,
            Interface = 2
        }

        public enum SaveInvoiceTotals
        {
            Totals = 0,
            Invoices = 1
        }

        public enum InvoicesModule
        {
            Cat_Clientes = 0,
            CxP = 1,
            CxC = 2,
            Local = 3
        }

        public enum ConcentratedReport
        {
            Simple = 0,
            Detallado = 1
        }

        public enum SendMail
        {
            No = 0,
            Si = 1
        }

        public enum DeleteFile
        {
            No = 0,
            Si = 1
        }

        public enum TotalInvoices
        {
            Total = 0,
            ListInv = 1
        }

        public enum eCFDDirection
        {
            GDA = 0,
            AUD = 1
        }

        public enum SeeRFCIncidents
        {
            No = 0,
            Si = 1
        }
    }
}
