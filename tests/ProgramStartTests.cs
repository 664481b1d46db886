/*
 * Starts the program through Program.Main and checks its start-up behaviour. One test checks the
 * main window's captions and the notice shown when the configuration book is missing. The other
 * checks how a "[ProjectId=n]" argument is resolved against Projects.sys next to the test
 * binaries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BlackListsNET.Forms;
using LORVAVEX.PROCNASA.GLOBAL;
using Xunit;

namespace BlackListsNET.Tests
{
    public class ProgramStartTests
    {
        [Fact]
        public void MainWindowShowsItsRibbonAndTheMissingBookNotice()
        {
            // With the database emptied, the book is missing, so start-up shows the notice
            // captured below.
            UiTest.EmptyDatabase();
            string notice = null;
            string[] captions = null;
            UiTest.Drive(() => Program.Main(new string[0]), () =>
            {
                Form box = UiTest.MessageBox();
                // Only the first message box is captured and closed. After that, ticks wait for
                // the visible main window.
                if (box != null && notice == null)
                {
                    notice = UiTest.MessageText(box);
                    box.Close();
                    return false;
                }
                var main = UiTest.Find<BlackListMainForm>();
                if (main == null || !main.Visible) return false;
                captions = Texts(main).ToArray();
                return true;
            });
            Assert.Equal("No se encuentra el Book de configuraciones, favor de ejecutar el CHK BlackLists.", notice);
            Assert.Contains("A. Operacion", captions);
            Assert.Contains("E. Procesos", captions);
            Assert.Contains("Verificación de Tablas", captions);
            Assert.Contains("Descargar SAT Local", captions);
            Assert.Equal("BlackListsNET", CONFIG.CLAVE_SISTEMA);
        }

        /// <summary>
        /// Collects the Text of every control in the tree, parent before children, so ribbon
        /// captions at any depth can be checked with Contains.
        /// </summary>
        private static IEnumerable<string> Texts(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c.Text }.Concat(Texts(c)));

        [Fact]
        public void CommandLineProjectIdSwitchesTheDatabaseOrSaysTheProjectIsMissing()
        {
            string sys = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Projects.sys");
            // Without Projects.sys, project 5 cannot be found, so the first run must report it.
            File.Delete(sys);
            string message = null;
            // The arguments are user, password, the option BLAB, two zeros, and the project
            // switch.
            UiTest.Drive(() => Program.Main(new[] { "usr", "pwd", "BLAB", "0", "0", "[ProjectId=5]" }), () =>
            {
                Form box = UiTest.MessageBox();
                if (box == null) return false;
                message = UiTest.MessageText(box);
                return true;
            });
            Assert.Equal("ChangeConfig99Connection: No fue posible encontrar al proyecto [5] especificado en el Projects.sys", message);
            // The login from the command line is kept even though the project lookup failed.
            Assert.Equal("usr", gUsuario.Login);

            // The fields are pipe-separated, in the same order ReportTests writes them: id, name,
            // server, user, password, DbEstuder, DbPass and DbSystem. The last field,
            // "BlackListsPass", is therefore the database asserted below.
            File.WriteAllText(sys, "5|Division 5|127.0.0.1;port=3306|blacklists|blacklists|BlackListsEstuder|BlackListsPass|BlackListsPass\n");
            try
            {
                message = null;
                UiTest.Drive(() => Program.Main(new[] { "usr", "pwd", "BLAB", "0", "0", "[ProjectId=5]" }), () =>
                {
                    Form box = UiTest.MessageBox();
                    if (box != null) message = UiTest.MessageText(box);
                    // The drive ends on the first message box or once the xLNP010110 form appears.
                    return box != null || UiTest.Find<xLNP010110>() != null;
                });
                Assert.Equal("BlackListsPass", CONFIG.DbSystem);
                Assert.Contains("database=BlackListsPass", CONFIG.CONN_STRING_BOOK);
                Assert.DoesNotContain("ChangeConfig99Connection", message);
            }
            finally { File.Delete(sys); }
        }
    }
}
