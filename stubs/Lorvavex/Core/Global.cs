// Stand-in for the maker's (LORVAVEX) framework globals (CONFIG, gUsuario), written from its callers.
namespace LORVAVEX.PROCNASA.GLOBAL
{
    public static class CONFIG
    {
        public static string DbEstuder { get; set; }
        public static string DbPass { get; set; }
        public static string DbSystem { get; set; }
        public static string Password { get; set; }
        public static string ProjectName { get; set; }
        public static string Server { get; set; }
        public static string Username { get; set; }
        public static string LicenseCode { get; set; }
        public static string ProjectCode { get; set; }
        public static string LicenseObjectId { get; set; }
        public static string LicenseSerial { get; set; }
        public static string SystemConnectionString { get; set; }
        public static string PassConnectionString { get; set; }
        public static string EstuderConnectionString { get; set; }
        public static string CONN_STRING_SIST { get; set; }
        public static string CONN_STRING_PASS { get; set; }
        public static string CONN_STRING_BOOK { get; set; }
        public static string CLAVE_SISTEMA { get; set; }
    }

    public static class gUsuario
    {
        public static string Login { get; set; }
    }
}
