/*
 * Restores a MySQL database from a zipped SQL dump, either through the form or through
 * RunAutoRestore with the values passed in. Choosing a file sets the dump name and derives the
 * original schema name from the file name, and a text file under conf supplies the default
 * connection values. A restore checks the target schema, extracts the zip and copies the dump into
 * the Backup folder under the startup path. It then passes the dump through three text
 * replacements into bin, rewrites the conf file and runs a batch file picked by server version. A
 * shared flag keeps a wait form animated on its own thread until the batch completes or a step
 * fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Threading; 

using MySql.Data.MySqlClient;

using renvavan.fpgest.tools.updatedb;

using ICSharpCode.SharpZipLib.Zip;
using renvavan.fpgest.@global;
using renvavan.dblayer.utility;
using renvavan.fpgest.services.dbtools ;

namespace Backup
{
    public partial class Restore : Form
    {
        /// <summary>
        /// Read by the wait-form thread on every loop pass; setting it false from this thread lets
        /// that thread stop the form.
        /// </summary>
        bool activeWait = true;
        /// <summary>
        /// Name of the extracted dump, which is the zip's file name with its extension swapped for
        /// .sql; it is used under both selectionPath and the Backup folder.
        /// </summary>
        private string fileToRestore = "";
        private List<string> stdoutput = new List<string>();
        /// <summary>
        /// File name only, without folders, from which initDefaultDataBase derives the original
        /// schema name.
        /// </summary>
        private string fileSelected = "";
        private string fileSelCompletePath = "";
        /// <summary>
        /// Folder of the chosen zip, where the dump is extracted.
        /// </summary>
        private string selectionPath = "";
        /// <summary>
        /// Server version from the last successful connection; a restore picks its batch file from
        /// it.
        /// </summary>
        string mySQLVers = "";
        string olddbName = "";

        public Restore()
        {
            // The controls must exist before initDefaultConnection reads and overwrites their
            // values.
            InitializeComponent();
            // A missing conf file makes the StreamReader throw, so construction of the form fails.
            initDefaultConnection();
            openFileDialog1.InitialDirectory = Application.StartupPath + "\\Backup";
        }

        /// <summary>
        /// Each call appends the computer names it finds without clearing the list, so repeated
        /// calls add them again. An exception stops the filling silently and keeps the names
        /// already added.
        /// </summary>
        private void initComboBoxServer()
        {
            try
            {
                ListNetworkComputers.NetworkBrowser NetworkBrowser1 = new ListNetworkComputers.NetworkBrowser();
                foreach (string NetworkComputer in NetworkBrowser1.getNetworkComputers())
                {
                    comboBox_server.Items.Add(NetworkComputer);
                }
            }
            catch (Exception) { }
        }

        private void initDefaultDataBase()
        {
            // The last four underscore-separated parts are dropped and the rest are joined again
            // with "_". For example "sales_x_p_q_r_s.zip" splits into six parts, the loop runs for
            // i = 0 and 1, and the result is "sales_x".
            string[] splittedFileString = fileSelected.Split(new string[] { "_" }, StringSplitOptions.None);
            tb_dbFileBackup.Text = "";
            tb_NuovoNomeDB.Text = "";
            olddbName = "";

            // With fewer than five parts, both boxes and olddbName stay empty.
            if (splittedFileString.Length >= 5)
		    {
		        for ( int i=0;i<=(splittedFileString.Length - 5);i++)
		        {
			        if (i == 0 )
			        {
				        olddbName = splittedFileString[i];
			        }
			        else
			        {
				        olddbName = olddbName + "_" +  splittedFileString[i];
			        }
		        }
                tb_dbFileBackup.Text = olddbName;
                // The new name starts equal to the old one, and its box is read-only until "Nuovo
                // DB" unlocks it.
                tb_NuovoNomeDB.Text = olddbName;
            }
        }

        /// <summary>
        /// Starts from the controls' current values and overrides one for each conf line whose
        /// first character is 2 (server), 3 (port), 6 (user) or 7 (password).
        /// </summary>
        private void initDefaultConnection()
        {
            string filePath = Application.StartupPath + "\\conf\\configRestoreDB.txt";
            string serverName = comboBox_server.Text;
            string port       = ((int)nud_port.Value).ToString ();
            string userName   = tb_UserID.Text;
            string password   = tb_Password.Text;

            List<string> lines = new List<string>();

            StreamReader reader = new StreamReader(filePath);
            string str = "";
            while ((str = reader.ReadLine()) != null)
            {
                lines.Add(str);
            }
            reader.Close();

            foreach (string line in lines)
            {
                if (line.StartsWith("2"))
                {
                    // Only the text between the second and the third colon is taken. For example
                    // "2:x:host1" gives "host1", and a line with fewer than three parts keeps the
                    // earlier value.
                    string[] parts = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    if (parts != null)
                        if (parts.Length > 2)
                        {
                            serverName = parts[2];
                        }                    
                }

                if (line.StartsWith("3"))
                {
                    string[] parts = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    if (parts != null)
                        if (parts.Length > 2)
                        {
                            port = parts[2];
                        }
                }


                if (line.StartsWith("6"))
                {
                    string[] parts = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    if (parts != null)
                        if (parts.Length > 2)
                        {
                            userName = parts[2];
                        }
                }

                if (line.StartsWith("7"))
                {
                    string[] parts = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    if (parts != null)
                        if (parts.Length > 2)
                        {
                            password = parts[2];
                        }
                }
            }
            comboBox_server.Text = serverName;
            int portOut = 0;
            // A port that is not a number leaves the control's current value (TryParse gives 0,
            // below nud_port's minimum of 1).
            if (!int.TryParse(port, out portOut)) portOut = (int)nud_port.Value;
            // A parsed port outside 1 to 65535 makes NumericUpDown throw here.
            nud_port.Value = portOut;
            tb_UserID.Text = userName;
            tb_Password.Text = password;
        }

        #region button 
        /// <summary>
        /// The dialog starts in the Backup folder under the startup path, as the constructor sets
        /// it.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            
            if (openFileDialog1.ShowDialog().Equals(DialogResult.OK))
            {
                fileSelected = openFileDialog1.FileName;
                // Both separators are split on, so fileSelected keeps only the last path segment.
                string[] filSel = fileSelected.Split(new string[] { "\\", "/" }, StringSplitOptions.None);
                if (filSel.Length > 1)
                {
                    fileSelected = filSel[filSel.Length - 1];
                }
                fileSelCompletePath = openFileDialog1.FileName;

                FileInfo fileInfo = new FileInfo(fileSelCompletePath);
                selectionPath = fileInfo.Directory.FullName;

                // For example "a_b.zip" gives "a_b.sql". String.Replace removes every occurrence
                // of the extension text in the name, not only the last one.
                textBox5.Text = fileInfo.Name.Replace(fileInfo.Extension, "") + ".sql";
                fileToRestore = textBox5.Text;
               
            }
            // Runs even when the dialog is cancelled, and then derives the names again from the
            // previous selection.
            initDefaultDataBase();
        }

        /// <summary>
        /// The steps run in this order: check the target schema and ask before overwriting, start
        /// the wait form, extract, copy into Backup, rewrite the dump, grant rights, rewrite the
        /// conf file, then run the batch. The wait form stops in processCaller_Completed, or
        /// earlier when the dump is missing.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            activeWait = true;
            // Runs before the wait form starts, so a refusal or a bad connection leaves no wait
            // thread behind.
            if ( !checkDatabase() ) return;
            startWaitForm();
            FastZip fastZip = new FastZip();

            // An extraction or copy that throws, or a dump that is then not found, still ends the
            // wait form; the pause lets the wait thread close it before the exception goes on.
            try
            {
                //estraggo il restore nella cartella di origine (selectionPath) che sarà la stessa del file di origine
                fastZip.ExtractZip(fileSelCompletePath , selectionPath, "");

                // When the zip already sits in the Backup folder, the extracted dump is already in
                // place and no copy is needed.
                if ( !selectionPath.Equals ( Path.Combine (Application.StartupPath , "Backup"), StringComparison.InvariantCultureIgnoreCase) )
                {
                    // File.Copy with overwrite false would throw on an existing target, so any old
                    // copy is deleted first.
                    if (File.Exists(Path.Combine (Path.Combine(Application.StartupPath, "Backup"),fileToRestore)))
                    {
                        File.Delete (Path.Combine (Path.Combine(Application.StartupPath, "Backup"),fileToRestore));
                    }
                    File.Copy(Path.Combine(selectionPath, fileToRestore),
                        Path.Combine(Path.Combine(Application.StartupPath, "Backup"), fileToRestore), false);
                }
            }
            catch (Exception)
            {
                activeWait = false;
                System.Threading.Thread.Sleep(2000);
                throw;
            }

            if (File.Exists(Path.Combine(Path.Combine(Application.StartupPath, "Backup"), fileToRestore)))
            {
                // The replacements chain through temporary files: dump → dumptemp.sql → dump_1.sql
                // → dump1.sql. Each pass reads the previous pass's output, so this order must be
                // kept.
                Replace replace = new Replace("`" + tb_dbFileBackup.Text + "`", "`" + tb_NuovoNomeDB.Text + "`",
                    Application.StartupPath + "\\Backup\\" + fileToRestore, Application.StartupPath + "\\bin\\dumptemp.sql");
                replace.save();

                replace = new Replace("`root`", "`" + tb_UserID.Text + "`",
                    Application.StartupPath + "\\bin\\" + "dumptemp.sql", Application.StartupPath + "\\bin\\" + "dump_1.sql");
                replace.save();

                replace = new Replace("USING BTREE", " ",
                    Application.StartupPath + "\\bin\\" + "dump_1.sql", Application.StartupPath + "\\bin\\" + "dump1.sql");
                replace.save();

                // Only the two intermediate files are removed, so dump1.sql stays in bin. A failed
                // delete is ignored.
                try
                {
                    File.Delete(Application.StartupPath + "\\bin\\" + "dumptemp.sql");
                    File.Delete(Application.StartupPath + "\\bin\\" + "dump_1.sql");
                }
                catch (Exception) { }
            
                MySqlConnection con = Connection.getConnection(tb_UserID.Text, tb_Password.Text, comboBox_server.Text, (int)nud_port.Value);

                if (con != null)
                {
                    mySQLVers = con.ServerVersion;
                    lbMysqlVersion.Text = mySQLVers;
                }

                // The connection from the line before is passed even when it is null.
                Utility.setGrantOnDbForUser(con, tb_UserID.Text, tb_NuovoNomeDB.Text);
                // Writes the current names, user and connection values into the conf file before
                // the batch starts.
                modRestoreFile(tb_dbFileBackup.Text, tb_NuovoNomeDB.Text, fileToRestore);
 
                ProcessCaller pc = new ProcessCaller(this);
                // A substring test: "5.0.96" runs Restore_db.bat, while "5.6.10" runs
                // Restore_db56.bat. An empty version, from no connection, also gives
                // Restore_db56.bat.
                if (mySQLVers.IndexOf("5.0") > -1)
                    pc.FileName = Application.StartupPath + "\\Restore_db.bat";
                else
                    pc.FileName = Application.StartupPath + "\\Restore_db56.bat";

                pc.WorkingDirectory = Application.StartupPath;
                pc.Arguments = "";
                pc.StdErrReceived += new DataReceivedHandler(processCaller_StdErrReceived);
                pc.StdOutReceived += new DataReceivedHandler(processCaller_StdOutReceived);
                pc.Cancelled += new EventHandler(processCaller_Cancelled);
                pc.Completed += new EventHandler(processCaller_Completed);
                // activeWait stays true here; processCaller_Completed clears it when the batch
                // ends.
                pc.Start();
            }
            else
                activeWait = false;
        }

        // verifico l'esistenza del database
        private bool checkDatabase()
        {
            // Backticks inside the name are doubled so it stays one quoted identifier. For example
            // a`b gives "use `a``b`".
            String sql = "use `" + tb_NuovoNomeDB.Text.Replace("`", "``") + "`";

            // Also refreshes the version label, so mySQLVers is current before the restore picks
            // its batch.
            MySqlConnection con = Connection.getConnection(tb_UserID.Text, tb_Password.Text, comboBox_server.Text, (int)nud_port.Value);

            if (con != null)
            {
                mySQLVers = con.ServerVersion;
                lbMysqlVersion.Text = mySQLVers;

                CreateDataTable.Conn = con;
                // A true result of the "use" statement is taken to mean that the schema already
                // exists.
                bool exist = CreateDataTable.runSQLCommand(sql, "");

                if (exist)
                {
                    string msg = "Esiste già il database " + tb_NuovoNomeDB.Text +
                     " \r\nsul server " + comboBox_server.Text + "! Questa operazione sovrascriverà i dati esistenti. \r\nSei sicuro di voler continuare con l'operazione?";

                    if (MessageBox.Show(this, msg, "Info!", MessageBoxButtons.YesNo, MessageBoxIcon.Information).Equals(DialogResult.Yes))
                        return true;
                    else
                        return false;
                }
                else
                    return true;

            }
            else
            {
                MessageBox.Show(this, "Connessione non valida! Impossibile effettuare l'operazione di restore.",
                        "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Both branches clear activeWait and wait two seconds, which is longer than one pass of
        /// the wait loop. That lets the wait form close before a message box appears.
        /// </summary>
        private void processCaller_Completed(object sender, EventArgs e)
        {
            ProcessCaller pc = (ProcessCaller)sender;

            if (pc.errors.Count > 0)
            {
                activeWait = false;
                System.Threading.Thread.Sleep(2000);

				MessageBox.Show(this, "Restore non effettuato!");
                pc.Cancel();

                // When selectionPath is the Backup folder both paths are the same file, and the
                // second Exists check then finds nothing.
                if (File.Exists(selectionPath + "\\" + fileToRestore))
                {
                    File.Delete(selectionPath + "\\" + fileToRestore);
                }
                if (File.Exists(Application.StartupPath + "\\Backup\\" + fileToRestore))
                {
                    File.Delete(Application.StartupPath + "\\Backup\\" + fileToRestore);
                }
            }
            else
            {
                activeWait = false;
                System.Threading.Thread.Sleep(2000);

                if (File.Exists(selectionPath + "\\" + fileToRestore))
                {
                    File.Delete(selectionPath + "\\" + fileToRestore);
                }
                if (File.Exists(Application.StartupPath + "\\Backup\\" + fileToRestore))
                {
                    File.Delete(Application.StartupPath + "\\Backup\\" + fileToRestore);
                }

                MessageBox.Show(this, "Restore completato!");
            }
        }

        private void processCaller_Cancelled(object sender, EventArgs e)
        {
        }

        private void processCaller_StdOutReceived(object sender, DataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Lines containing WARNING, in any case, are dropped. Any other line is shown in a
        /// separate message box.
        /// </summary>
        private void processCaller_StdErrReceived(object sender, DataReceivedEventArgs e)
        {
            string text = e.Text;
            // The replacements run in this order, so "mysqldump" becomes "fpgd" before "mysql" is
            // replaced; in the other order it would become "fpgldump".
            text = text.Replace("mysqldump", "fpgd").Replace("mysql", "fpgl").Replace("replace", "fpgr").Replace("root", "**********");
            if (e.Text.ToUpper().IndexOf("WARNING") > -1)
            {
            }
            else
                MessageBox.Show(this, text, "Errore!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// The wait form is created and shown on a new thread. That thread advances the progress
        /// bar twice each second while activeWait is true, then calls stop.
        /// </summary>
        private void startWaitForm()
        {
            FormAttesaMTh2 attesa = null;

            ThreadStart myThreadStart = delegate()
            {
                attesa = new FormAttesaMTh2();
                attesa.Show();
                attesa.sendToFront ();
                while (activeWait)
                {
                    System.Threading.Thread.Sleep(1000);
                    attesa.incrementProgressBar();
                    attesa.incrementProgressBar();
                }
                attesa.stop();
            };

            // imposto il thread
            Thread thread = new Thread(myThreadStart);
            thread.Start();
        }
        #endregion

        #region open

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Unlocks the target-schema box, which otherwise only receives the name derived from
            // the backup file.
            tb_NuovoNomeDB.ReadOnly = false;
        }

        /// <summary>
        /// Rewrites every conf line whose first character is 1 to 7, replacing its third
        /// colon-separated part. Each of these lines needs at least three parts, or the assignment
        /// throws; parts after the third are dropped. Other lines are written back unchanged.
        /// </summary>
        private void modRestoreFile(string oldDbName, string dbName, string fileName)
        {
            string filePath = Application.StartupPath + "\\conf\\configRestoreDB.txt";
            string serverName = comboBox_server.Text;
            string port = ((int)nud_port.Value).ToString();
            string userName = tb_UserID.Text;
            string password = tb_Password.Text;
            List<string> lines = new List<string>();
            List<string> newLines = new List<string>();


            StreamReader reader = new StreamReader(filePath);
            string str = "";
            while ((str = reader.ReadLine()) != null)
            {
                lines.Add(str);
            }
            reader.Close();

            foreach (string line in lines)
            {
                string newLine = line;
                if (line.StartsWith("1"))
                {
                    string[] parts = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    // For example "1:x:old.sql" becomes "1:x:" followed by the dump name.
                    parts[2] = fileName;
                    newLine = parts[0] + ":" + parts[1] + ":" + parts[2];
                }

                if (line.StartsWith("2"))
                {
                    string[] parts = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    parts[2] = serverName;
                    newLine = parts[0] + ":" + parts[1] + ":" + parts[2];
                }

                if (line.StartsWith("3"))
                {
                    string[] parts = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    parts[2] = port;
                    newLine = parts[0] + ":" + parts[1] + ":" + parts[2];
                }

                if (line.StartsWith("4"))
                {
                    string[] parts = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    parts[2] = oldDbName;
                    newLine = parts[0] + ":" + parts[1] + ":" + parts[2];
                }

                if (line.StartsWith("5"))
                {
                    string[] parts = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    parts[2] = dbName;
                    newLine = parts[0] + ":" + parts[1] + ":" + parts[2];
                }

                if (line.StartsWith("6"))
                {
                    string[] parts = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    parts[2] = userName;
                    newLine = parts[0] + ":" + parts[1] + ":" + parts[2];
                }

                if (line.StartsWith("7"))
                {
                    string[] parts = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    parts[2] = password;
                    newLine = parts[0] + ":" + parts[1] + ":" + parts[2];
                }
                newLines.Add(newLine);
            }

            // The file is marked hidden after each write, and StreamWriter cannot open a hidden
            // file for overwrite, so the old file is deleted first.
            if (File.Exists(filePath))
                File.Delete(filePath);

            StreamWriter writer = new StreamWriter(filePath);

            foreach (string line in newLines)
            {
                writer.WriteLine(line);
            }
            writer.Close();
            //settare hidden attribute
            File.SetAttributes(filePath, FileAttributes.Hidden);
        }

        /// <summary>
        /// Fills in the standard user and password for this choice of the form's context menu.
        /// </summary>
        private void standardPasswordPerFPDealerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tb_UserID.Text = "fpdealerAdmin";
            tb_Password.Text = "root";
        }

        /// <summary>
        /// Fills in the standard user and password for the other choice of the form's context menu.
        /// </summary>
        private void standardPasswordPerFPGestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tb_UserID.Text = "fpgestAdmin";
            tb_Password.Text = "root";
        }

        private void button5_Click(object sender, EventArgs e)
        {
            initComboBoxServer();
        }

        /// <summary>
        /// The designer hides this button, so this runs only if it is made visible.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            initComboBoxServer();
        }

        /// <summary>
        /// Unattended variant of the OK button. The parameter fileToRestore hides the field, so the
        /// field is set explicitly. The old name comes from the file name, as when the file is
        /// chosen in the form. Any exception ends the restore and the wait form with a message.
        /// </summary>
        internal void RunAutoRestore(string serverName, string dbName, string username, string password, string port, string fileToRestore)
        {
            try
            {
                // Same file-name handling as button4_Click, but without a dialog.
                fileSelected = fileToRestore;
                string[] filSel = fileSelected.Split(new string[] { "\\", "/" }, StringSplitOptions.None);
                if (filSel.Length > 1)
                {
                    fileSelected = filSel[filSel.Length - 1];
                }
                // Runs before dbName is written into the box below, so dbName replaces the derived
                // new name while the old name stays.
                initDefaultDataBase();
                fileSelCompletePath = fileToRestore;

                FileInfo fileInfo = new FileInfo(fileSelCompletePath);
                selectionPath = fileInfo.Directory.FullName;

                textBox5.Text = fileInfo.Name.Replace(fileInfo.Extension, "") + ".sql";
                fileToRestore = textBox5.Text;
                this.fileToRestore = fileToRestore;

                tb_UserID.Text = username;
                tb_Password.Text = password;
                comboBox_server.Text = serverName;
                // A port that is not a number or is out of range throws, and the catch below
                // reports it.
                nud_port.Value = Convert.ToDecimal(port);
                tb_NuovoNomeDB.Text = dbName;

                activeWait = true;
                // Returns without a message box of its own beyond those checkDatabase shows, and
                // no wait form has started yet.
                if (!checkDatabase()) return;
                startWaitForm();
                FastZip fastZip = new FastZip();

                //estraggo il restore nella cartella di origine (selectionPath) che sarà la stessa del file di origine
                fastZip.ExtractZip(fileSelCompletePath, selectionPath, "");

                if (!selectionPath.Equals(Path.Combine(Application.StartupPath, "Backup"), StringComparison.InvariantCultureIgnoreCase))
                {
                    if (File.Exists(Path.Combine(Path.Combine(Application.StartupPath, "Backup"), fileToRestore)))
                    {
                        File.Delete(Path.Combine(Path.Combine(Application.StartupPath, "Backup"), fileToRestore));
                    }
                    File.Copy(Path.Combine(selectionPath, fileToRestore),
                        Path.Combine(Path.Combine(Application.StartupPath, "Backup"), fileToRestore), false);
                }

                if (File.Exists(Path.Combine(Path.Combine(Application.StartupPath, "Backup"), fileToRestore)))
                {
                    Replace replace = new Replace("`" + tb_dbFileBackup.Text + "`", "`" + tb_NuovoNomeDB.Text + "`",
                        Application.StartupPath + "\\Backup\\" + fileToRestore, Application.StartupPath + "\\bin\\dumptemp.sql");
                    replace.save();

                    replace = new Replace("`root`", "`" + tb_UserID.Text + "`",
                        Application.StartupPath + "\\bin\\" + "dumptemp.sql", Application.StartupPath + "\\bin\\" + "dump_1.sql");
                    replace.save();

                    replace = new Replace("USING BTREE", " ",
                        Application.StartupPath + "\\bin\\" + "dump_1.sql", Application.StartupPath + "\\bin\\" + "dump1.sql");
                    replace.save();

                    try
                    {
                        File.Delete(Application.StartupPath + "\\bin\\" + "dumptemp.sql");
                        File.Delete(Application.StartupPath + "\\bin\\" + "dump_1.sql");
                    }
                    catch (Exception) { }

                    MySqlConnection con = Connection.getConnection(tb_UserID.Text, tb_Password.Text, comboBox_server.Text, (int)nud_port.Value);
                    // Unlike button3_Click, the grant runs before the version is read; both steps
                    // use the same connection.
                    Utility.setGrantOnDbForUser(con, tb_UserID.Text, tb_NuovoNomeDB.Text);

                    if (con != null)
                    {
                        mySQLVers = con.ServerVersion;
                        lbMysqlVersion.Text = mySQLVers;
                    }                    
                    
                    modRestoreFile(tb_dbFileBackup.Text, tb_NuovoNomeDB.Text, fileToRestore);

                    ProcessCaller pc = new ProcessCaller(this);
                    if (mySQLVers.IndexOf("5.0") > -1)
                        pc.FileName = Application.StartupPath + "\\Restore_db.bat";
                    else
                        pc.FileName = Application.StartupPath + "\\Restore_db56.bat";
                    
                    pc.WorkingDirectory = Application.StartupPath;
                    pc.Arguments = "";
                    pc.StdErrReceived += new DataReceivedHandler(processCaller_StdErrReceived);
                    pc.StdOutReceived += new DataReceivedHandler(processCaller_StdOutReceived);
                    pc.Cancelled += new EventHandler(processCaller_Cancelled);
                    pc.Completed += new EventHandler(processCaller_Completed);
                    pc.Start();
                }
                else
                    activeWait = false;
            }
            catch (Exception ex) 
            {
                // Clears the flag whether or not the wait form was started, then waits for it to
                // close before showing the message.
                activeWait = false;
                System.Threading.Thread.Sleep(2000);
                MessageBox.Show(ex.Message, "Execute RunAutoRestore Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// This handler and the other Leave handlers below try a connection with the current values
        /// and show its version. A failed connection leaves the label and mySQLVers unchanged.
        /// </summary>
        private void tb_user_leave(object sender, EventArgs e)
        {
            MySqlConnection con = Connection.getConnection(tb_UserID.Text, tb_Password.Text, comboBox_server.Text, (int)nud_port.Value);
            if (con != null)
            {
                mySQLVers = con.ServerVersion;
                lbMysqlVersion.Text = mySQLVers;
            }

        }

        private void tb_psw_leave(object sender, EventArgs e)
        {
            MySqlConnection con = Connection.getConnection(tb_UserID.Text, tb_Password.Text, comboBox_server.Text, (int)nud_port.Value);
            if (con != null)
            {
                mySQLVers = con.ServerVersion;
                lbMysqlVersion.Text = mySQLVers;
            }
        }

        private void tb_port_leave(object sender, EventArgs e)
        {
            MySqlConnection con = Connection.getConnection(tb_UserID.Text, tb_Password.Text, comboBox_server.Text, (int)nud_port.Value);
            if (con != null)
            {
                mySQLVers = con.ServerVersion;
                lbMysqlVersion.Text = mySQLVers;
            }
        }

        private void comboBox_server_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs when the server box loses focus, so the version shown follows the server last
        /// entered.
        /// </summary>
        private void comboBox_server_Leave(object sender, EventArgs e)
        {
            MySqlConnection con = Connection.getConnection(tb_UserID.Text, tb_Password.Text, comboBox_server.Text, (int)nud_port.Value);
            if (con != null)
            {
                mySQLVers = con.ServerVersion;
                lbMysqlVersion.Text = mySQLVers;
            }
        }
        #endregion
    }
}
