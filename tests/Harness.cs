/*
 * Supplies the shared plumbing every test class uses. SignIn builds a PostgreSQL test database
 * from the schema script on the first call only and routes message boxes into Messages. Later
 * calls just reset Messages and Answer and sign the user in. Open, Show and Press drive the forms
 * as a user would, and OnDialog answers modal dialogs with a polling timer armed before the
 * blocking call. Get and Call reach private fields and methods by reflection. Because the database
 * and these statics are shared, parallel test runs are turned off and rows inserted by one test
 * remain for the later ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Dorvitec.Generic;
using Dorvitec.Windows;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dorvitec.AccessRight.Tests
{
    /// <summary>
    /// Test database made from the shipped schema, message-box answers, dialogs answered by a timer, private members.
    /// </summary>
    public static class Harness
    {
        /// <summary>
        /// Set once the database exists, so later sign-ins reuse it and keep every row earlier
        /// tests wrote.
        /// </summary>
        private static bool _Ready;
        /// <summary>
        /// Collects the text of every message box shown since the last sign-in.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// The reply given to any message box that is not OK-only; it is reset to Yes at each
        /// sign-in.
        /// </summary>
        public static DialogResult Answer = DialogResult.Yes;

        /// <summary>Creates dorvitec_test from src/Data/DorvitecAccessRight.sql once, and signs in userNo.</summary>
        public static GlobalDorvitec SignIn(string userNo)
        {
            if (!_Ready)
            {
                string server = "Host=localhost;Port=5432;Username=dorvitec;Password=dorvitec;";
                using (NpgsqlConnection cn = new NpgsqlConnection(server + "Database=postgres"))
                {
                    cn.Open();
                    // WITH (FORCE) drops the database even while other connections to it are still
                    // open.
                    new NpgsqlCommand("DROP DATABASE IF EXISTS dorvitec_test WITH (FORCE)", cn).ExecuteNonQuery();
                    new NpgsqlCommand("CREATE DATABASE dorvitec_test", cn).ExecuteNonQuery();
                }
                using (NpgsqlConnection cn = new NpgsqlConnection(server + "Database=dorvitec_test"))
                {
                    cn.Open();
                    // The walk climbs from the output folder until the schema script is found. If
                    // it never is, GetDirectoryName returns null at the root and Path.Combine
                    // throws.
                    string dir = AppDomain.CurrentDomain.BaseDirectory;
                    while (!File.Exists(Path.Combine(dir, "src/Data/DorvitecAccessRight.sql"))) dir = Path.GetDirectoryName(dir);
                    // The whole script runs as one command text.
                    new NpgsqlCommand(File.ReadAllText(Path.Combine(dir, "src/Data/DorvitecAccessRight.sql")), cn).ExecuteNonQuery();
                }
                Torvoza.Fgs.Agent.DbHelper.ConnectionString = server + "Database=dorvitec_test";
                // Each box is recorded, and an OK-only box gets OK while any other box gets
                // Answer. Tests can therefore assert on message text and pick Yes or No for
                // confirmations.
                XtraMessageBox.TestAnswer = (text, caption, buttons) =>
                {
                    Messages.Add(text);
                    return buttons == MessageBoxButtons.OK ? DialogResult.OK : Answer;
                };
                _Ready = true;
            }
            // Cleared on every sign-in, so a test sees only its own messages.
            Messages.Clear();
            Answer = DialogResult.Yes;
            return GlobalDorvitec.SignIn(userNo);
        }

        /// <summary>Opens the console with the work area that create makes, as Program.Main does.</summary>
        public static T Open<T>(string userNo, Func<FormConsoleBase, T> create) where T : AreaWorkBase
        {
            FormConsoleBase console = new FormConsoleBase(SignIn(userNo));
            T work = create(console);
            // Shown and pumped once, so the load-time handlers have run before the test touches
            // the work area.
            console.Show();
            Application.DoEvents();
            return work;
        }

        /// <summary>Shows a record in the work area, as the find panel does.</summary>
        public static void Show(AreaWorkBase work, string id)
        {
            // Sends a Display button click with the record ID in ObjectDorvitec.
            work.ButtonsClick(new ButtonDorvitec { ButtonName = "Display" }, new ObjectEventArgs { ObjectDorvitec = id });
        }

        /// <summary>The values of a column, sorted, each followed by ";".</summary>
        public static string Column(DataTable dt, string name)
        {
            string s = "";
            // Select with an empty filter and a sort on name orders the rows ascending. For
            // example, the rows TZ and DV give "DV;TZ;", and an empty table gives "".
            foreach (DataRow dr in dt.Select("", name)) s += dr[name] + ";";
            return s;
        }

        /// <summary>Answers the next modal dialog of type TForm with answer (which sets its fields and DialogResult).</summary>
        public static void OnDialog<TForm>(Action<TForm> answer) where TForm : Form
        {
            // ShowDialog blocks the caller, so the answer must come from a Windows Forms timer
            // whose Tick runs inside the dialog's own message loop, polling every 50 ms.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    // Only a visible form of the wanted type counts, so an already closed or
                    // hidden instance is skipped.
                    if (f is TForm && f.Visible)
                    {
                        // The timer is stopped before the answer runs, so it fires only once. If
                        // no such dialog ever appears, the timer keeps polling.
                        timer.Stop();
                        timer.Dispose();
                        answer((TForm)f);
                        return;
                    }
                }
            };
            timer.Start();
        }

        public static T Get<T>(object obj, string name)
        {
            // GetField with NonPublic does not return private fields declared on base types, so
            // each base class is searched in turn, starting from the most derived.
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(obj);
            }
            throw new MissingFieldException(obj.GetType().Name, name);
        }

        public static object Call(object obj, string method, params object[] args)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                // DeclaredOnly makes each level answer for its own methods; two overloads of the
                // same name on one level make GetMethod throw an ambiguity error.
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(obj, args);
            }
            throw new MissingMethodException(obj.GetType().Name, method);
        }

        /// <summary>Clicks a button of the button bar, as a user does.</summary>
        public static void Press(AreaWorkBase work, ToolsPosition position, string buttonName)
        {
            Dictionary<string, ButtonDorvitec> buttons = Get<Dictionary<string, ButtonDorvitec>>(work[position], "_Buttons");
            // Checked first so that a disabled button fails the test by name instead of a click
            // that silently does nothing.
            Assert.True(buttons[buttonName].Enabled, buttonName + " is disabled");
            buttons[buttonName].PerformClick();
            // Lets the messages raised by the click run before the test goes on.
            Application.DoEvents();
        }

        public static DataTable Query(string sql)
        {
            DataTable dt = new DataTable();
            // The adapter opens and closes its own connection to the test database.
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, Torvoza.Fgs.Agent.DbHelper.ConnectionString)) da.Fill(dt);
            return dt;
        }
    }
}
