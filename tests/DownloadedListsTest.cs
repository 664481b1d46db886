/*
 * Gives subclasses a database holding lists that were really downloaded. It empties and rebuilds
 * the database, saves download folders under temp and starts the server. It then runs one
 * CLS_DownloadBL download before any test body runs.
 */
using System;
using System.Configuration;
using System.IO;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.GeneralConfig;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.GeneralConfig;
using ListServer;

namespace BlackListsNET.Tests
{
    // Starts from a database built by the CHK, with the download folders under temp and the lists downloaded for
    // real from an in-test ListServer serving stubs/ListServer/data.
    public abstract class DownloadedListsTest : IDisposable
    {
        protected readonly string temp = Path.Combine(Path.GetTempPath(), "blacklists-" + Guid.NewGuid().ToString("N"));
        protected readonly ListServerHost server;

        protected DownloadedListsTest()
        {
            UiTest.EmptyDatabase();
            new CHKBlackListsNET().ExecuteAssemblyBookStructure();
            new CLS_ConfiguracionLNBAL().SaveGeneralConfigInfo(new CLS_ConfiguracionLNInfo { DirDescargaCSV = Path.Combine(temp, "csv"), DirDescargaXML = Path.Combine(temp, "xml") });
            // The server serves the stub folder itself rather than a copy, so subclasses must
            // leave those files unchanged.
            server = new ListServerHost(new Uri(ConfigurationManager.AppSettings["UrlArticulo69B"]).Port,
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/ListServer/data"));
            server.Start();
            new CLS_DownloadBL("").Start();
        }

        public void Dispose()
        {
            server.Stop();
            if (Directory.Exists(temp))
                Directory.Delete(temp, true);
        }
    }
}
