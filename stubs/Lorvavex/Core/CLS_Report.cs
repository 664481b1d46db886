// Stand-in for the maker's (LORVAVEX) framework eBook report runner, written from its callers: a report is a query
// (eBook_Reportes) whose parameters come from the filter or SetParameterValue.
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LORVAVEX.PROCNASA.GLOBAL;
using MySqlConnector;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    public class CLS_Report
    {
        // Shows the report's rows (the filter's values, comma separated, as @gMaestraIds) in a preview window
        // on the UI thread, without waiting for it to close.
        public void PerformReport(int reportId, ArrayList filter, int mode)
        {
            DataTable data = ReportQuery.Run(new CLS_ReportBAL().GetQuery(reportId), "@gMaestraIds", string.Join(",", filter.Cast<object>()));
            Form ui = Application.OpenForms.Cast<Form>().LastOrDefault();
            Action show = () => new ReportPreviewForm(data).Show();
            if (ui == null)
                new ReportPreviewForm(data).ShowDialog();
            else
                ui.BeginInvoke(show);
        }

        public static CrystalDecisions.CrystalReports.Engine.ReportDocument LoadRPT(string rptPath)
        {
            var report = new QueryReportDocument();
            report.Load(rptPath);
            return report;
        }
    }

    // A template read by LoadRPT: its text is the query, run on the book database with the parameter values set.
    internal class QueryReportDocument : CrystalDecisions.CrystalReports.Engine.ReportDocument
    {
        protected override DataTable GetReportData()
        {
            var p = ParameterValues.First();
            return ReportQuery.Run(File.ReadAllText(FileName), p.Key, p.Value);
        }
    }

    internal static class ReportQuery
    {
        public static DataTable Run(string sql, string parameter, object value)
        {
            return BookSql.Table(sql, new MySqlParameter(parameter, value));
        }
    }

    internal class ReportPreviewForm : Form
    {
        public ReportPreviewForm(DataTable data)
        {
            Text = "Vista previa del documento";
            Size = new System.Drawing.Size(900, 400);
            Controls.Add(new DataGridView { Name = "ReportGridView", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = data });
        }
    }
}
