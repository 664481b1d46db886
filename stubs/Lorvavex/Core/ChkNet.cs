// Stand-in for the maker's (LORVAVEX) framework CHK.Net projects and satellites, written from its callers.
using System;
using System.Collections.Generic;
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
        public string Name { get; set; }
    }
}

namespace LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer
{
    public class CLS_Project
    {
        public CLS_ProjectInfo GetProjectFromSys(int id)
        {
            return GetProjectsFromSys().Find(p => p.Id == id);
        }

        // Projects.sys: one project per line, Id|ConfigurationName|Server|User|Password|EstuderDatabase|PasswordDatabase|EbookDatabase
        public List<CLS_ProjectInfo> GetProjectsFromSys()
        {
            var projects = new List<CLS_ProjectInfo>();
            string path = ConfigurationManager.AppSettings["ProjectsSys"];
            if (string.IsNullOrEmpty(path))
                return projects;
            if (!Path.IsPathRooted(path))
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            if (!File.Exists(path))
                return projects;
            foreach (string line in File.ReadAllLines(path))
            {
                if (string.IsNullOrWhiteSpace(line) || line.TrimStart().StartsWith("#"))
                    continue;
                string[] f = line.Split('|');
                if (f.Length < 8 || !int.TryParse(f[0].Trim(), out int projectId))
                    continue;
                projects.Add(new CLS_ProjectInfo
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
                });
            }
            return projects;
        }
    }

    // The satellites installed in the project: the rows their installation scripts add to eBook_Satelites.
    public class CLS_SatelliteBAL
    {
        public CLS_SatelliteInfo GetSatellite(string name)
        {
            try
            {
                return LORVAVEX.MINETRA.CoreFoundation.eBook.BookSql.Table("SELECT Nombre FROM eBook_Satelites WHERE Nombre = @nombre",
                    new MySqlConnector.MySqlParameter("@nombre", name)).Rows.Count == 0 ? null : new CLS_SatelliteInfo { Name = name };
            }
            catch (MySqlConnector.MySqlException ex) when (ex.ErrorCode == MySqlConnector.MySqlErrorCode.NoSuchTable)
            {
                return null;
            }
        }
    }
}
