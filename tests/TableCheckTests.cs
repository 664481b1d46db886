/*
 * Drives the table-check and start-up paths end to end against a database that each test first
 * empties with UiTest.EmptyDatabase. Menu options run through CLS_MenuOptions, and Program.Main
 * runs inside UiTest.Drive. Drive's step callback runs on each timer tick: it answers or records
 * the message boxes and forms that appear, and returns true once the expected window has been
 * seen. One test instead starts the program as a separate mono process with CHKAUTO and reads its
 * progress text from a named pipe. Results are then checked through the business-layer classes and
 * direct SQL.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BlackListsNET.Classes;
using BlackListsNET.Forms;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer.GeneralConfig;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.EntityObjects.GeneralConfig;
using LORVAVEX.PROCNASA.GLOBAL;
using MySqlConnector;
using Xunit;
using static BlackListsNET.Tests.UiTest;

namespace BlackListsNET.Tests
{
    public class TableCheckTests
    {
        /// <summary>
        /// Runs BLAA and returns the text of the first message box that is not the confirmation
        /// question, which is answered with Yes so the run goes on. If no such box appears in time,
        /// Drive fails the test instead of returning.
        /// </summary>
        private static string RunBLAA()
        {
            string done = null;
            UiTest.Drive(() => new CLS_MenuOptions("BLAA").PerformOption(), () =>
            {
                Form box = UiTest.MessageBox();
                if (box == null) return false;
                string text = UiTest.MessageText(box);
                // The Yes click is posted through BeginInvoke, so the step returns false and a
                // later tick sees whichever box follows.
                if (text.StartsWith("¿Confirma"))
                {
                    UiTest.Click(box, "Yes");
                    return false;
                }
                done = text;
                return true;
            });
            return done;
        }

        [Fact]
        public void BLAABuildsTheBookAndASecondRunKeepsTheData()
        {
            UiTest.EmptyDatabase();
            Assert.Equal("Proceso de verificación terminado correctamente.", RunBLAA());
            var config = new CLS_ConfiguracionLNBAL();
            Assert.True(config.ValidateBook());
            // Reads the Estatus column of every status row to check that "Remover Estatus" was
            // inserted.
            Assert.Contains("Remover Estatus", new CLS_EstatusInvestigacionBAL().ListaEstatusInvestigacion().AsEnumerable().Select(r => r["Estatus"].ToString()));

            // Folders are saved between the two runs so the second BLAA can be seen to leave saved
            // configuration in place; its own message is not checked.
            config.SaveGeneralConfigInfo(new CLS_ConfiguracionLNInfo { DirDescargaCSV = "/tmp/csv", DirDescargaXML = "/tmp/xml" });
            RunBLAA();
            Assert.Equal("/tmp/csv", config.GetGeneralConfigInfo().DirDescargaCSV);
            // The status table must hold exactly four rows after the second run.
            Assert.Equal(4, new CLS_EstatusInvestigacionBAL().ListaEstatusInvestigacion().Rows.Count);
        }

        [Fact]
        public void CHKAUTOReportsItsProgressOverThePipeAndEnds()
        {
            UiTest.EmptyDatabase();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BlackListsNET.exe");
            // The pipe server exists before the process starts, so the child has a pipe to connect
            // to; WaitForConnection blocks until it does.
            using (var server = new NamedPipeServerStream(CLS_MenuOptions.Server, PipeDirection.In))
            using (Process process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" usr pwd CHKAUTO") { UseShellExecute = false }))
            {
                server.WaitForConnection();
                var received = new StringBuilder();
                var buffer = new byte[256];
                int read;
                while ((read = server.Read(buffer, 0, buffer.Length)) > 0) received.Append(Encoding.ASCII.GetString(buffer, 0, read));
                // The process gets 60000 ms to exit after the pipe has closed.
                Assert.True(process.WaitForExit(60000));
                string messages = received.ToString();
                // 0 first, then only rising values: 100 comes once the check has ended.
                var progress = Regex.Matches(messages, @"\[PROGRESS\](\d+)").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToList();
                Assert.Equal(0, progress[0]);
                // OrderBy keeps ties, so repeated values such as 0, 40, 40, 100 still equal their
                // sorted copy; only a falling value makes the lists differ.
                Assert.Equal(progress.OrderBy(p => p), progress);
                // The text must end with the 100 marker, so nothing may follow it.
                Assert.EndsWith("[PROGRESS]100", messages);
                Assert.DoesNotContain("[ERROR]", messages);
            }
            // The structure the child process built must also validate when read from the test's
            // side.
            Assert.True(new CLS_ConfiguracionLNBAL().ValidateBook());
        }

        [Fact]
        public void LoadAsksForTheFoldersUntilSavedAndBLAEAndBLAKReopenThem()
        {
            UiTest.EmptyDatabase();
            // Builds the structure directly instead of through BLAA, so Main finds the tables but
            // no folders saved yet.
            new CHKBlackListsNET().ExecuteAssemblyBookStructure();
            bool saved = false;
            UiTest.Drive(() => Program.Main(new string[0]), () =>
            {
                // Message boxes are handled first on each tick: the save confirmation is recorded
                // and every box is closed so Main can go on.
                Form box = UiTest.MessageBox();
                if (box != null)
                {
                    saved = UiTest.MessageText(box) == "Configuración guardada correctamente.";
                    box.Close();
                    return false;
                }
                var config = UiTest.Find<GeneralConfigForm>();
                if (config != null)
                {
                    // Controls.Find with searchAllChildren true finds the text boxes by name at
                    // any depth; the first match is used.
                    config.Controls.Find("textBoxDirDescargaCSV", true)[0].Text = "/tmp/bl/csv";
                    config.Controls.Find("textBoxDirDescargaXML", true)[0].Text = "/tmp/bl/xml";
                    UiTest.Click((Button)config.Controls.Find("buttonGuardar", true)[0]);
                    return false;
                }
                // Ending needs both the save message and a visible main form, so a main form shown
                // without saving does not end the step.
                return saved && UiTest.Find<BlackListMainForm>()?.Visible == true;
            });

            bool asked = false;
            UiTest.Drive(() => Program.Main(new string[0]), () =>
            {
                // The |= keeps the flag set once any tick has seen the configuration form, even if
                // that form is gone before the main form shows.
                asked |= UiTest.Find<GeneralConfigForm>() != null;
                return UiTest.Find<BlackListMainForm>()?.Visible == true;
            });
            Assert.False(asked);

            // BLAE and BLAK must each open the configuration form filled with the folders saved
            // during the first Main run.
            foreach (string code in new[] { "BLAE", "BLAK" })
            {
                string shown = null;
                UiTest.Drive(() => new CLS_MenuOptions(code).PerformOption(), () =>
                {
                    var config = UiTest.Find<GeneralConfigForm>();
                    // The form can exist before it is shown, so its text boxes are read only once
                    // it is visible.
                    if (config == null || !config.Visible) return false;
                    shown = config.Controls.Find("textBoxDirDescargaCSV", true)[0].Text + " " + config.Controls.Find("textBoxDirDescargaXML", true)[0].Text;
                    return true;
                });
                Assert.Equal("/tmp/bl/csv /tmp/bl/xml", shown);
            }
        }

        [Fact]
        public void LoadAlertsWhenTheLastDownloadIsOlderThanFourDays()
        {
            UiTest.EmptyDatabase();
            new CHKBlackListsNET().ExecuteAssemblyBookStructure();
            new CLS_ConfiguracionLNBAL().SaveGeneralConfigInfo(new CLS_ConfiguracionLNInfo { DirDescargaCSV = "/tmp/csv", DirDescargaXML = "/tmp/xml" });
            // The only download-log row is six days old, which is the 6 the expected alert text
            // carries.
            Sql("INSERT INTO BL_BitacoraDescarga (Lista, Registros, Fecha) VALUES ('69', 1, NOW() - INTERVAL 6 DAY)");
            string alert = null;
            UiTest.Drive(() => Program.Main(new string[0]), () =>
            {
                // The alert form is found by its title, and its message is taken from its first
                // control.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Descarga Local Listas Negras");
                if (form == null) return false;
                alert = form.Controls[0].Text;
                return true;
            });
            Assert.Equal("No se ha ejecutado el procedo de descargar de de listas negras en 6 dias.", alert);
        }
    }
}
