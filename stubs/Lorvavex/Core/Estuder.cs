// Stand-in for the maker's (LORVAVEX) framework Estuder configuration entity, written from its callers.
namespace LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects
{
    public class CLS_EstuderConfigurationInfo
    {
        public bool IsProxy { get; set; }
        public string ProxyServer { get; set; }
        public int ProxyPort { get; set; }
        public string ProxyLogin { get; set; }
        public string ProxyPass { get; set; }
    }
}
