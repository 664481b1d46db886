// Stand-in for the maker's (LORVAVEX) framework eBook books, reports, attachments and subsets, written from its callers.
using System;
using System.Collections;
using System.Data;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.eBOOK.EntityObjects.InternalBooks;

namespace LORVAVEX.MINETRA.CoreFoundation
{
    public static class CLS_FileAccess
    {
        public static void WriteFile(string path, byte[] data)
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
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
        public CLS_BookInfo GetBook(string key)
        {
            throw new NotImplementedException("Suppliers and clients catalogues (BLAF, BLAG) and the company data (BLAH)");
        }

        public bool ChkifBookExists(string bookName)
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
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
    }

    public class CLS_ReportBAL
    {
        public CLS_ReportInfo GetReport(string reportName)
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
        }

        public string GetRPTFilePath(string rptFolder, int reportId)
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
        }
    }

    public class CLS_FileAttach
    {
        public CLS_FileAttachInfo GetFileAttach(int id, bool withData)
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
        }
    }
}

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks
{
    public class CLS_IntegradorConfigBAL
    {
        public int GetId(string bookKey)
        {
            throw new NotImplementedException("Suppliers and clients catalogues (BLAF, BLAG) and the company data (BLAH)");
        }
    }

    public class CLS_SubSet
    {
        public CLS_SubsetInfo GetSubSetConfiguration(string subsetName)
        {
            throw new NotImplementedException("Actions on verification results");
        }
    }

    public class CLS_Process
    {
        public void ExecuteProcess(CLS_ButtonInfo button, Hashtable parameters)
        {
            throw new NotImplementedException("Actions on verification results");
        }
    }
}
