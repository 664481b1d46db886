/*
 * Starts the program by loading the database settings into CONFIG and setting gUsuario.Login, then
 * either opens BlackListMainForm or runs one menu option named on the command line. Arguments are
 * positional: the first is the login, the third is the option key, and every one from the fourth
 * on goes into the option's parameter list. The second argument is not read here.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using BlackListsNET.Classes;
using BlackListsNET.Forms;
using LORVAVEX.PROCNASA.GLOBAL;

namespace BlackListsNET
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LoadConfig();
            // With no arguments the login is the Windows user name.
            gUsuario.Login = args.Length > 0 ? args[0] : Environment.UserName;
            // Fewer than three arguments, for example only a login, open the main form instead of
            // running an option.
            if (args.Length < 3)
            {
                Application.Run(new BlackListMainForm());
                return;
            }
            try
            {
                // With exactly three arguments, ParameterList stays null rather than an empty
                // list.
                new CLS_MenuOptions(args[2]) { ParameterList = args.Length > 3 ? args.Skip(3).ToList() : null }.PerformOption();
            }
            catch (Exception ex)
            {
                // After an option fails, this message is shown and Main returns, ending the
                // program.
                MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        // Fills the global configuration from App.config with the rules of CLS_MenuOptions.VerifySelectProject.
        public static void LoadConfig()
        {
            var settings = ConfigurationManager.AppSettings;
            // DbServer db1 with DbPort 3306 gives "db1;port=3306", which ConnectionString places
            // after "server=".
            CONFIG.Server = settings["DbServer"] + ";port=" + settings["DbPort"];
            CONFIG.Username = settings["DbUser"];
            CONFIG.Password = settings["DbPassword"];
            CONFIG.DbSystem = settings["DbSystem"];
            CONFIG.DbPass = settings["DbPass"];
            CONFIG.DbEstuder = settings["DbEstuder"];
            CONFIG.ProjectName = Properties.Resources.ProgramName;
            CONFIG.SystemConnectionString = ConnectionString(CONFIG.DbSystem);
            CONFIG.PassConnectionString = ConnectionString(CONFIG.DbPass);
            CONFIG.EstuderConnectionString = ConnectionString(CONFIG.DbEstuder);
            // The CONN_STRING aliases are crossed: SIST takes the Estuder string and BOOK takes
            // the System one.
            CONFIG.CONN_STRING_SIST = CONFIG.EstuderConnectionString;
            CONFIG.CONN_STRING_PASS = CONFIG.PassConnectionString;
            CONFIG.CONN_STRING_BOOK = CONFIG.SystemConnectionString;
            CONFIG.CLAVE_SISTEMA = Properties.Resources.ProgramName;
        }

        private static string ConnectionString(string database)
        {
            // Every part is trimmed, so a missing DbUser, DbPassword or database setting makes
            // Trim throw during startup.
            return String.Format("server={0};uid={1};pwd={2};database={3}", CONFIG.Server.Trim(), CONFIG.Username.Trim(), CONFIG.Password.Trim(), database.Trim());
        }
    }
}
