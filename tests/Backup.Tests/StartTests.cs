/*
 * Drives the backup program's windows in-process: the password prompt, the main window in
 * backup-only and backup-plus-restore modes, and the forms its buttons open. Dialogs watches on
 * its own thread, records and answers message boxes, and hands other forms to a callback. Run.Mode
 * writes Program's static fields, so it comes before each main window is built.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using renvavan.fpgest.global;
using Xunit;

namespace Backup.Tests
{
    public class StartTests
    {
        [Fact]
        public void PasswordPrompt_WrongPasswordStaysOpen_AnnullaCancels()
        {
            using (var dialogs = new Dialogs())
            using (var prompt = new PasswordForm())
            {
                prompt.Show();
                Run.Find<TextBox>(prompt, "textBox1").Text = "sbagliata";
                Run.Find<Button>(prompt, "button2").PerformClick();

                // The wrong password shows one message box, which Dialogs records and answers,
                // while the prompt keeps DialogResult None and so stays open.
                Assert.Equal(new[] { "Password non corretta!" }, dialogs.Messages);
                Assert.Equal(DialogResult.None, prompt.DialogResult);
                Assert.True(prompt.Visible);

                Run.Find<Button>(prompt, "button1").PerformClick();
                Assert.Equal(DialogResult.Cancel, prompt.DialogResult);
            }
        }

        [Fact]
        public void MainWindow_OffersTheActionsOfTheMode()
        {
            // Backup-only mode: the window shows btBackup and hides btRestore.
            Run.Mode(true, false);
            using (var main = new BackupRestore())
            {
                main.init();
                main.Show();
                Assert.True(Run.Find<Button>(main, "btBackup").Visible);
                Assert.False(Run.Find<Button>(main, "btRestore").Visible);
            }

            Run.Mode(true, true);
            using (var main = new BackupRestore())
            {
                main.init();
                main.Show();
                Assert.True(Run.Find<Button>(main, "btBackup").Visible);
                Assert.True(Run.Find<Button>(main, "btRestore").Visible);
            }
        }

        [Fact]
        public void MainWindow_OpensBackupRestoreAndVersionInfo()
        {
            Run.InstallConfiguration("mysql");
            Run.Mode(true, true);
            var opened = new List<string>();
            using (var dialogs = new Dialogs())
            using (var main = new BackupRestore())
            {
                dialogs.OnForm = form =>
                {
                    // The main window and non-modal forms are skipped. Each modal form a button
                    // opens is recorded by type name, then closed so that PerformClick returns.
                    if (form == main || !form.Modal) return;
                    opened.Add(form.GetType().Name);
                    // The three labels are joined with "|" in the same order as the company,
                    // product and file version built below.
                    if (form is FormVersionInfo)
                        opened.Add(Run.Find<Label>(form, "label3").Text + "|" + Run.Find<Label>(form, "label1").Text + "|" + Run.Find<Label>(form, "label2").Text);
                    form.Close();
                };
                main.init();
                main.Show();
                Run.Find<Button>(main, "btBackup").PerformClick();
                Run.Find<Button>(main, "btRestore").PerformClick();
                Run.Find<Button>(main, "btInfo").PerformClick();
            }

            Assembly program = typeof(BackupRestore).Assembly;
            string expected = program.GetCustomAttribute<AssemblyCompanyAttribute>().Company + "|" +
                program.GetCustomAttribute<AssemblyProductAttribute>().Product + "|" +
                program.GetCustomAttribute<AssemblyFileVersionAttribute>().Version;
            // The list order matches the click order, so each form was opened and closed before
            // the next click.
            Assert.Equal(new[] { "Backup", "Restore", "FormVersionInfo", expected }, opened);
        }
    }
}
