/*
 * Tests the restore, through RST and through the Restore form. The BackupZip fixture runs the
 * unattended backup of the sample schema once for the class. Each test copies that zip into its
 * own cleaned folder and restores the copy. The checks count rows in the target schema, read the
 * dialogs shown, and make sure no extracted dump is left beside the zip or in the Backup folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Backup.Tests
{
    /// <summary>A zip that the unattended backup made of the sample schema.</summary>
    public class BackupZip
    {
        /// <summary>
        /// Path of the zip made once. IClassFixture gives the same instance to every test of
        /// RestoreTests.
        /// </summary>
        public readonly string Path;

        public BackupZip()
        {
            Db.CreateSample("bktest_src");
            using (var dialogs = new Dialogs())
                Path = Run.AutoBackup("bktest_src", Run.Clean(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bktest_zip")), dialogs);
        }
    }

    public class RestoreTests : IClassFixture<BackupZip>
    {
        readonly string zip;

        /// <summary>
        /// xUnit passes in the shared fixture. Only the copy of its zip is used, so the fixture's
        /// file is never touched.
        /// </summary>
        public RestoreTests(BackupZip backupZip)
        {
            Run.Clean(Run.Folder("Backup"));
            // The restore extracts the dump beside the zip: each test has a folder of its own.
            zip = Path.Combine(Run.Clean(Path.Combine(Path.GetTempPath(), "bktest_restore")), Path.GetFileName(backupZip.Path));
            File.Copy(backupZip.Path, zip);
        }

        void AssertNoDumpLeft()
        {
            // The test folder must hold only the zip; the extracted .sql has to be gone.
            Assert.Equal(new[] { zip }, Directory.GetFiles(Path.GetDirectoryName(zip)));
            Assert.Empty(Directory.GetFiles(Run.Folder("Backup")));
        }

        [Fact]
        public void Rst_RestoresTheZipUnderTheNewName()
        {
            // The target is dropped so the restore must create it.
            Db.Drop("bktest_copy");
            using (var dialogs = new Dialogs())
            {
                Run.Mode(false, true);
                Run.Unattended("bktest_copy", Db.Password, zip);
                dialogs.WaitFor("Restore completato!");
            }
            // The sample holds three rows in clienti and two in ordini.
            Assert.Equal(3, Db.Count("bktest_copy", "clienti"));
            Assert.Equal(2, Db.Count("bktest_copy", "ordini"));
            AssertNoDumpLeft();
        }

        [Fact]
        public void Rst_DumpThatNamesItsSchema_LoadsUnderTheNewName()
        {
            // As a dump of mysqldump --databases names its schema.
            string named = Path.Combine(Path.GetDirectoryName(zip), "bktest_named_01_01_26_000000.sql");
            // The dump creates bktest_named, switches to it and qualifies its table with it. The
            // restore must still load everything into bktest_copy.
            File.WriteAllText(named, "CREATE DATABASE IF NOT EXISTS `bktest_named`;\nUSE `bktest_named`;\n" +
                "CREATE TABLE `bktest_named`.`t` (id INT);\nINSERT INTO `t` VALUES (1);\n");
            string namedZip = Path.ChangeExtension(named, ".zip");
            // The file filter is a regular expression that matches the dump's own name, so the zip
            // holds that one file.
            new FastZip().CreateZip(namedZip, Path.GetDirectoryName(zip), false, Path.GetFileName(named));
            File.Delete(named);
            Db.Drop("bktest_named");
            Db.Drop("bktest_copy");
            using (var dialogs = new Dialogs())
            {
                Run.Mode(false, true);
                Run.Unattended("bktest_copy", Db.Password, namedZip);
                dialogs.WaitFor("Restore completato!");
            }
            Assert.Equal(1, Db.Count("bktest_copy", "t"));
            // The schema named inside the dump must not be created.
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = 'bktest_named'"));
        }

        [Fact]
        public void NoZip_EndsTheWaitForm_InTheFormAndInRst()
        {
            Db.Drop("bktest_copy");
            using (var dialogs = new Dialogs())
            using (var restore = new Restore())
            {
                restore.Show();
                Run.Find<TextBox>(restore, "tb_UserID").Text = Db.User;
                Run.Find<TextBox>(restore, "tb_Password").Text = Db.Password;
                // With no zip chosen, an ArgumentException or a subclass escapes the click, yet
                // the wait form must end.
                Assert.ThrowsAny<ArgumentException>(() => Run.Find<Button>(restore, "button3").PerformClick());
                Assert.True(Run.WaitFormEnded());
            }

            // A zip path that does not exist. The dialog shown must name it.
            string missing = Path.Combine(Path.GetDirectoryName(zip), "bktest_missing_01_01_26_000000.zip");
            Run.Mode(false, true);
            using (var dialogs = new Dialogs())
            {
                Run.Unattended("bktest_copy", Db.Password, missing);
                dialogs.WaitFor(missing);
                Assert.True(Run.WaitFormEnded());
            }
        }

        [Fact]
        public void Rst_ExistingName_AsksBeforeOverwriting()
        {
            Db.CreateSample("bktest_copy");
            // The extra row makes four rows, which shows whether the schema was overwritten.
            Db.Scalar("INSERT INTO bktest_copy.clienti VALUES (9, 'Marcatore')");
            Run.Mode(false, true);
            using (var dialogs = new Dialogs())
            {
                // Answering No leaves the four rows untouched, and the extracted dump is still
                // removed.
                dialogs.Answer = DialogResult.No;
                Run.Unattended("bktest_copy", Db.Password, zip);
                dialogs.WaitFor("Esiste già il database bktest_copy");
                Assert.Equal(4, Db.Count("bktest_copy", "clienti"));
                AssertNoDumpLeft();

                // Answering Yes replaces the schema, back to the three rows of the sample.
                dialogs.Answer = DialogResult.Yes;
                Run.Unattended("bktest_copy", Db.Password, zip);
                dialogs.WaitFor("Restore completato!");
            }
            Assert.Equal(3, Db.Count("bktest_copy", "clienti"));
            AssertNoDumpLeft();
        }

        [Fact]
        public void Rst_WrongPassword_SaysTheConnectionIsNotValid()
        {
            Run.Mode(false, true);
            using (var dialogs = new Dialogs())
            {
                Run.Unattended("bktest_copy", "sbagliata", zip);
                // A wrong password gives only this message. AssertNoDumpLeft then checks that
                // nothing was extracted.
                Assert.Equal(new[] { "Connessione non valida! Impossibile effettuare l'operazione di restore." }, dialogs.Messages);
            }
            AssertNoDumpLeft();
        }

        [Fact]
        public void Form_ChoosingTheZipFillsTheNames_AndOkRestoresUnderTheNewName()
        {
            Db.Drop("bktest_gui");
            using (var dialogs = new Dialogs())
            using (var restore = new Restore())
            {
                restore.Show();
                // The test sets the file name that openFileDialog1 reports, then clicks button4.
                // It expects both name boxes to show the schema name of the dump in the zip.
                Run.Field<OpenFileDialog>(restore, "openFileDialog1").FileName = zip;
                Run.Find<Button>(restore, "button4").PerformClick();

                var oldName = Run.Find<TextBox>(restore, "tb_dbFileBackup");
                var newName = Run.Find<TextBox>(restore, "tb_NuovoNomeDB");
                Assert.Equal("bktest_src", oldName.Text);
                Assert.Equal("bktest_src", newName.Text);
                // The new name is read-only until button1 unlocks it.
                Assert.True(newName.ReadOnly);
                Run.Find<Button>(restore, "button1").PerformClick();
                Assert.False(newName.ReadOnly);

                newName.Text = "bktest_gui";
                Run.Find<TextBox>(restore, "tb_UserID").Text = Db.User;
                Run.Find<TextBox>(restore, "tb_Password").Text = Db.Password;
                Run.Find<Button>(restore, "button3").PerformClick();
                dialogs.WaitFor("Restore completato!");
            }
            Assert.Equal(3, Db.Count("bktest_gui", "clienti"));
            AssertNoDumpLeft();
        }
    }
}
