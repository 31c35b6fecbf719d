/*
 * Tests the backup both ways, through the unattended BCK run and through the Backup form. Each
 * test rebuilds the sample schema and empties the program's Backup folder first. It then checks
 * the dialogs shown, Environment.ExitCode, the dump inside the zip and which files remain.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Backup.Tests
{
    public class BackupTests
    {
        /// <summary>
        /// Name of the sample schema. The dump entry inside every zip must start with it.
        /// </summary>
        const string Source = "bktest_src";

        /// <summary>
        /// xUnit makes a new instance for each test, so the sample and the empty Backup folder are
        /// set up before every test.
        /// </summary>
        public BackupTests()
        {
            Db.CreateSample(Source);
            Run.Clean(Run.Folder("Backup"));
        }

        /// <summary>
        /// Opens the zip and requires exactly one entry named schema_dd_dd_dd_dddddd.sql, then
        /// returns that entry's text decoded as UTF-8.
        /// </summary>
        static string DumpIn(string zip)
        {
            using (var file = new ZipFile(zip))
            {
                // Single fails on an empty zip or one with extra entries.
                ZipEntry entry = file.Cast<ZipEntry>().Single();
                Assert.Matches("^" + Source + @"_\d\d_\d\d_\d\d_\d{6}\.sql$", entry.Name);
                using (var reader = new StreamReader(file.GetInputStream(entry), Encoding.UTF8))
                    return reader.ReadToEnd();
            }
        }

        [Fact]
        public void Bck_LeavesTheZippedDumpInTheFolder_ExitCode100()
        {
            string dest = Run.Clean(Path.Combine(Path.GetTempPath(), "bktest_dest"));
            using (var dialogs = new Dialogs())
            {
                string zip = Run.AutoBackup(Source, dest, dialogs);

                string dump = DumpIn(zip);
                Assert.Contains("CREATE TABLE `clienti`", dump);
                Assert.Contains("(3,'Verdi')", dump);
                // With neither CREATE DATABASE nor USE, the dump names no schema, so the SQL can
                // be run into any schema.
                Assert.DoesNotContain("CREATE DATABASE", dump);
                Assert.DoesNotContain("USE `", dump);
                // A successful BCK run ends with exit code 100.
                Assert.Equal(100, Environment.ExitCode);
                // The zip goes only to the destination given; the program's own Backup folder
                // stays empty.
                Assert.Empty(Directory.GetFiles(Run.Folder("Backup")));
            }
        }

        [Fact]
        public void Bck_UnknownDatabase_IsReportedWithExitCode0AndLeavesNothing()
        {
            string dest = Run.Clean(Path.Combine(Path.GetTempPath(), "bktest_dest"));
            Db.Drop("bktest_missing");
            Run.Mode(true, false, dest);
            using (var dialogs = new Dialogs())
            {
                // The server's own error is shown first, followed by the program's failure
                // message. The exit code stays 0 and neither folder gets a file.
                Run.Unattended("bktest_missing", Db.Password, dest);

                dialogs.WaitFor("Unknown database 'bktest_missing'");
                dialogs.WaitFor("Backup non effettuato!");
                Assert.Equal(0, Environment.ExitCode);
                Assert.Empty(Directory.GetFiles(dest));
                Assert.Empty(Directory.GetFiles(Run.Folder("Backup")));
            }
        }

        [Fact]
        public void Bck_WrongPassword_SaysTheConnectionIsNotValid()
        {
            Run.Mode(true, false);
            using (var dialogs = new Dialogs())
            {
                Run.Unattended(Source, "sbagliata", "");

                // A wrong password yields this single message and nothing else.
                Assert.Equal(new[] { "Connessione non valida! Impossibile effettuare l'operazione di backup." }, dialogs.Messages);
                Assert.Empty(Directory.GetFiles(Run.Folder("Backup")));
            }
        }

        [Fact]
        public void BrokenConfigLine_EndsTheWaitForm_InTheFormAndInBck()
        {
            string file = Path.Combine(Run.Folder("conf"), "configBackupDB.txt");
            string original = File.ReadAllText(file);
            // The third line has no second field, and both paths below are expected to fail with
            // IndexOutOfRangeException.
            File.WriteAllText(file, "1:Server:localhost\n2:Porta:3306\n3:Database\n4:Data:\n5:Utente:\n6:Password:\n");
            Run.InstallConfiguration(Source);
            try
            {
                Run.Mode(true, true);
                using (var dialogs = new Dialogs())
                using (var backup = new Backup())
                {
                    backup.Show();
                    Run.Find<ComboBox>(backup, "cb_database").SelectedValue = Source;
                    // In the form, the exception escapes the click. In BCK it is shown as a dialog
                    // with exit code 0. In both cases the wait form must still end.
                    Assert.Throws<IndexOutOfRangeException>(() => Run.Find<Button>(backup, "button1").PerformClick());
                    Assert.True(Run.WaitFormEnded());
                }

                Run.Mode(true, false);
                using (var dialogs = new Dialogs())
                {
                    Run.Unattended(Source, Db.Password, "");
                    dialogs.WaitFor("Index was outside the bounds of the array");
                    Assert.Equal(0, Environment.ExitCode);
                    Assert.True(Run.WaitFormEnded());
                }
            }
            finally
            {
                // Puts the configuration back even if an assertion failed, so later tests read a
                // valid file.
                File.WriteAllText(file, original);
            }
        }

        [Fact]
        public void Form_OpensFilledFromTheConfiguration_AndOkMakesTheZip()
        {
            Run.InstallConfiguration(Source);
            Run.Mode(true, true);
            using (var dialogs = new Dialogs())
            using (var backup = new Backup())
            {
                backup.Show();
                Assert.Equal(Db.User, Run.Find<TextBox>(backup, "tb_UserID").Text);
                Assert.Equal(Db.Password, Run.Find<TextBox>(backup, "tb_Password").Text);
                Assert.Equal(Db.Server, Run.Find<ComboBox>(backup, "comboBox_server").Text);
                // NumericUpDown.Value is a decimal, hence 3306m.
                Assert.Equal(3306m, Run.Find<NumericUpDown>(backup, "nud_port").Value);
                Assert.Contains("MariaDB", Run.Find<Label>(backup, "lbMysqlVersion").Text);

                var databases = Run.Find<ComboBox>(backup, "cb_database");
                databases.SelectedValue = Source;
                Assert.Equal(Source, databases.Text);

                Run.Find<Button>(backup, "button1").PerformClick();
                dialogs.WaitFor("Backup Completato!");

                // After a successful backup the form is closed or hidden.
                Assert.True(backup.IsDisposed || !backup.Visible);
                Assert.Contains("(3,'Verdi')", DumpIn(Directory.GetFiles(Run.Folder("Backup"), "*.zip").Single()));
                // The intermediate .sql dump is deleted once it is zipped.
                Assert.Empty(Directory.GetFiles(Run.Folder("Backup"), "*.sql"));
            }
        }
    }
}
