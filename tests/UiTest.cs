using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySqlConnector;
using LORVAVEX.PROCNASA.GLOBAL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BlackListsNET.Tests
{
    // Runs a job as the user does and drives the windows it opens from a WinForms timer.
    public static class UiTest
    {
        // Calls start (which runs a message loop) and, on every tick, hands the open windows to step
        // until step returns true. Fails when that does not happen within the time given.
        public static void Drive(Action start, Func<bool> step, int seconds = 60)
        {
            bool done = false;
            Exception failure = null;
            DateTime limit = DateTime.Now.AddSeconds(seconds);
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                try
                {
                    if (!done && DateTime.Now < limit && step()) done = true;
                }
                catch (Exception ex) { failure = ex; done = true; }
                // Once done (or out of time) every window is closed, on each tick, until the job returns.
                if (done || DateTime.Now > limit)
                    foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Close();
            };
            timer.Start();
            try { start(); }
            finally { timer.Dispose(); }
            if (failure != null) throw new Exception(failure.Message, failure);
            Assert.True(done, "The expected window did not show in time.");
        }

        // Clicks after the timer's tick has returned, so that a window the click opens is driven by the next ticks.
        public static void Click(Button button) => button.BeginInvoke((Action)button.PerformClick);

        public static void Click(Form form, string text) => Click(form.Controls.OfType<Button>().First(b => b.Text == text));

        public static T Find<T>() where T : Form => Application.OpenForms.OfType<T>().LastOrDefault();

        // Under Mono a MessageBox is a MessageBoxForm; its message is the private field msgbox_text.
        public static Form MessageBox() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MessageBoxForm");

        public static string MessageText(Form box) =>
            (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);

        public static object Sql(string sql, params MySqlParameter[] parameters)
        {
            using (var cn = new MySqlConnection(CONFIG.CONN_STRING_BOOK))
            using (var cmd = new MySqlCommand(sql, cn))
            {
                cmd.Parameters.AddRange(parameters);
                cn.Open();
                return cmd.ExecuteScalar();
            }
        }

        // A field of a form or control, private ones included.
        public static T F<T>(object owner, string field) =>
            (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);

        public static System.Collections.Generic.IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        // Points the program at App.config's database and empties it (tables and procedures).
        public static void EmptyDatabase()
        {
            Program.LoadConfig();
            using (var cn = new MySqlConnection(CONFIG.CONN_STRING_BOOK))
            {
                cn.Open();
                var tables = new MySqlCommand("SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE()", cn);
                var names = new System.Collections.Generic.List<string>();
                using (var rd = tables.ExecuteReader()) while (rd.Read()) names.Add(rd.GetString(0));
                foreach (string name in names) new MySqlCommand("DROP TABLE `" + name + "`", cn).ExecuteNonQuery();
                names.Clear();
                var routines = new MySqlCommand("SELECT ROUTINE_NAME FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = DATABASE()", cn);
                using (var rd = routines.ExecuteReader()) while (rd.Read()) names.Add(rd.GetString(0));
                foreach (string name in names) new MySqlCommand("DROP PROCEDURE `" + name + "`", cn).ExecuteNonQuery();
            }
        }
    }
}
