/*
 * Collects MySQL connection settings in a dialog, writes them with a timestamped file name into a
 * hidden configBackupDB.txt, and runs a batch script to back up one database. Defaults come from
 * the "fpgestdb" entry of the installation's DBConfigXML.xml. The database list reloads whenever a
 * connection field loses focus. While the script runs, a second thread shows a wait form and polls
 * the shared activeWait flag, which each finish path clears before pausing two seconds. On success
 * every .sql file in the Backup folder is zipped and deleted and the exit code becomes 100; on
 * failure it becomes 0.
 */
namespace Backup {
    #region

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using renvavan.fpgest.@global.settings;
    using renvavan.fpgest.tools.updatedb;
    using ICSharpCode.SharpZipLib.Zip;

    #endregion

    /// <summary>
    /// Holds two entry paths, the OK button (button1_Click) and RunAutoBackUP, which takes its
    /// values from parameters instead of the controls. Both paths share the fields below and the
    /// process-caller handlers.
    /// </summary>
    public class Backup : Form {
        #region Fields

        /// <summary>
        /// Read by the wait-form thread and written by the UI thread: the wait loop keeps running
        /// while this is true. Every success, error and exception path after startWaitForm sets it
        /// to false.
        /// </summary>
        private bool   activeWait = true;
        /// <summary>
        /// Folder where compressBackup looks for *.sql dumps and from which it zips them; it is
        /// also the zip destination unless Program._backUPDestFolder is set.
        /// </summary>
        private string backupLoc  = Path.Combine(Application.StartupPath, "Backup");

        /// <summary>
        /// Set to true on script errors and on stderr text, and cleared on success or when the
        /// stderr text is only a warning.
        /// </summary>
        private bool   failed = false;
        /// <summary>
        /// Server version from the last successful connection. A value starting with "5.0" selects
        /// Backup_db.bat, and any other value selects Backup_db56.bat.
        /// </summary>
        private string mySQLVers = "";
        private IContainer components = null;

