/*
 * Drives the history screens opened by menu options, or by the main window's buttons, and checks
 * what they list, filter and download. Each test passes UiTest.Drive a delegate that opens the
 * screen and a tick delegate, which returns false to be called again and true once it is done.
 * Local flags such as clicked or pending carry progress from one tick to the next, so each action
 * fires once. Rows and Date turn grid cells and database dates into the same "dd/MM/yyyy" text, so
 * expected rows can be written as plain strings.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BlackListsNET.Classes;
using BlackListsNET.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.GeneralConfig;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.Process;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.GeneralConfig;
using ListServer;
using Xunit;
using static BlackListsNET.Tests.UiTest;

namespace BlackListsNET.Tests
{
    // History screens (BLAI, BLAJ, BLAS, BLAT) after a download from a ListServer on stubs/ListServer/data.
    public class HistoryTests : DownloadedListsTest
    {

        [Fact]
        public void BlaiListsTheBackupFilesAndDownloadsTheChosenOne()
        {
            string[] offered = null;
            string message = null;
            bool clicked = false;
            UiTest.Drive(() => new CLS_MenuOptions("BLAI").PerformOption(), () =>
            {
                var form = UiTest.Find<xLNP060101>();
                var grid = form?.Controls.OfType<DataGridView>().Single();
                // Single() throws if the form ever holds more than one DataGridView, so the test
                // fails instead of picking the wrong grid.
                if (grid == null || grid.Rows.Count == 0) return false;
                // Without this flag, every tick would tick the row again and click Descargar
                // again.
                if (!clicked)
                {
                    offered = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Fecha"].Value + "|" + r.Cells["Archivo"].Value).ToArray();
                    ((DataTable)grid.DataSource).Rows[0]["Descargar"] = true;
                    clicked = true;
                    UiTest.Click(form, "Descargar");
                    return false;
                }
                Form box = UiTest.MessageBox();
                if (box == null) return false;
                message = UiTest.MessageText(box);
                return true;
            });
            // The offered entries are compared in grid order, one per backup file, as
            // "Fecha|Archivo".
            Assert.Equal(new[] { "2024-01-15|2024-01-15/Cancelados.csv", "2024-01-15|2024-01-15/Exigibles.csv", "2024-02-15|2024-02-15/Cancelados.csv" }, offered);
            // The chosen "2024-01-15/Cancelados.csv" is expected to be saved flat in the csv
            // folder, with the date and name joined as "2024-01-15_Cancelados.csv".
            string file = Path.Combine(temp, "csv", "2024-01-15_Cancelados.csv");
            Assert.Equal("Archivos descargados:\r\n" + file, message);
            // The downloaded backup must hold exactly three lines.
            Assert.Equal(3, File.ReadAllLines(file).Length);
            Assert.True(File.Exists(Path.Combine(temp, "csv", "Cancelados.csv")));
        }

        [Fact]
        public void BlajShowsTheHistoryOfTwoTypedRfcs()
        {
            string[] rows = null;
            UiTest.Drive(() => new CLS_MenuOptions("BLAJ").PerformOption(), () =>
            {
                var form = UiTest.Find<xLNP070110>();
                if (form == null || !form.Visible) return false;
                // The text is typed, the query runs and the grid is read within one tick, so this
                // relies on Consultar filling the grid before PerformClick returns.
                form.Controls.Find("textBoxRFC", true)[0].Text = "emp120315qx4, TRM1803016K2";
                ((Button)form.Controls.Find("buttonConsultar", true)[0]).PerformClick();
                rows = Rows(F<GridView>(form, "gridViewHistorial"), "RFC", "LISTA", "SITUACION", "OFICIO", "FECHAPUBLICACION");
                return true;
            });
            Assert.Equal(new[]
            {
                "EMP120315QX4|Cancelados|CANCELADOS||15/03/2019",
                "EMP120315QX4|69-B|Definitivo||" + Date("SELECT FECHASATDEFINITIVO FROM BL_Articulo69B WHERE RFC = 'EMP120315QX4'"),
                "EMP120315QX4|DOF|Definitivos|500-05-2024-10150|12/02/2024",
                "TRM1803016K2|Exigibles|EXIGIBLES||09/09/2022",
                "TRM1803016K2|Notificaciones|Estrados|500-72-00-03-2024-0412|01/03/2024",
            }, rows);
        }

        [Fact]
        public void BlasAndBlatShowTheOficiosAndTheFindBoxFiltersThem()
        {
            var shown = new Dictionary<string, string[]>();
            foreach (string code in new[] { "BLAS", "BLAT" })
                UiTest.Drive(() => new CLS_MenuOptions(code).PerformOption(), () =>
                {
                    var form = UiTest.Find<OficiosHistoryForm>();
                    if (form == null || !form.Visible) return false;
                    shown[code] = Rows(form.gridViewOficial, "OFICIO", "RFC");
                    // The find box is taken to be the only visible TextBox; Single() fails the
                    // test if there are none or several.
                    TextBox find = All(form).OfType<TextBox>().Single(t => t.Visible);
                    // Setting Text filters the grid at once. No BLAS oficio matches this number,
                    // so "BLAS find" ends up empty, while BLAT shows three RFCs.
                    find.Text = "500-05-2023-30211";
                    shown[code + " find"] = Rows(form.gridViewOficial, "RFC");
                    return true;
                });
            Assert.Equal(new[] { "500-72-00-03-2024-0588|DIS1105194W8", "500-72-00-03-2024-0412|CFS0907228R3", "500-72-00-03-2024-0412|TRM1803016K2" }, shown["BLAS"]);
            Assert.Equal(4, shown["BLAT"].Length);
            Assert.Equal("500-05-2024-10150|EMP120315QX4", shown["BLAT"][0]);
            Assert.Equal(new[] { "CFS0907228R3", "DIS1105194W8", "SEV150820AB9" }, shown["BLAT find"]);
            Assert.Empty(shown["BLAS find"]);
        }

        [Fact]
        public void TheTwoHistorialOficiosButtonsRunBlatAndBlas()
        {
            var opened = new List<string>();
            bool pending = false;
            UiTest.Drive(() => Program.Main(new string[0]), () =>
            {
                var history = UiTest.Find<OficiosHistoryForm>();
                if (history != null && history.Visible)
                {
                    // The count recorded here is DataRowCount, the number of rows the view shows.
                    opened.Add(history.GetType().Name + "|" + history.gridViewOficial.DataRowCount);
                    // Clearing pending lets the main-window branch click the next button once this
                    // form is closed.
                    pending = false;
                    history.Close();
                    return false;
                }
                var main = UiTest.Find<BlackListMainForm>();
                // While pending is true, the clicked form has not opened yet, so the button is not
                // clicked a second time.
                if (pending || main == null || !main.Visible) return false;
                if (opened.Count == 2) return true;
                pending = true;
                // BeginInvoke queues the click on the form's message loop, so the form it opens
                // does not run inside this tick. The first click uses barButtonItem1 and the
                // second barButtonItem2.
                main.BeginInvoke((Action)F<BarButtonItem>(main, opened.Count == 0 ? "barButtonItem1" : "barButtonItem2").PerformClick);
                return false;
            });
            // The counts 4 and 3 match the BLAT and BLAS row counts asserted in the previous test.
            Assert.Equal(new[] { "OfficeHistoryForm|4", "NotificationHistoryForm|3" }, opened);
        }

        /// <summary>
        /// Builds one "|"-joined string per view row. DateTime cells become "dd/MM/yyyy", and null
        /// cells become empty, so a row without an oficio reads "CANCELADOS||15/03/2019".
        /// </summary>
        private static string[] Rows(GridView view, params string[] columns) =>
            Enumerable.Range(0, view.DataRowCount).Select(r => string.Join("|", columns.Select(c =>
                view.GetRowCellValue(r, c) is DateTime d ? d.ToString("dd/MM/yyyy") : view.GetRowCellValue(r, c)?.ToString()))).ToArray();

        /// <summary>
        /// Runs a single-value query against the book connection and formats the result like Rows,
        /// so it can be compared with a grid date.
        /// </summary>
        private static string Date(string sql)
        {
            using (var cn = new MySqlConnector.MySqlConnection(LORVAVEX.PROCNASA.GLOBAL.CONFIG.CONN_STRING_BOOK))
            {
                cn.Open();
                return Convert.ToDateTime(new MySqlConnector.MySqlCommand(sql, cn).ExecuteScalar()).ToString("dd/MM/yyyy");
            }
        }
    }
}
