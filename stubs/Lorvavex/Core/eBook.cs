// Stand-in for the maker's (LORVAVEX) framework eBook books, reports, attachments and subsets, written from its callers.
using System;
using System.Collections;
using System.Data;
using LORVAVEX.PROCNASA.GLOBAL;
using MySqlConnector;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.eBOOK.EntityObjects.InternalBooks;

namespace LORVAVEX.MINETRA.CoreFoundation
{
    public static class CLS_FileAccess
    {
        public static void WriteFile(string path, byte[] data)
        {
            System.IO.File.WriteAllBytes(path, data);
        }
    }
}

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects
{
    public class CLS_BookInfo
    {
        public int Id { get; set; }
        public int ActualFolio { get; set; }
    }

    public class CLS_ReportInfo
    {
        public int Id { get; set; }
    }

    public class CLS_FileAttachInfo
    {
        public int Id { get; set; }
        public byte[] FileData { get; set; }
    }
}

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks
{
    public class CLS_SubsetInfo
    {
        public int Id { get; set; }
    }
}

namespace LORVAVEX.MINETRA.CoreFoundation.eBOOK.EntityObjects.InternalBooks
{
    public class CLS_OptionTypeInfo
    {
        public enum eMinetraElement { Process, SubSet }
    }

    public class CLS_ButtonInfo
    {
        public enum eType { ProcessApp, SubSet, ReportEngine }

        public int Id { get; set; }
        public int IdConfiguracion { get; set; }
        public CLS_OptionTypeInfo.eMinetraElement MinetraOptionType { get; set; }
        public string MinetraParameters { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; }
        public string OptionTypeId { get; set; }
        public int Order { get; set; }
        public eType ProcessType { get; set; }
        public string ProgramName { get; set; }
        public string ProgramSectionName { get; set; }
        public string Prompt { get; set; }
    }
}

namespace LORVAVEX.MINETRA.CoreFoundation.eBOOK.BusinessLayer
{
    public class CLS_Book
    {
        // The book registered under key; null when it is not (or eBook_Books does not exist yet).
        public CLS_BookInfo GetBook(string key)
        {
            DataTable dt;
            try
            {
                dt = eBook.BookSql.Table("SELECT Id, ActualFolio FROM eBook_Books WHERE Clave = @clave", new MySqlParameter("@clave", key));
            }
            catch (MySqlException ex) when (ex.ErrorCode == MySqlErrorCode.NoSuchTable)
            {
                return null;
            }
            if (dt.Rows.Count == 0)
                return null;
            return new CLS_BookInfo { Id = Convert.ToInt32(dt.Rows[0]["Id"]), ActualFolio = Convert.ToInt32(dt.Rows[0]["ActualFolio"]) };
        }