        private Label label2;
        private Button button1;
        private Button button2;
        private Label label3;
        private TextBox tb_Password;
        private Label label4;
        private TextBox tb_UserID;
        private Label label1;
        private ComboBox cb_database;
        private NumericUpDown nud_port;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem standardPasswordPerFPDealerToolStripMenuItem;
        private ToolStripMenuItem standardPasswordPerFPGestToolStripMenuItem;
        private ComboBox comboBox_server;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private Label label5;
        private Label lbMysqlVersion;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// The order matters: the controls must exist before initDefaultConnection fills them, and
        /// initComboBoxDatabase connects with the values it wrote.
        /// </summary>
        public Backup() {
            InitializeComponent();
            initDefaultConnection();
            initComboBoxDatabase();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Appends every computer name the network browser returns without clearing earlier items.
        /// Any exception is swallowed, which can leave the list partly filled.
        /// </summary>
        private void initComboBoxServer() {
            try {
                var nb = new ListNetworkComputers.NetworkBrowser();

                foreach (string s in nb.getNetworkComputers()) {
                    comboBox_server.Items.Add(s);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Connects with the current field values. On success it shows the server version and binds
        /// the database list; a null connection unbinds the list and clears its text. Any exception
        /// is swallowed, so a failed refresh leaves the previous list in place.
        /// </summary>
        private void initComboBoxDatabase() {
            try {
                var conn = Connection.getConnection(tb_UserID.Text, tb_Password.Text, comboBox_server.Text, (int)nud_port.Value);
                if (conn != null) {
                    mySQLVers = conn.ServerVersion;
                    lbMysqlVersion.Text = mySQLVers;
                    var dt = Utility.getDatabases(conn);


                    // Both members name the "database" column, so SelectedValue and the shown text
                    // are the same database name, which button1_Click checks for null or empty.
                    cb_database.ValueMember = "database";
                    cb_database.DisplayMember = "database";
                    cb_database.DataSource = dt;
                }
                else {
                    // nel caso la connessione non sai valida
                    cb_database.DataSource = null;
                    cb_database.SelectedText = "";
                }

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copies server, port, database, user and password from each config entry whose IdConfig
        /// is "fpgestdb", so when several match, the last one wins. A missing file or any exception
        /// leaves the designer defaults, including port 3306.
        /// </summary>
        private void initDefaultConnection() {
            try {
                var fPath = RegistryApplicationSettings.InstallationPath + "\\conf\\DBConfigXML.xml";
                if (File.Exists(fPath)) {
                    var dbConfigCollection = new renvavan.dblayer.config.DBConfigCollection(fPath);

                    foreach (var dbconf in dbConfigCollection.Confs) {
                        if (dbconf.IdConfig.Equals("fpgestdb")) {
                            comboBox_server.Text = dbconf.DBServer;
                            // A port text that does not parse (TryParse then gives 0, below
                            // nud_port's minimum of 1) leaves the default 3306.
                            int port = 3306;
                            if (!Int32.TryParse(dbconf.Port, out port)) port = 3306;
                            nud_port.Value = port;
                            // The list is not bound yet at this point, so this only puts the name
                            // into the combo's edit text.
                            cb_database.SelectedText = dbconf.DBName;
                            tb_UserID.Text = dbconf.DBUser;
                            tb_Password.Text = dbconf.DBPassword;
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Zips each *.sql file in backupLoc into its own archive named after the file without its
        /// extension; for example "db.sql" becomes "db.zip". The .sql files are deleted only after
        /// the loop ends, so an exception during any zip skips every deletion and leaves all the
        /// dumps on disk.
        /// </summary>
        private void compressBackup() {
            try {
                List<string>  sqlFileNames = new List<string>();
                FastZip fastZip = new FastZip();
                foreach (FileInfo fInfo in new DirectoryInfo(backupLoc).GetFiles("*.sql")) {
                    // The file name itself is passed as the FastZip filter and recursion is off,
                    // so each archive is built from this dump in backupLoc.
                    string zipFileName = fInfo.Name.Replace(fInfo.Extension, "")+".zip";
                    string destFolder = backupLoc;
                    sqlFileNames.Add(fInfo.FullName);

                    // A non-blank Program._backUPDestFolder, trimmed, replaces backupLoc as the
                    // place where the zips are written.
                    if (!Program._backUPDestFolder.Trim().Equals("")) {
                        destFolder = Program._backUPDestFolder.Trim();
                    }
                    // A failure to create the folder is ignored here; CreateZip then fails, and
                    // the outer catch ends the whole method.
                    try {
                        if (!Directory.Exists(destFolder))
                        {
                            Directory.CreateDirectory(destFolder);
                        }
                    }
                    catch (Exception) { }
                    fastZip.CreateZip(Path.Combine(destFolder, zipFileName), backupLoc, false, fInfo.Name);
                }

                foreach (string removeFName in sqlFileNames)
                {
                    File.Delete(removeFName);
                }
            }
            catch (Exception) { }
        }

        private void button2_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Rewrites configBackupDB.txt under the startup folder's conf directory with the form's
        /// values. A line starting with 1 to 6 gets its third colon-separated field replaced by, in
        /// order, server, port, database, timestamped file name, user or password. Other lines are
        /// copied unchanged. The file must already exist, or StreamReader throws to the caller.
        /// </summary>
        private void modBackupFile() {
            string file     = Path.Combine(Path.Combine(Application.StartupPath, "conf"),"configBackupDB.txt");

            string valueServerName       = comboBox_server.Text;
            // NumericUpDown holds a decimal, so the value is rounded to a whole number before it
            // becomes text.
            string valuePortID           = ((int)Math.Round(nud_port.Value, 0)).ToString();
            string valueDBName           = cb_database.Text;
            string valueUserId           = tb_UserID.Text;
            string valuePassword         = tb_Password.Text;
            DateTime dt                  = System.DateTime.Now;
            // Unpadded fallback, used only if the padded formatting below throws.
            string fileNameWithTimeStamp = dt.Day+"_"+dt.Month+"_"+dt.Year+dt.Hour+dt.Minute+dt.Second;
            
            //aggiusto le cifre della data/orainserita nel nome del file
            try {
                string gg = dt.Day.ToString().Length   == 1 ? "0" + dt.Day.ToString()   : dt.Day.ToString()       ;
                string mm = dt.Month.ToString().Length == 1 ? "0" + dt.Month.ToString() : dt.Month.ToString()     ;
                // A four-digit year keeps only its last two digits.
                string yy = dt.Year.ToString().Length  == 4 ? dt.Year.ToString().Substring(2,2) : dt.Year.ToString();
                string hh = dt.Hour.ToString().Length  == 1 ? "0" + dt.Hour.ToString() : dt.Hour.ToString()       ;
                string mi = dt.Minute.ToString().Length == 1 ? "0" + dt.Minute.ToString() : dt.Minute.ToString()  ;
                string ss = dt.Second.ToString().Length == 1 ? "0" + dt.Second.ToString() : dt.Second.ToString()  ;
                // Gives dd_MM_yy_HHmmss; for example day 5, month 3, hour 9, minute 7 and second 3
                // give 05_03_yy_090703.
                fileNameWithTimeStamp = gg + "_" + mm + "_" + yy + "_" + hh + mi + ss;
            }
            catch { }
                        
            //making a listo of all line in configBackupDB.txt
            List<string> lines_old = new List<string>();
            List<string> lines_new = new List<string>();
            // The whole file is read into memory and closed first, because the same path is
            // deleted and rewritten below.
            StreamReader sReader   = new StreamReader(file);
            string buffer          = "";
            while ((buffer = sReader.ReadLine()) != null) {
                lines_old.Add(buffer);
            }
            sReader.Close();

            //  Updating parameter values
            foreach (string line in lines_old)
            {
                string newLine = line;
                // Only the first character is tested, so a line starting "12" also counts as key
                // 1. Only the first two fields are kept before the new value, so anything after a
                // third colon is dropped. A line with fewer than two colons throws
                // IndexOutOfRangeException.
                if (line.StartsWith("1"))
                {
                    string[] temp = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    temp[2]       = valueServerName;
                    newLine       = temp[0] + ":" + temp[1] + ":" + temp[2];
                }

                if (line.StartsWith("2"))
                {
                    string[] temp = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    temp[2]       = valuePortID;
                    newLine       = temp[0] + ":" + temp[1] + ":" + temp[2];
                }

                if (line.StartsWith("3"))
                {
                    string[] temp = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    temp[2]       = valueDBName;
                    newLine       = temp[0] + ":" + temp[1] + ":" + temp[2];
                }

                if (line.StartsWith("4"))
                {
                    string[] temp = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    temp[2]       = fileNameWithTimeStamp;
                    newLine       = temp[0] + ":" + temp[1] + ":" + temp[2];
                }

                if (line.StartsWith("5"))
                {
                    string[] temp = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    temp[2]       = valueUserId;
                    newLine       = temp[0] + ":" + temp[1] + ":" + temp[2];
                }

                if (line.StartsWith("6"))
                {
                    string[] temp = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    temp[2]       = valuePassword;
                    newLine       = temp[0] + ":" + temp[1] + ":" + temp[2];
                }
                lines_new.Add(newLine);
            }

            //write izng new parameter to file "configBackupDB.txt" 
            if (File.Exists(file))
                File.Delete(file);

            // The old file was deleted just before this because it was left hidden by the last
            // run, and creating a file over a hidden one fails with an access error.
            StreamWriter sWriter = new StreamWriter(file);

            foreach (string line in lines_new)
            {
                sWriter.WriteLine(line);
            }
            sWriter.Close();
            // Hiding the file here is why the next rewrite has to delete it first.
            File.SetAttributes(file, FileAttributes.Hidden);
        }

        /// <summary>
        /// Same rewrite as modBackupFile, but it uses the parameters instead of the controls, so
        /// any change to the line format must be made in both methods.
        /// </summary>
        private void modBackupFileWithAutoRun(string serverName,int portID, string dbName, string username, string pwd)
        {
            string file = Path.Combine(Path.Combine(Application.StartupPath, "conf"), "configBackupDB.txt");

            string valueServerName       = serverName;
            string valuePortID           = portID.ToString();
            string valueDBName           = dbName;
            string valueUserId           = username; 
            string valuePassword         = pwd;
            DateTime dt                  = System.DateTime.Now;
            string fileNameWithTimeStamp = dt.Day + "_" + dt.Month + "_" + dt.Year + dt.Hour + dt.Minute + dt.Second;

            //aggiusto le cifre della data/orainserita nel nome del file
            try
            {
                string gg = dt.Day.ToString().Length == 1 ? "0" + dt.Day.ToString() : dt.Day.ToString();
                string mm = dt.Month.ToString().Length == 1 ? "0" + dt.Month.ToString() : dt.Month.ToString();
                string yy = dt.Year.ToString().Length == 4 ? dt.Year.ToString().Substring(2, 2) : dt.Year.ToString();
                string hh = dt.Hour.ToString().Length == 1 ? "0" + dt.Hour.ToString() : dt.Hour.ToString();
                string mi = dt.Minute.ToString().Length == 1 ? "0" + dt.Minute.ToString() : dt.Minute.ToString();
                string ss = dt.Second.ToString().Length == 1 ? "0" + dt.Second.ToString() : dt.Second.ToString();
                fileNameWithTimeStamp = gg + "_" + mm + "_" + yy + "_" + hh + mi + ss;
            }
            catch { }

            //making a listo of all line in configBackupDB.txt
            List<string> lines_old = new List<string>();
            List<string> lines_new = new List<string>();
            StreamReader sReader = new StreamReader(file);
            string buffer = "";
            while ((buffer = sReader.ReadLine()) != null)
            {
                lines_old.Add(buffer);
            }
            sReader.Close();

            //  Updating parameter values
            foreach (string line in lines_old)
            {
                string newLine = line;
                if (line.StartsWith("1"))
                {
                    string[] temp = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    temp[2] = valueServerName;
                    newLine = temp[0] + ":" + temp[1] + ":" + temp[2];
                }

                if (line.StartsWith("2"))
                {
                    string[] temp = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    temp[2] = valuePortID;
                    newLine = temp[0] + ":" + temp[1] + ":" + temp[2];
                }

                if (line.StartsWith("3"))
                {
                    string[] temp = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    temp[2] = valueDBName;
                    newLine = temp[0] + ":" + temp[1] + ":" + temp[2];
                }

                if (line.StartsWith("4"))
                {
                    string[] temp = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    temp[2] = fileNameWithTimeStamp;
                    newLine = temp[0] + ":" + temp[1] + ":" + temp[2];
                }

                if (line.StartsWith("5"))
                {
                    string[] temp = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    temp[2] = valueUserId;
                    newLine = temp[0] + ":" + temp[1] + ":" + temp[2];
                }

                if (line.StartsWith("6"))
                {
                    string[] temp = line.Split(new string[] { ":" }, StringSplitOptions.None);
                    temp[2] = valuePassword;
                    newLine = temp[0] + ":" + temp[1] + ":" + temp[2];
                }
                lines_new.Add(newLine);
            }

            //write izng new parameter to file "configBackupDB.txt" 
            if (File.Exists(file))
                File.Delete(file);

            StreamWriter sWriter = new StreamWriter(file);

            foreach (string line in lines_new)
            {
                sWriter.WriteLine(line);
            }
            sWriter.Close();
            File.SetAttributes(file, FileAttributes.Hidden);
        }

        /// <summary>
        /// Starts a thread that creates and shows the wait form, advances its progress bar twice a
        /// second, and stops it once activeWait is false. The method returns at once. A caller
        /// stops the form by clearing activeWait; the two-second sleep that follows covers the
        /// loop's one-second poll, so the form is gone before any message box opens.
        /// </summary>
        private void startWaitForm() {
            renvavan.fpgest.@global.FormAttesaMTh2 attesa = null;

            ThreadStart ts = delegate {
                attesa = new renvavan.fpgest.@global.FormAttesaMTh2();
                attesa.Show();
                attesa.sendToFront();

                while (activeWait) {
                    Thread.Sleep(1000);
                    attesa.incrementProgressBar();
                    attesa.incrementProgressBar();
                }

                attesa.stop();
            };

            Thread newThreadWait = new Thread(ts);
            newThreadWait.Start();
        }

        /// <summary>
        /// Checks the connection and the selected database, starts the wait form, grants rights,
        /// rewrites the config file, then runs the script and blocks until it ends. The checks come
        /// before startWaitForm, so their early returns have no wait form to stop.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            //controllo validità connessione
            var conn = Connection.getConnection(tb_UserID.Text, tb_Password.Text, comboBox_server.Text, (int)nud_port.Value);
            if (conn == null) {
                MessageBox.Show(this, "Connessione non valida! Impossibile effettuare l'operazione di backup.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            mySQLVers = conn.ServerVersion;
            lbMysqlVersion.Text = mySQLVers;
            //controllo database selezionato
            if (cb_database.SelectedValue == null || cb_database.SelectedValue.Equals("")) {
                MessageBox.Show(this, "Nessun database selezionato! Impossibile effettuare l'operazione di backup.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            startWaitForm();

            // A step that throws while the wait form runs still ends it, and the pause lets the
            // wait thread close its form before the exception goes on.
            try {
                Utility.setGrantOnDbForUser(conn, tb_UserID.Text, cb_database.Text);

                //modifico il file di configurazione in base ai parametri inseriti
                modBackupFile();
            }
            catch (Exception) {
                activeWait = false;
                Thread.Sleep(2000);
                throw;
            }
            //richiamo il bat
            renvavan.fpgest.services.dbtools.ProcessCaller pc = new renvavan.fpgest.services.dbtools.ProcessCaller(this);
            //::Verifico versione MySQL server
            if (mySQLVers.StartsWith("5.0"))
                pc.FileName = Application.StartupPath + @"\Backup_db.bat";
            else
                pc.FileName = Application.StartupPath + @"\Backup_db56.bat";

            // The script runs from the startup folder with no arguments, after the config file has
            // just been rewritten with this run's values.
            pc.WorkingDirectory = Application.StartupPath;
            pc.Arguments        = "";
            // Each stderr line goes to processCaller_StdErrReceived as it arrives, and completion
            // also raises processCaller_Completed, which zips, shows a message and closes the
            // form.
            pc.StdErrReceived  += new renvavan.fpgest.services.dbtools.DataReceivedHandler(processCaller_StdErrReceived);
            pc.StdOutReceived  += new renvavan.fpgest.services.dbtools.DataReceivedHandler(processCaller_StdOutReceived);
            pc.Cancelled       += new System.EventHandler(processCaller_Cancelled);
            pc.Completed       += new System.EventHandler(processCaller_Completed);

            pc.Start();
            // This blocks the UI thread until the script exits; the error lines it collected are
            // then in pc.errors.
            pc.WaitUntilDone();
            
            if (pc.errors.Count > 0) {
                failed     = true;
                activeWait = false;                

                string span = "";
                foreach (string error in pc.errors) {
                    // Each line is lowercased and then renamed. The order matters: "mysqldump"
                    // must go before "mysql", or "mysqldump" would become "fpgldump" instead of
                    // "fpgd". "root" becomes asterisks.
                    span = span + "- " + error.ToLower().Replace("mysqldump", "fpgd").Replace("mysql", "fpgl").Replace("replace", "fpgr").Replace("root", "**********") + "\r\n";
                }

                Thread.Sleep(2000);
                MessageBox.Show(this, "Backup '" + cb_database.Text + "' non effettuato!\r\n\r\n" + span);
                pc.Cancel();
                // Exit code 0 marks a failed backup and 100 a successful one.
                Environment.ExitCode = 0;
            }
            else { 
                failed = false;

                //Zippo il file di backup
                compressBackup(); 
                // activeWait is cleared only after compressBackup returns, so the wait form stays
                // up while the dumps are zipped.
                activeWait = false;

                Thread.Sleep(2000);
                Environment.ExitCode = 100;
            }
        }

        /// <summary>
        /// Runs the same flow as button1_Click, with the values from the parameters. The port is
        /// parsed with Convert.ToInt32, so text that is not a number throws and lands in the catch
        /// below. Any exception ends the wait form, shows the message and sets exit code 0.
        /// lbMysqlVersion is not updated on this path.
        /// </summary>
        public void RunAutoBackUP(string serverName, string dbName, string username, string password, string port, string destinationFolder)
        {
            try
            {
                var conn = Connection.getConnection(username, password, serverName, Convert.ToInt32(port));
                if (conn == null)
                {
                    MessageBox.Show(this, "Connessione non valida! Impossibile effettuare l'operazione di backup.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                mySQLVers = conn.ServerVersion;

                //controllo database selezionato
                if (dbName.Equals(""))
                {
                    MessageBox.Show(this, "Nessun database selezionato! Impossibile effettuare l'operazione di backup.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                startWaitForm();

                // Unlike button1_Click, a failure here or in the config rewrite is handled by this
                // method's own catch and is not rethrown.
                Utility.setGrantOnDbForUser(conn, username, dbName);

                //modifico il file di configurazione in base ai parametri inseriti
                modBackupFileWithAutoRun(serverName, Convert.ToInt32(port), dbName, username,password);
                //richiamo il bat
                renvavan.fpgest.services.dbtools.ProcessCaller pc = new renvavan.fpgest.services.dbtools.ProcessCaller(this);
                //::Verifico versione MySQL server
                if (mySQLVers.StartsWith("5.0"))
                    pc.FileName = Application.StartupPath + @"\Backup_db.bat";
                else
                    pc.FileName = Application.StartupPath + @"\Backup_db56.bat";

                pc.WorkingDirectory = Application.StartupPath;
                pc.Arguments = "";
                pc.StdErrReceived += new renvavan.fpgest.services.dbtools.DataReceivedHandler(processCaller_StdErrReceived);
                pc.StdOutReceived += new renvavan.fpgest.services.dbtools.DataReceivedHandler(processCaller_StdOutReceived);
                pc.Cancelled += new System.EventHandler(processCaller_Cancelled);
                pc.Completed += new System.EventHandler(processCaller_Completed);

                pc.Start();
                pc.WaitUntilDone();

                if (pc.errors.Count > 0)
                {
                    failed = true;
                    activeWait = false;

                    string span = "";
                    foreach (string error in pc.errors)
                    {
                        span = span + "- " + error.ToLower().Replace("mysqldump", "fpgd").Replace("mysql", "fpgl").Replace("replace", "fpgr").Replace("root", "**********") + "\r\n";
                    }

                    Thread.Sleep(2000);
                    MessageBox.Show(this, "Backup '" + dbName + "' non effettuato!\r\n\r\n" + span);
                    pc.Cancel();
                    Environment.ExitCode = 0;
                }
                else
                {
                    failed = false;

                    //Zippo il file di backup
                    compressBackup();
                    activeWait = false;

                    Thread.Sleep(2000);
                    Environment.ExitCode = 100;
                }
            }
            catch (Exception ex)
            {
                // activeWait is cleared even if startWaitForm never ran, so this path holds for
                // exceptions thrown both before and after the wait form starts.
                activeWait = false;
                Thread.Sleep(2000);
                MessageBox.Show(ex.Message, "Execute RunAutoBackUP Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Environment.ExitCode = 0;
            }
        }

        /// <summary>
        /// Runs when the process caller reports completion. If there are errors it shows a failure
        /// message and closes the form; otherwise it zips, confirms and closes. compressBackup
        /// deletes the .sql files it zips, so a second call over the same folder finds nothing left
        /// to zip.
        /// </summary>
        private void processCaller_Completed(object sender, EventArgs e) {
            renvavan.fpgest.services.dbtools.ProcessCaller pc = (renvavan.fpgest.services.dbtools.ProcessCaller)sender;

            if (pc.errors.Count > 0) {
                activeWait = false;
                Thread.Sleep(2000);
                MessageBox.Show(this, "Backup non effettuato!");
                pc.Cancel();
                Close();
            }
            else {
                compressBackup();
                activeWait = false;
                Thread.Sleep(2000);
                MessageBox.Show(this, "Backup Completato!", "Info!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
        }

        private void processCaller_Cancelled(object sender, EventArgs e) { }

        private void processCaller_StdOutReceived(object sender, renvavan.fpgest.services.dbtools.DataReceivedEventArgs e) { }

        /// <summary>
        /// Any stderr line marks the run as failed. A line containing "WARNING" in any letter case
        /// clears the flag and is not shown; every other line is shown with the same renaming as
        /// the error list. The renaming here is case-sensitive, because this text is not lowercased
        /// first.
        /// </summary>
        private void processCaller_StdErrReceived(object sender, renvavan.fpgest.services.dbtools.DataReceivedEventArgs e) {
            failed = true;
            string errStr = e.Text.Replace("mysqldump", "fpgd").Replace("mysql", "fpgl").Replace("replace", "fpgr").Replace("root", "**********");
            if (e.Text.ToUpper().IndexOf("WARNING") > -1) {
                failed = false;
            }
            else MessageBox.Show(this, errStr, "Errore!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Each Leave handler reloads the database list, so it follows whichever connection field
        /// the user just edited.
        /// </summary>
        private void tb_UserID_Leave(object sender, EventArgs e) {
            initComboBoxDatabase();            
        }

        private void tb_Password_Leave(object sender, EventArgs e) {
            initComboBoxDatabase();
        }

        private void tb_server_Leave(object sender, EventArgs e) {
            initComboBoxDatabase();
        }

        private void nud_port_Leave(object sender, EventArgs e) {
            initComboBoxDatabase();
        }

        /// <summary>
        /// Fills fixed credentials from the form's context menu; leaving the fields afterwards
        /// reloads the database list with them.
        /// </summary>
        private void standardPasswordPerFPDealerToolStripMenuItem_Click(object sender, EventArgs e) {
            tb_UserID.Text = "fpdealerAdmin";
            tb_Password.Text = "YOUR_PASSWORD_HERE";
        }

        private void standardPasswordPerFPGestToolStripMenuItem_Click(object sender, EventArgs e) {
            tb_UserID.Text = "fpgestAdmin";
            tb_Password.Text = "YOUR_PASSWORD_HERE";
        }

        private void comboBox_server_Leave(object sender, EventArgs e) {
            initComboBoxDatabase();
        }
        
        /// <summary>
        /// The button is hidden by the designer, so network browsing runs only if it is made
        /// visible.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e) {
            initComboBoxServer();
        }

        #endregion

        /// <summary>
        /// Disposes the designer's component container, which owns the context menu, before the
        /// base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) 
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. nud_port is limited to 1 through 65535 with
        /// 3306 as the default. The OK and Annulla buttons call button1_Click and button2_Click.
        /// The user, password, port and server controls refresh the database list when they lose
        /// focus.
        /// </summary>
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Backup));
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_UserID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_database = new System.Windows.Forms.ComboBox();
            this.nud_port = new System.Windows.Forms.NumericUpDown();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.standardPasswordPerFPDealerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standardPasswordPerFPGestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBox_server = new System.Windows.Forms.ComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.label5 = new System.Windows.Forms.Label();
            this.lbMysqlVersion = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nud_port)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(19, 145);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "DataBase";
            // 
            // button1
            // 
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button1.Location = new System.Drawing.Point(230, 232);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(81, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(22, 232);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(81, 23);
            this.button2.TabIndex = 6;
            this.button2.Text = "Annulla";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(19, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Password";
            // 
            // tb_Password
            // 
            this.tb_Password.Location = new System.Drawing.Point(94, 78);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.PasswordChar = '*';
            this.tb_Password.Size = new System.Drawing.Size(217, 20);
            this.tb_Password.TabIndex = 2;
            this.tb_Password.Leave += new System.EventHandler(this.tb_Password_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(19, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "UserId";
            // 
            // tb_UserID
            // 
            this.tb_UserID.Location = new System.Drawing.Point(94, 48);
            this.tb_UserID.Name = "tb_UserID";
            this.tb_UserID.Size = new System.Drawing.Size(217, 20);
            this.tb_UserID.TabIndex = 1;
            this.tb_UserID.Leave += new System.EventHandler(this.tb_UserID_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(19, 113);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Server";
            // 
            // cb_database
            // 
            this.cb_database.FormattingEnabled = true;
            this.cb_database.Location = new System.Drawing.Point(94, 145);
            this.cb_database.Name = "cb_database";
            this.cb_database.Size = new System.Drawing.Size(217, 21);
            this.cb_database.TabIndex = 5;
            // 
            // nud_port
            // 
            this.nud_port.Location = new System.Drawing.Point(254, 110);
            this.nud_port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_port.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_port.Name = "nud_port";
            this.nud_port.Size = new System.Drawing.Size(57, 20);
            this.nud_port.TabIndex = 4;
            this.nud_port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nud_port.Value = new decimal(new int[] {
            3306,
            0,
            0,
            0});
            this.nud_port.Leave += new System.EventHandler(this.nud_port_Leave);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.standardPasswordPerFPDealerToolStripMenuItem,
            this.standardPasswordPerFPGestToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(247, 48);
            this.contextMenuStrip1.Text = "Standard Password per il Restore";
            // 
            // standardPasswordPerFPDealerToolStripMenuItem
            // 
            this.standardPasswordPerFPDealerToolStripMenuItem.Name = "standardPasswordPerFPDealerToolStripMenuItem";
            this.standardPasswordPerFPDealerToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.standardPasswordPerFPDealerToolStripMenuItem.Text = "Standard Password per FP Dealer";
            this.standardPasswordPerFPDealerToolStripMenuItem.Click += new System.EventHandler(this.standardPasswordPerFPDealerToolStripMenuItem_Click);
            // 
            // standardPasswordPerFPGestToolStripMenuItem
            // 
            this.standardPasswordPerFPGestToolStripMenuItem.Name = "standardPasswordPerFPGestToolStripMenuItem";
            this.standardPasswordPerFPGestToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.standardPasswordPerFPGestToolStripMenuItem.Text = "Standard Password per FP Gest";
            this.standardPasswordPerFPGestToolStripMenuItem.Click += new System.EventHandler(this.standardPasswordPerFPGestToolStripMenuItem_Click);
            // 
            // comboBox_server
            // 
            this.comboBox_server.FormattingEnabled = true;
            this.comboBox_server.Location = new System.Drawing.Point(94, 109);
            this.comboBox_server.Name = "comboBox_server";
            this.comboBox_server.Size = new System.Drawing.Size(154, 21);
            this.comboBox_server.TabIndex = 13;
            this.comboBox_server.Leave += new System.EventHandler(this.comboBox_server_Leave);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(342, 25);
            this.toolStrip1.TabIndex = 29;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(138, 22);
            this.toolStripButton1.Text = "Aggiorna Lista Server";
            this.toolStripButton1.Visible = false;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(19, 193);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 13);
            this.label5.TabIndex = 30;
            this.label5.Text = "MYSQL Server Version:";
            // 
            // lbMysqlVersion
            // 
            this.lbMysqlVersion.AutoSize = true;
            this.lbMysqlVersion.BackColor = System.Drawing.Color.Transparent;
            this.lbMysqlVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMysqlVersion.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lbMysqlVersion.Location = new System.Drawing.Point(140, 193);
            this.lbMysqlVersion.Name = "lbMysqlVersion";
            this.lbMysqlVersion.Size = new System.Drawing.Size(0, 13);
            this.lbMysqlVersion.TabIndex = 31;
            // 
            // Backup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(342, 276);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.lbMysqlVersion);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.comboBox_server);
            this.Controls.Add(this.nud_port);
            this.Controls.Add(this.cb_database);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tb_UserID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_Password);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Backup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Backup";
            ((System.ComponentModel.ISupportInitialize)(this.nud_port)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
