using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Backup;
using MySql.Data.MySqlClient;
using renvavan.dblayer.config;
using renvavan.fpgest.global;
using renvavan.fpgest.global.settings;
using Xunit;

// The forms share static state (Program's modes, the settings store, the run layout's folders).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backup.Tests
{
    /// <summary>
    /// The local MariaDB login that .ci/run creates, and the sample schemas of the tests.
    /// </summary>
    static class Db
    {
        public const string Server = "localhost", User = "backup", Password = "backup", Port = "3306";

        public static object Scalar(string sql)
        {
            using (var conn = new MySqlConnection("Data Source=" + Server + ";Port=" + Port + ";User Id=" + User + ";Password=" + Password))
            {
                conn.Open();
                return new MySqlCommand(sql, conn).ExecuteScalar();
            }
        }

        /// <summary>A schema with two tables and a few rows.</summary>
        public static void CreateSample(string db)
        {
            Drop(db);
            Scalar("CREATE DATABASE `" + db + "`; USE `" + db + "`;" +
                   "CREATE TABLE clienti (id INT PRIMARY KEY, nome VARCHAR(40));" +
                   "INSERT INTO clienti VALUES (1, 'Rossi'), (2, 'Bianchi'), (3, 'Verdi');" +
                   "CREATE TABLE ordini (id INT PRIMARY KEY, cliente INT, KEY k (cliente) USING BTREE);" +
                   "INSERT INTO ordini VALUES (1, 1), (2, 3);");
        }

        public static void Drop(string db)
        {
            Scalar("DROP DATABASE IF EXISTS `" + db + "`");
        }

        public static long Count(string db, string table)
        {
            return Convert.ToInt64(Scalar("SELECT COUNT(*) FROM `" + db + "`.`" + table + "`"));
        }
    }

    /// <summary>
    /// The run layout beside the tests and what Program.Main sets before it creates the main window.
    /// </summary>
    static class Run
    {
        public static string Folder(string name)
        {
            return Path.Combine(Application.StartupPath, name);
        }

        /// <summary>Empties the folder, creating it if needed, and returns its path.</summary>
        public static string Clean(string path)
        {
            if (Directory.Exists(path)) Directory.Delete(path, true);
            Directory.CreateDirectory(path);
            return path;
        }

        public static void Mode(bool backup, bool restore, string backupDestFolder = "")
        {
            Type program = typeof(BackupRestore).Assembly.GetType("Backup.Program");
            program.GetField("_BackUpMode").SetValue(null, backup);
            program.GetField("_RestoreMode").SetValue(null, restore);
            program.GetField("_backUPDestFolder").SetValue(null, backupDestFolder);
            Environment.ExitCode = -1;
        }

        /// <summary>
        /// Writes what the main application writes: its installation folder in the settings store,
        /// and there conf\DBConfigXML.xml with the entry "fpgestdb" for the local login.
        /// </summary>
        public static void InstallConfiguration(string dbName)
        {
            RegistryApplicationSettings.InstallationPath = Application.StartupPath;
            File.Delete(Path.Combine(Folder("conf"), "DBConfigXML.xml"));
            new DBConfigCollection().addDBConfigToFile(new DBConfiguration
            {
                IdConfig = "fpgestdb", DBType = TypeOfDB.MySql, DBServer = Db.Server, Port = Db.Port,
                DBName = dbName, DBUser = Db.User, DBPassword = Db.Password, Active = true
            });
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>What Program's BCK and RST branches do once they have set the mode.</summary>
        public static void Unattended(string db, string password, string last)
        {
            BackupRestore backupRestore = new BackupRestore();
            backupRestore.init();
            backupRestore.RunAutoBackUP(Db.Server, db, Db.User, password, Db.Port, last);
            backupRestore.Dispose();
            backupRestore.Close();
        }

        /// <summary>
        /// True once no wait form has been open for three seconds in a row, false if that has not
        /// happened within twenty: the wait form opens on a thread of its own, a moment after the
        /// run starts it, and stays open until the run ends it.
        /// </summary>
        public static bool WaitFormEnded()
        {
            DateTime end = DateTime.Now.AddSeconds(20), quiet = DateTime.Now.AddSeconds(3);
            while (DateTime.Now < end)
            {
                bool open;
                try { open = Application.OpenForms.OfType<FormAttesaMTh2>().Any(); }
                catch (InvalidOperationException) { open = true; }
                if (open) quiet = DateTime.Now.AddSeconds(3);
                else if (DateTime.Now >= quiet) return true;
                Application.DoEvents();
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>Unattended backup as Program's BCK branch runs it; returns the zip made.</summary>
        public static string AutoBackup(string db, string destFolder, Dialogs dialogs)
        {
            Mode(true, false, destFolder);
            Unattended(db, Db.Password, destFolder);
            dialogs.WaitFor("Backup Completato!");
            return Directory.GetFiles(destFolder, db + "_*.zip").Single();
        }
    }

    /// <summary>
    /// Answers what the program opens while a test runs, on a thread of its own: records the text of
    /// each message box and answers it (Yes/No boxes with Answer), accepts the file dialog, and hands
    /// other forms to OnForm on their own thread.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        static readonly FieldInfo messageText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        readonly List<string> messages = new List<string>();
        readonly HashSet<Form> seen = new HashSet<Form>();
        readonly Thread thread;
        volatile bool stopped;

        public DialogResult Answer = DialogResult.Yes;
        public Action<Form> OnForm;

        public Dialogs()
        {
            // The pointer goes to a corner, off the centred forms: Mono's X11 driver restarts one
            // shared hover timer on each pointer motion, on whichever UI thread gets it, and the
            // wait form's thread and the test's racing on it failed a run now and then
            // (ArgumentNullException from XplatUIX11.KillTimer).
            Cursor.Position = System.Drawing.Point.Empty;
            thread = new Thread(Watch) { IsBackground = true };
            thread.Start();
        }

        public string[] Messages
        {
            get { lock (messages) return messages.ToArray(); }
        }

        /// <summary>Waits, pumping this thread's messages, until a message box has shown text.</summary>
        public string WaitFor(string text, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                string found = Messages.FirstOrDefault(m => m.Contains(text));
                if (found != null) return found;
                Application.DoEvents();
                Thread.Sleep(50);
            }
            throw new TimeoutException("no message with \"" + text + "\"; shown: " + string.Join(" | ", Messages));
        }

        void Watch()
        {
            while (!stopped)
            {
                Thread.Sleep(100);
                Form[] forms;
                try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { continue; }
                // A form without its window yet is tried again at the next round.
                foreach (Form form in forms.Where(f => !seen.Contains(f) && f.IsHandleCreated))
                {
                    Handle(form);
                    seen.Add(form);
                }
            }
        }

        void Handle(Form form)
        {
            if (form.GetType() == messageText.DeclaringType)
            {
                // Recorded before it is answered, so that the caller finds it once the box is gone.
                lock (messages) messages.Add((string)messageText.GetValue(form));
                DialogResult result = form.CancelButton != null && form.AcceptButton != form.CancelButton ? Answer : DialogResult.OK;
                form.BeginInvoke(new MethodInvoker(() => form.DialogResult = result));
            }
            else if (form.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
                form.BeginInvoke(new MethodInvoker(() => form.AcceptButton.PerformClick()));
            else if (OnForm != null)
                form.BeginInvoke(new MethodInvoker(() => OnForm(form)));
        }

        /// <summary>
        /// Also disposes the message boxes it answered: Mono leaves them to the finalizer, which
        /// crashes the process when it runs after the finalizer of their owner's font.
        /// </summary>
        public void Dispose()
        {
            stopped = true;
            thread.Join();
            foreach (Form form in seen.Where(f => f.GetType() == messageText.DeclaringType))
                form.Dispose();
        }
    }
}