        // A document of a book (RFC, RazonSocial, Domicilio); null when that folio was never saved.
        public DataRow GetDocument(int bookId, int folio)
        {
            DataTable dt = eBook.BookSql.Table("SELECT RFC, RazonSocial, Domicilio FROM eBook_Documentos WHERE IdBook = @book AND Folio = @folio",
                new MySqlParameter("@book", bookId), new MySqlParameter("@folio", folio));
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        // Saves a document and returns its folio. A folio not saved yet issues the book's ActualFolio
        // (the next folio, starting at 1) and moves ActualFolio on by one.
        public int SaveDocument(int bookId, int folio, string rfc, string razonSocial, string domicilio)
        {
            using (MySqlConnection cn = new MySqlConnection(CONFIG.CONN_STRING_BOOK))
            {
                cn.Open();
                using (MySqlTransaction tr = cn.BeginTransaction())
                using (MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM eBook_Documentos WHERE IdBook = @book AND Folio = @folio", cn, tr))
                {
                    cmd.Parameters.AddWithValue("@book", bookId);
                    cmd.Parameters.AddWithValue("@folio", folio);
                    if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                    {
                        cmd.CommandText = "SELECT ActualFolio FROM eBook_Books WHERE Id = @book FOR UPDATE";
                        folio = Convert.ToInt32(cmd.ExecuteScalar());
                        cmd.Parameters["@folio"].Value = folio;
                        cmd.CommandText = "UPDATE eBook_Books SET ActualFolio = ActualFolio + 1 WHERE Id = @book";
                        cmd.ExecuteNonQuery();
                    }
                    cmd.CommandText = "INSERT INTO eBook_Documentos (IdBook, Folio, RFC, RazonSocial, Domicilio) VALUES (@book, @folio, @rfc, @rs, @dom) " +
                        "ON DUPLICATE KEY UPDATE RFC = @rfc, RazonSocial = @rs, Domicilio = @dom";
                    cmd.Parameters.AddWithValue("@rfc", rfc);
                    cmd.Parameters.AddWithValue("@rs", razonSocial);
                    cmd.Parameters.AddWithValue("@dom", domicilio);
                    cmd.ExecuteNonQuery();
                    tr.Commit();
                }
            }
            return folio;
        }

        public bool ChkifBookExists(string bookName)
        {
            return GetBook(bookName) != null;
        }
    }
}

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    public class CLS_AssemblyStructure
    {
        public delegate void ProgressPercentEventHandler(int percent);

        public event ProgressPercentEventHandler ProgressPercent;

        public DataTable ProgressTable { get; } = new DataTable("Progress")
        {
            Columns = { { "Tabla", typeof(string) }, { "Estado", typeof(string) } }
        };

        protected void OnProgressPercent(int percent)
        {
            ProgressPercent?.Invoke(percent);
        }

        protected void SetProgress(string tabla, string estado)
        {
            foreach (DataRow row in ProgressTable.Rows)
            {
                if ((string)row["Tabla"] == tabla)
                {
                    row["Estado"] = estado;
                    return;
                }
            }
            ProgressTable.Rows.Add(tabla, estado);
        }

        // Runs one structure statement on the book database and shows it in ProgressTable.
        protected void ExecuteStructure(string name, string sql, params MySqlParameter[] parameters)
        {
            SetProgress(name, "Verificando");
            using (MySqlConnection cn = new MySqlConnection(CONFIG.CONN_STRING_BOOK))
            using (MySqlCommand cmd = new MySqlCommand(sql, cn))
            {
                cmd.Parameters.AddRange(parameters);
                cn.Open();
                cmd.ExecuteNonQuery();
            }
            SetProgress(name, "Correcto");
        }

        // Registers a book of the product under its key, once.
        protected void CreateBook(string key, string description)
        {
            ExecuteStructure("eBook_Books", "CREATE TABLE IF NOT EXISTS eBook_Books (Id INT AUTO_INCREMENT PRIMARY KEY, Clave VARCHAR(100) NOT NULL UNIQUE, Descripcion VARCHAR(250), ActualFolio INT NOT NULL DEFAULT 1)");
            ExecuteStructure(key, "INSERT IGNORE INTO eBook_Books (Clave, Descripcion) VALUES (@clave, @descripcion)",
                new MySqlParameter("@clave", key), new MySqlParameter("@descripcion", description));
            // The companies of the integrator books and the documents of the books.
            ExecuteStructure("eBook_IntegradorEmpresas", "CREATE TABLE IF NOT EXISTS eBook_IntegradorEmpresas (IdBook INT NOT NULL, RFC VARCHAR(13) NOT NULL, RazonSocial VARCHAR(250), PRIMARY KEY (IdBook, RFC))");
            ExecuteStructure("eBook_Documentos", "CREATE TABLE IF NOT EXISTS eBook_Documentos (IdBook INT NOT NULL, Folio INT NOT NULL, RFC VARCHAR(13), RazonSocial VARCHAR(250), Domicilio VARCHAR(500), PRIMARY KEY (IdBook, Folio))");
        }
    }

    // The eBook reports (eBook_Reportes): a name and the query of its data, which takes the report's parameters.
    public class CLS_ReportBAL
    {
        public CLS_ReportInfo GetReport(string reportName)
        {
            DataTable dt = BookSql.Table("SELECT Id FROM eBook_Reportes WHERE Nombre = @nombre", new MySqlParameter("@nombre", reportName));
            return dt.Rows.Count == 0 ? null : new CLS_ReportInfo { Id = Convert.ToInt32(dt.Rows[0]["Id"]) };
        }

        public string GetQuery(int reportId)
        {
            return (string)BookSql.Table("SELECT Consulta FROM eBook_Reportes WHERE Id = @id", new MySqlParameter("@id", reportId)).Rows[0]["Consulta"];
        }

        // Writes the report's template into rptFolder (this stand-in's template is the report's query) and returns its path.
        public string GetRPTFilePath(string rptFolder, int reportId)
        {
            System.IO.Directory.CreateDirectory(rptFolder);
            string path = System.IO.Path.Combine(rptFolder, reportId + ".rpt");
            System.IO.File.WriteAllText(path, GetQuery(reportId));
            return path;
        }
    }

