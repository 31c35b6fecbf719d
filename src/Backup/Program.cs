/*
 * Starts the backup and restore Windows Forms tool, either interactively behind a password prompt
 * or unattended from command-line arguments. With no extra arguments, PasswordForm must return OK
 * before a BackupRestore window is initialized and run. With "BCK" or "RST", the public static
 * mode flags are set, the third argument is split on "|" into six fields for RunAutoBackUP, and
 * the form is then disposed without starting a message loop. "BCK_RST" opens the window with both
 * modes enabled.
 */
using System;
using System.Windows.Forms;
using renvavan.fpgest.global;
namespace Backup
{
    static class Program
    {
        public static String _backUPDestFolder = "";
        public static String _restoreFilePath = "";
        public static bool _BackUpMode = true;
        public static bool _RestoreMode = true;
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string[] args = Environment.GetCommandLineArgs();
            // GetCommandLineArgs puts the executable path at index 0, so a length of 1 means the
            // user passed no arguments.
            if (args.Length == 1)
            {
                PasswordForm passForm = new PasswordForm();
                passForm.StartPosition = FormStartPosition.CenterScreen;
                if (passForm.ShowDialog().Equals(DialogResult.OK))
                {
                    BackupRestore backupRestore = new BackupRestore();
                    backupRestore.init();
                    Application.Run(backupRestore);
                }
            }
            else
            {
                // The keyword match ignores case. Any other first argument matches no branch, so
                // the process exits without doing anything.
                if (args[1].Equals("BCK", StringComparison.InvariantCultureIgnoreCase))
                {
                    //For Backup only
                    string[] parameters = args[2].Split("|".ToCharArray());
                    _BackUpMode = true;
                    _RestoreMode = false;
                    // BCK and RST both need a third argument with at least six pipe-separated
                    // fields, or the indexing throws. Only backup mode copies the sixth field into
                    // _backUPDestFolder.
                    _backUPDestFolder = parameters[5];
                    BackupRestore backupRestore = new BackupRestore();
                    backupRestore.init();
                    // The work runs synchronously on the unshown form, and Dispose and Close
                    // follow as soon as it returns.
                    backupRestore.RunAutoBackUP(parameters[0], parameters[1], parameters[2], parameters[3], parameters[4], parameters[5]);
                    backupRestore.Dispose();
                    backupRestore.Close();
                    backupRestore = null;

                }
                else if (args[1].Equals("RST", StringComparison.InvariantCultureIgnoreCase))
                {
                    //For Restore only
                    _BackUpMode = false;
                    _RestoreMode = true;
                    string[] parameters = args[2].Split("|".ToCharArray());
                    BackupRestore backupRestore = new BackupRestore();
                    backupRestore.init();
                    backupRestore.RunAutoBackUP(parameters[0], parameters[1], parameters[2], parameters[3], parameters[4], parameters[5]);
                    backupRestore.Dispose();
                    backupRestore.Close();
                    backupRestore = null;
                }
                else if (args[1].Equals("BCK_RST", StringComparison.InvariantCultureIgnoreCase))
                {
                    _BackUpMode = true;
                    _RestoreMode = true;
                    BackupRestore backupRestore = new BackupRestore();
                    backupRestore.init();
                    Application.Run(backupRestore);
                }
            }
        }
    }
}
