using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.GeneralConfig;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer
{
    // History screens: the maker's backup of dated list files (BLAI), an RFC's entries (BLAJ) and the oficios (BLAS, BLAT).
    public class CLS_HistorialBAL
    {
        // The files the backup server offers: Fecha (its folder) and Archivo (the path under the server's URL).
        public DataTable ArchivosHistorial()
        {
            DataTable archivos = new DataTable();
            archivos.Columns.Add("Fecha");
            archivos.Columns.Add("Archivo");
            string indice;
            using (WebClient web = new WebClient { Encoding = Encoding.UTF8 })
            {
                try { indice = web.DownloadString(ConfigurationManager.AppSettings["UrlHistorial"]); }
                catch (WebException ex) { throw new Exception("No fue posible consultar el servidor de LORVAVEX: " + ex.Message, ex); }
            }
            foreach (string ruta in indice.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                archivos.Rows.Add(ruta.Contains("/") ? ruta.Substring(0, ruta.IndexOf('/')) : "", ruta);
            return archivos;
        }

        // Downloads the chosen files into DirDescargaCSV as <fecha>_<archivo>; returns where they landed.
        public string[] DescargarHistorial(string[] rutas)
        {
            string dir = new CLS_ConfiguracionLNBAL().GetGeneralConfigInfo()?.DirDescargaCSV;
            if (string.IsNullOrEmpty(dir))
                throw new Exception("No se ha configurado la carpeta de descarga, favor de capturarla en la Configuración General.");
            Directory.CreateDirectory(dir);
            using (WebClient web = new WebClient())
                return rutas.Select(ruta =>
                {
                    string archivo = Path.Combine(dir, ruta.Replace('/', '_'));
                    web.DownloadFile(new Uri(new Uri(ConfigurationManager.AppSettings["UrlHistorial"]), ruta), archivo);
                    return archivo;
                }).ToArray();
        }

        // rfcs: one or more RFCs separated by commas, spaces or lines.
        public DataTable HistorialRFC(string rfcs)
        {
            string[] lista = rfcs.Split(new[] { ',', ';', ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(r => r.ToUpperInvariant()).Distinct().ToArray();
            if (lista.Length == 0)
                throw new Exception("Capture al menos un RFC.");
            return new CLS_Historial_DAL().HistorialRFC(lista);
        }

        public DataTable OficiosDOF() => new CLS_Historial_DAL().Oficios("BL_PublicacionesDOF");

        public DataTable OficiosNotificaciones() => new CLS_Historial_DAL().Oficios("BL_Notificaciones");
    }
}
