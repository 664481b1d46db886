// Stand-in for the maker's (LORVAVEX) framework CHK.Net projects and satellites, written from its callers.
using System;
using System.Configuration;
using System.IO;
using LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects;

namespace LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects
{
    public class CLS_ProjectInfo
    {
        public int Id { get; set; }
        public int IdSerial { get; set; }
        public string ConfigurationName { get; set; }
        public string PasswordServer { get; set; }
        public string PasswordUser { get; set; }
        public string PasswordPassword { get; set; }
        public string EstuderDatabase { get; set; }
        public string PasswordDatabase { get; set; }
        public string EbookDatabase { get; set; }
        public string LicenseObjectId { get; set; }
        public string LicenseSerial { get; set; }
    }

    public class CLS_SatelliteInfo
    {
    }
}

namespace LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer
{
    public class CLS_Project
    {
        // Projects.sys: one project per line, Id|ConfigurationName|Server|User|Password|EstuderDatabase|PasswordDatabase|EbookDatabase
        public CLS_ProjectInfo GetProjectFromSys(int id)
        {
            string path = ConfigurationManager.AppSettings["ProjectsSys"];
            if (string.IsNullOrEmpty(path))
                return null;
            if (!Path.IsPathRooted(path))
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            if (!File.Exists(path))
                return null;
            foreach (string line in File.ReadAllLines(path))
            {
                if (string.IsNullOrWhiteSpace(line) || line.TrimStart().StartsWith("#"))
                    continue;
                string[] f = line.Split('|');
                if (f.Length < 8 || !int.TryParse(f[0].Trim(), out int projectId) || projectId != id)
                    continue;
                return new CLS_ProjectInfo
                {
                    Id = projectId,
                    ConfigurationName = f[1].Trim(),
                    PasswordServer = f[2].Trim(),
                    PasswordUser = f[3].Trim(),
                    PasswordPassword = f[4].Trim(),
                    EstuderDatabase = f[5].Trim(),
                    PasswordDatabase = f[6].Trim(),
                    EbookDatabase = f[7].Trim(),
                    IdSerial = 0,
                    LicenseSerial = ""
                };
            }
            return null;
        }
    }

    public class CLS_SatelliteBAL
    {
        public CLS_SatelliteInfo GetSatellite(string name)
        {
            throw new NotImplementedException("Actions on verification results");
        }
    }
}
