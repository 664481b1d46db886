// Stand-in for the SAP Crystal Reports engine (not served by any registry): a plain report document that remembers its template, data and parameters.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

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

        /// <summary>
        /// Only records the path. Crystal Reports opens the .rpt file at this point and throws if
        /// it cannot be loaded.
        /// </summary>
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

        // The report's rows: its data source here; a document that queries a database overrides this.
        protected virtual DataTable GetReportData()
        {
            return DataSource as DataTable ?? (DataSource as DataSet)?.Tables.Cast<DataTable>().FirstOrDefault();
        }

        // Only PDF: one "column: value" line per field of each row, under the report's name.
        public void ExportToDisk(Shared.ExportFormatType formatType, string fileName)
        {
            // Crystal Reports exports the other ExportFormatType values too, and it renders the
            // report's own layout rather than these field lines.
            if (formatType != Shared.ExportFormatType.PortableDocFormat)
                throw new NotSupportedException(formatType.ToString());
            var lines = new List<string> { Path.GetFileNameWithoutExtension(FileName ?? "Reporte"), "" };
            DataTable data = GetReportData();
            foreach (DataRow row in data?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>())
            {
                foreach (DataColumn c in data.Columns)
                    lines.Add(c.ColumnName + ": " + Convert.ToString(row[c], CultureInfo.CurrentCulture));
                lines.Add("");
            }
            File.WriteAllBytes(fileName, Pdf(lines));
        }

        // A minimal PDF 1.4: Helvetica text, 50 lines a page.
        private static byte[] Pdf(List<string> lines)
        {
            Encoding latin1 = Encoding.GetEncoding(1252);
            var pages = Enumerable.Range(0, Math.Max(1, (lines.Count + 49) / 50)).Select(i => lines.Skip(i * 50).Take(50).ToList()).ToList();
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            for (int i = 0; i < pages.Count; i++)
            {
                var text = new StringBuilder("BT /F1 10 Tf 40 800 Td 14 TL\n");
                foreach (string line in pages[i])
                    text.Append("(").Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '\n");
                text.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + latin1.GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream");
            }
            var pdf = new MemoryStream();
            var offsets = new List<long>();
            void Write(string t) { byte[] b = latin1.GetBytes(t); pdf.Write(b, 0, b.Length); }
            Write("%PDF-1.4\n");
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Position);
                Write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            long xref = pdf.Position;
            Write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n" + string.Concat(offsets.Select(o => o.ToString("D10") + " 00000 n \n")));
            Write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return pdf.ToArray();
        }

        public void Close()
        {
            FileName = null;
            DataSource = null;
            ParameterValues.Clear();
        }
    }
}
