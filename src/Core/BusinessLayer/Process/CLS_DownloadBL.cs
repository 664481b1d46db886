/*
 * Start checks both download folders and downloads every selected list file before reading any of
 * them. It then handles one list at a time in Listas order: it reads the file, replaces that
 * list's rows in its table, logs the list and adds it to Resultado. A failed download therefore
 * stops the run before any table changes, while a bad cell stops it after the earlier lists were
 * already replaced. The column arrays map file column positions to table columns, and LeerLista
 * reuses the same readers without touching the database.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.GeneralConfig;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.DataLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.GeneralConfig;
using Microsoft.VisualBasic.FileIO;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process
{
    // Downloads the lists from App.config's URLs into the configured folders, replaces each list table's rows
    // with the file's rows and logs each list (screens BLAB, BLAB2, BLAO, BLAP and the headless BLAC).
    public class CLS_DownloadBL
    {
        /// <summary>
        /// The group names that the constructor's argument is matched against, case-sensitively.
        /// </summary>
        public const string SAT = "SAT", SAT69BBIS = "SAT69BBIS", DOF = "DOF", NOT = "NOT";

        private static readonly string[] ColumnasArt69 = { "RFC", "RAZONSOCIAL", "PERSONA", "SUPUESTO", "FECHAINICIAL", "MONTO", "FECHAPUBLICACION", "ENTIDADFEDERATIVA" };
        /// <summary>
        /// The null entry skips the file's first column, so file column 1 fills RFC.
        /// </summary>
        private static readonly string[] ColumnasArt69B = { null, "RFC", "RAZONSOCIAL", "TIPO", "INFOSATPRESUNTO", "FECHASATPRESUNTO", "INFODOFPRESUNTO", "FECHADOFPRESUNTO",
            "INFODESVIRTUARON", "FECHASATDESVIRTUARON", "INFODESVIRTUARONDOF", "FECHADOFDESVIRTUARON", "INFODEFINITIVO", "FECHASATDEFINITIVO",
            "INFODEFINITIVODOF", "FECHADOFDEFINITIVO", "INFOSENTENCIAFAVORABLE", "FECHASATSENTENCIAFAVORABLE", "INFOSENTENCIAFAVORABLEDOF", "FECHADOFSENTENCIAFAVORABLE" };
        /// <summary>
        /// The 69-B Bis file has no desvirtuaron or sentencia stages, so its later positions map
        /// straight to the definitive columns.
        /// </summary>
        private static readonly string[] ColumnasArt69BBis = { null, "RFC", "RAZONSOCIAL", "TIPO", "INFOSATPRESUNTO", "FECHASATPRESUNTO", "INFODOFPRESUNTO", "FECHADOFPRESUNTO",
            "INFODEFINITIVO", "FECHASATDEFINITIVO", "INFODEFINITIVODOF", "FECHADOFDEFINITIVO" };
        /// <summary>
        /// The order matters: NuevaTabla adds the columns in this order, and LeerOficios adds its
        /// values by position.
        /// </summary>
        private static readonly string[] ColumnasOficios = { "OFICIO", "FECHADEPUBLICACION", "TIPO", "RFC", "RAZONSOCIAL", "FECHANOTIFICACION" };

        // Each list: its name (the log's Lista and the table's LISTA), the App.config key of its URL, its group,
        // its table and the table columns of the file's columns (CSV) or of the oficios (XML).
        private static readonly (string Nombre, string ClaveUrl, string Grupo, string Tabla, string[] Columnas)[] Listas =
        {
            ("Cancelados", "UrlArticulo69Cancelados", SAT, "BL_Articulo69", ColumnasArt69),
            ("Exigibles", "UrlArticulo69Exigibles", SAT, "BL_Articulo69", ColumnasArt69),
            ("No localizados", "UrlArticulo69NoLocalizados", SAT, "BL_Articulo69", ColumnasArt69),
            ("69-B", "UrlArticulo69B", SAT, "BL_Articulo69B", ColumnasArt69B),
            ("69-B Bis", "UrlArticulo69BBis", SAT69BBIS, "BL_Articulo69B", ColumnasArt69BBis),
            ("DOF", "UrlPublicacionesDOF", DOF, "BL_PublicacionesDOF", ColumnasOficios),
            ("Notificaciones", "UrlNotificaciones", NOT, "BL_Notificaciones", ColumnasOficios),
        };

        /// <summary>
        /// The selected group names, fixed at construction and read by Start.
        /// </summary>
        private readonly string[] grupos;

        // grupos: the groups to download separated by commas (SAT, SAT69BBIS, DOF, NOT); empty = every list.
        public CLS_DownloadBL(string grupos)
        {
            // Null or empty selects all four groups. Otherwise the text is split on commas without
            // trimming, so "SAT, DOF" yields " DOF", which matches no list.
            this.grupos = string.IsNullOrEmpty(grupos) ? new[] { SAT, SAT69BBIS, DOF, NOT } : grupos.Split(',');
        }

        // What the last Start downloaded: Lista, Archivo, Registros, Fecha.
        public DataTable Resultado { get; private set; }

        public void Start()
        {
            CLS_ConfiguracionLNInfo config = new CLS_ConfiguracionLNBAL().GetGeneralConfigInfo();
            // Both folders are required, even when the selected groups only use one of them.
            if (config == null || string.IsNullOrEmpty(config.DirDescargaCSV) || string.IsNullOrEmpty(config.DirDescargaXML))
                throw new Exception("No se han configurado las carpetas de descarga, favor de capturarlas en la Configuración General.");

            // Kept in Listas order; group names that are not in Listas select nothing.
            var seleccion = Listas.Where(l => grupos.Contains(l.Grupo)).ToList();
            var archivos = new List<string>();
            using (var web = new WebClient())
            {
                foreach (var lista in seleccion)
                {
                    // DOF and NOT lists go to the XML folder, and the rest go to the CSV folder.
                    string dir = lista.Grupo == DOF || lista.Grupo == NOT ? config.DirDescargaXML : config.DirDescargaCSV;
                    string url = ConfigurationManager.AppSettings[lista.ClaveUrl];
                    // The local name is the URL's last path segment; for example, a URL ending in
                    // /lista.csv saves to lista.csv in that folder. A missing App.config key gives
                    // a null URL, and new Uri then throws.
                    string archivo = Path.Combine(dir, Path.GetFileName(new Uri(url).LocalPath));
                    Directory.CreateDirectory(dir);
                    try { web.DownloadFile(url, archivo); }
                    catch (WebException ex) { throw new Exception(string.Format("No fue posible descargar la lista {0} de {1}: {2}", lista.Nombre, url, ex.Message), ex); }
                    // archivos stays index-aligned with seleccion, which the second loop relies
                    // on.
                    archivos.Add(archivo);
                }
            }

            var resultado = new DataTable();
            resultado.Columns.Add("Lista");
            resultado.Columns.Add("Archivo");
            resultado.Columns.Add("Registros", typeof(int));
            resultado.Columns.Add("Fecha", typeof(DateTime));
            for (int i = 0; i < seleccion.Count; i++)
            {
                var lista = seleccion[i];
                // The reader is chosen by the file's extension, not by the list's group.
                DataTable filas = archivos[i].EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? LeerOficios(archivos[i]) : LeerCsv(archivos[i], lista.Columnas);
                new CLS_ListasNegras_DAL().ReemplazarLista(lista.Tabla, lista.Nombre, filas);
                // Each list gets its own timestamp, shared by its log entry and its Resultado row.
                DateTime fecha = DateTime.Now;
                new CLS_BitacoraControl_LN_DAL().RegistrarDescarga(lista.Nombre, archivos[i], filas.Rows.Count, fecha);
                resultado.Rows.Add(lista.Nombre, archivos[i], filas.Rows.Count, fecha);
            }
            // Assigned only after every list is done, so a failure leaves the previous Resultado
            // in place.
            Resultado = resultado;
        }

        // A list's file read as the download reads it (columns of that list); the ListServer's verification service uses it.
        public static DataTable LeerLista(string nombre, string archivo)
        {
            // First throws InvalidOperationException for a name not in Listas; names are compared
            // exactly.
            var lista = Listas.First(l => l.Nombre == nombre);
            return archivo.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? LeerOficios(archivo) : LeerCsv(archivo, lista.Columnas);
        }

        // The rows after the header line (the first one with an RFC cell); the SAT files may open with title lines.
        private static DataTable LeerCsv(string archivo, string[] columnas)
        {
            DataTable filas = NuevaTabla(columnas);
            using (var parser = new TextFieldParser(archivo, Encoding.UTF8) { TextFieldType = FieldType.Delimited, HasFieldsEnclosedInQuotes = true })
            {
                parser.SetDelimiters(",");
                bool encabezado = false;
                while (!parser.EndOfData)
                {
                    string[] campos = parser.ReadFields();
                    if (!encabezado)
                    {
                        // Every line up to and including the first one with a cell equal to RFC
                        // (trimmed, any case) is skipped. A file without such a line yields an
                        // empty table.
                        encabezado = campos.Any(c => c.Trim().Equals("RFC", StringComparison.OrdinalIgnoreCase));
                        continue;
                    }
                    // Lines whose cells are all blank are dropped.
                    if (campos.All(string.IsNullOrWhiteSpace))
                        continue;
                    DataRow row = filas.NewRow();
                    // Extra file cells are ignored and missing ones leave the column DBNull. For
                    // example, a 69-B line of 20 cells fills 19 columns, because its first cell is
                    // dropped.
                    for (int c = 0; c < columnas.Length && c < campos.Length; c++)
                        if (columnas[c] != null)
                            row[columnas[c]] = Valor(columnas[c], campos[c]);
                    filas.Rows.Add(row);
                }
            }
            return filas;
        }

        // DOF publications and notifications: one row per taxpayer named by each oficio.
        private static DataTable LeerOficios(string archivo)
        {
            DataTable filas = NuevaTabla(ColumnasOficios);
            // An Oficio without Contribuyente children adds no rows. A missing attribute casts to
            // a null string, which Valor stores as DBNull.
            foreach (XElement oficio in XDocument.Load(archivo).Root.Elements("Oficio"))
                foreach (XElement contribuyente in oficio.Elements("Contribuyente"))
                    filas.Rows.Add(Valor("OFICIO", (string)oficio.Attribute("Numero")), Valor("FECHADEPUBLICACION", (string)oficio.Attribute("FechaPublicacion")),
                        Valor("TIPO", (string)oficio.Attribute("Tipo")), Valor("RFC", (string)contribuyente.Attribute("RFC")),
                        Valor("RAZONSOCIAL", (string)contribuyente.Attribute("RazonSocial")), Valor("FECHANOTIFICACION", (string)contribuyente.Attribute("FechaNotificacion")));
            return filas;
        }

        private static DataTable NuevaTabla(string[] columnas)
        {
            var tabla = new DataTable();
            // Null entries get no column. The columns are typed object so that Valor's DateTime,
            // decimal and string values are kept as they are.
            foreach (string columna in columnas.Where(c => c != null))
                tabla.Columns.Add(columna, typeof(object));
            return tabla;
        }

        // FECHA* columns are dates (dd/MM/yyyy in the CSV files, yyyy-MM-dd in the XML), MONTO a number; empty cells are null.
        private static object Valor(string columna, string texto)
        {
            // Surrounding spaces are removed first, so a cell of only spaces becomes DBNull.
            texto = (texto ?? "").Trim();
            if (texto.Length == 0)
                return DBNull.Value;
            // The prefix test is case-sensitive. Either date format is accepted in either kind of
            // file, and any other format throws FormatException.
            if (columna.StartsWith("FECHA"))
                return DateTime.ParseExact(texto, new[] { "dd/MM/yyyy", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
            // Invariant culture with the default number style accepts thousands separators, so
            // "1,234.50" gives 1234.50; a currency sign makes it throw.
            if (columna == "MONTO")
                return decimal.Parse(texto, CultureInfo.InvariantCulture);
            return texto;
        }
    }
}
