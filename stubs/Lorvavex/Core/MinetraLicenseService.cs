// Stand-in for the maker's (LORVAVEX) licence web service proxy, written from its callers: it always refuses.
using System;

namespace LORVAVEX.MINETRA.CoreFoundation.MinetraLicenseService
{
    public class AuthSoapHd
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class CLS_ProjectInfo
    {
        public int Id { get; set; }
        public string ConfigurationName { get; set; }
        public string PasswordServer { get; set; }
        public string PasswordUser { get; set; }
        public string PasswordPassword { get; set; }
        public string EstuderDatabsase { get; set; }
        public string PasswordDatabase { get; set; }
        public string EbookDatabase { get; set; }
        public string LicenseObjectId { get; set; }
    }

    public class Service : IDisposable
    {
        public AuthSoapHd AuthSoapHdValue { get; set; }

        public CLS_ProjectInfo GetProject(int id)
        {
            return null;
        }

        public void Dispose()
        {
        }
    }
}
