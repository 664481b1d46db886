// Stand-in for the SAP Crystal Reports engine (not served by any registry): a plain report document that remembers its template, data and parameters.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType { NoFormat, CrystalReport, RichText, WordForWindows, Excel, PortableDocFormat, HTML32, HTML40, ExcelRecord, Text, CharacterSeparatedValues, TabSeperatedText, EditableRTF, Xml, RPTR, ExcelWorkbook }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        public string FileName { get; private set; }
        public object DataSource { get; private set; }
        public Dictionary<string, object> ParameterValues { get; } = new Dictionary<string, object>();
        public bool IsLoaded => FileName != null;

        public void Load(string filename)
        {
            FileName = filename;
        }

        public void SetDataSource(object dataSource)
        {
            DataSource = dataSource;
        }

        public void SetParameterValue(string name, object value)
        {
            ParameterValues[name] = value;
        }

        public void ExportToDisk(Shared.ExportFormatType formatType, string fileName)
        {
            throw new NotImplementedException("Events dashboard and its invoices (BLAW)");
        }

        public void Close()
        {
            FileName = null;
            DataSource = null;
            ParameterValues.Clear();
        }
    }
}