    // Files stored in the eBook (eBook_Adjuntos).
    public class CLS_FileAttach
    {
        public CLS_FileAttachInfo GetFileAttach(int id, bool withData)
        {
            DataTable dt = BookSql.Table("SELECT Id, Datos FROM eBook_Adjuntos WHERE Id = @id", new MySqlParameter("@id", id));
            if (dt.Rows.Count == 0)
                return null;
            return new CLS_FileAttachInfo { Id = Convert.ToInt32(dt.Rows[0]["Id"]), FileData = withData ? dt.Rows[0]["Datos"] as byte[] : null };
        }
    }
}

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks
{
    public class CLS_IntegradorConfigBAL
    {
        // The id of the integrator book; 0 when it is not registered.
        public int GetId(string bookKey)
        {
            return new eBOOK.BusinessLayer.CLS_Book().GetBook(bookKey)?.Id ?? 0;
        }

        // The companies of an integrator book: RFC, RazonSocial.
        public DataTable GetEmpresas(int idConfigIntegrador)
        {
            return BookSql.Table("SELECT RFC, RazonSocial FROM eBook_IntegradorEmpresas WHERE IdBook = @book ORDER BY RFC",
                new MySqlParameter("@book", idConfigIntegrador));
        }

        // Adds a company (rfcAnterior null) or changes the one with RFC rfcAnterior.
        public void SaveEmpresa(int idConfigIntegrador, string rfcAnterior, string rfc, string razonSocial)
        {
            string sql = rfcAnterior == null
                ? "INSERT INTO eBook_IntegradorEmpresas (IdBook, RFC, RazonSocial) VALUES (@book, @rfc, @rs)"
                : "UPDATE eBook_IntegradorEmpresas SET RFC = @rfc, RazonSocial = @rs WHERE IdBook = @book AND RFC = @anterior";
            BookSql.Execute(sql, new MySqlParameter("@book", idConfigIntegrador), new MySqlParameter("@rfc", rfc.Trim().ToUpper()),
                new MySqlParameter("@rs", razonSocial.Trim()), new MySqlParameter("@anterior", rfcAnterior));
        }

        public void DeleteEmpresa(int idConfigIntegrador, string rfc)
        {
            BookSql.Execute("DELETE FROM eBook_IntegradorEmpresas WHERE IdBook = @book AND RFC = @rfc",
                new MySqlParameter("@book", idConfigIntegrador), new MySqlParameter("@rfc", rfc));
        }
    }

    // The subsets (eBook_Subsets): a name and the query of its rows, which takes the button's FILTER_PARM values.
    public class CLS_SubSet
    {
        public CLS_SubsetInfo GetSubSetConfiguration(string subsetName)
        {
            DataTable dt;
            try
            {
                dt = BookSql.Table("SELECT Id FROM eBook_Subsets WHERE Nombre = @nombre", new MySqlParameter("@nombre", subsetName));
            }
            catch (MySqlException ex) when (ex.ErrorCode == MySqlErrorCode.NoSuchTable)
            {
                return null;
            }
            return dt.Rows.Count == 0 ? null : new CLS_SubsetInfo { Id = Convert.ToInt32(dt.Rows[0]["Id"]) };
        }
    }

    public class CLS_Process
    {
        // A subset button: shows the subset's rows for the given parameters (the query's @ parameters) in a preview window.
        public void ExecuteProcess(CLS_ButtonInfo button, Hashtable parameters)
        {
            var values = new System.Collections.Generic.List<MySqlParameter>();
            foreach (DictionaryEntry p in parameters)
                values.Add(new MySqlParameter("@" + p.Key, p.Value));
            string sql = (string)BookSql.Table("SELECT Consulta FROM eBook_Subsets WHERE Id = @id", new MySqlParameter("@id", button.OptionTypeId)).Rows[0]["Consulta"];
            new BusinessLayer.ReportPreviewForm(BookSql.Table(sql, values.ToArray())) { Text = button.Description }.Show();
        }
    }
}

namespace LORVAVEX.MINETRA.CoreFoundation.eBook
{
    // SQL on the book database for the framework's classes above.
    internal static class BookSql
    {
        public static DataTable Table(string sql, params MySqlParameter[] parameters)
        {
            using (MySqlConnection cn = new MySqlConnection(CONFIG.CONN_STRING_BOOK))
            using (MySqlCommand cmd = new MySqlCommand(sql, cn))
            {
                cmd.Parameters.AddRange(parameters);
                DataTable dt = new DataTable();
                new MySqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        public static void Execute(string sql, params MySqlParameter[] parameters)
        {
            using (MySqlConnection cn = new MySqlConnection(CONFIG.CONN_STRING_BOOK))
            using (MySqlCommand cmd = new MySqlCommand(sql, cn))
            {
                cmd.Parameters.AddRange(parameters);
                cn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
