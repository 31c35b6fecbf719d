/*
 * Tests single parts on their own. ProcessCaller is run against /bin/sh,
 * Utility.setGrantOnDbForUser against the test server, and the wait form's progress bar through
 * its increments.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Backup;
using MySql.Data.MySqlClient;
using renvavan.fpgest.@global;
using renvavan.fpgest.services.dbtools;
using renvavan.fpgest.tools.restoredb;
using renvavan.fpgest.tools.updatedb;
using Xunit;

namespace Backup.Tests
{
    public class PartsTests
    {
        [Fact]
        public void ProcessCaller_ReportsEachLine_AndCountsStdErrButWarningsAsErrors()
        {
            // The form is never shown, so ProcessCaller.raise finds it not Visible and calls the
            // handlers directly on its reader threads.
            using (var form = new Form())
            {
                var pc = new ProcessCaller(form);
                pc.FileName = "/bin/sh";
                // The shell writes one line to stdout and two to stderr. The stderr line
                // containing "Warning" is still reported but kept out of errors, because the match
                // ignores case.
                pc.Arguments = "-c \"echo uno; echo 'Warning: innocuo' >&2; echo rotto >&2\"";
                // Unshown form: the two reader threads raise these at once, so add one at a time.
                var lines = new List<string>();
                pc.StdOutReceived += (s, e) => { lock (lines) lines.Add("out " + e.Text); };
                pc.StdErrReceived += (s, e) => { lock (lines) lines.Add("err " + e.Text); };
                pc.Completed += (s, e) => { lock (lines) lines.Add("completed"); };
                pc.Cancelled += (s, e) => { lock (lines) lines.Add("cancelled"); };

                pc.Start();
                pc.WaitUntilDone();

                Assert.Equal(new[] { "rotto" }, pc.errors);
                Assert.Contains("out uno", lines);
                Assert.Contains("err Warning: innocuo", lines);
                Assert.Contains("err rotto", lines);
                // Completed comes only after the stderr reader ends, the stdout reader is joined
                // and the process exits, so it follows every line event.
                Assert.Equal("completed", lines[lines.Count - 1]);
            }
        }

        [Fact]
        public void ProcessCaller_StartWhileRunningThrows_CancelEndsItWithCancelled()
        {
            using (var form = new Form())
            {
                var pc = new ProcessCaller(form);
                pc.FileName = "/bin/sh";
                // With exec, sleep replaces the shell, so Kill ends the very process holding the
                // pipes and both readers reach end of stream at once.
                pc.Arguments = "-c \"exec sleep 30\"";
                var events = new List<string>();
                pc.Completed += (s, e) => events.Add("completed");
                pc.Cancelled += (s, e) => events.Add("cancelled");

                pc.Start();
                // done stays reset while the process runs, so a second Start throws.
                Assert.Throws<AlreadyRunningException>(() => pc.Start());
                // Cancel sets cancelled before killing the process. The waiting thread therefore
                // raises Cancelled instead of Completed.
                pc.Cancel();
                pc.WaitUntilDone();

                // No lock is needed here: only one of these events is raised, and WaitUntilDone
                // returns after it.
                Assert.Equal(new[] { "cancelled" }, events);
            }
        }

        [Fact]
        public void SetGrantOnDbForUser_GrantsTheSchema_IgnoresARefusalAndANullConnection()
        {
            Db.Scalar("DROP USER IF EXISTS 'bktest_user'@'%'; CREATE USER 'bktest_user'@'%' IDENTIFIED BY 'x'");
            var conn = Connection.getConnection(Db.User, Db.Password, Db.Server, 3306);

            Utility.setGrantOnDbForUser(conn, "bktest_user", "bktest_`odd");
            Utility.setGrantOnDbForUser(conn, "bktest_nobody", "bktest_src");
            // A null connection returns at once.
            Utility.setGrantOnDbForUser(null, "bktest_user", "bktest_src");

            var grants = new List<string>();
            using (var reader = new MySqlCommand("SHOW GRANTS FOR 'bktest_user'@'%'", conn).ExecuteReader())
                while (reader.Read()) grants.Add(reader.GetString(0));
            Assert.Contains("GRANT ALL PRIVILEGES ON `bktest_``odd`.* TO `bktest_user`@`%`", grants);
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM mysql.user WHERE User = 'bktest_nobody'"));
            Db.Scalar("DROP USER 'bktest_user'@'%'");
        }

        [Fact]
        public void WaitForm_BarRunsBackToTheStartAtItsEnd()
        {
            using (var wait = new FormAttesaMTh2())
            {
                wait.Show();
                var bar = Run.Find<XpProgressBar>(wait, "progressBar1");
                // 99 steps reach 99. The hundredth step puts the bar back to PositionMin instead
                // of 100.
                for (int i = 0; i < 99; i++) wait.incrementProgressBar();
                Assert.Equal(99, bar.Position);
                wait.incrementProgressBar();
                Assert.Equal(bar.PositionMin, bar.Position);
            }
        }
    }
}
