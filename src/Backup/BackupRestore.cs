namespace Backup {
    #region

    using System;
    using System.Windows.Forms;
    using renvavan.fpgest.@global;

    #endregion

    /// <summary>
    /// Main window: opens the Backup and the Restore form, and runs the unattended backup or
    /// restore for the BCK and RST start modes.
    /// </summary>
    public class BackupRestore : Form {
        #region Fields

        private Button btBackup;
        private Button btRestore;
        private Button btInfo;

        #endregion

        #region Constructors and Destructors

        public BackupRestore() {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Offers only the actions of the start mode.
        /// </summary>
        public void init() {
            btBackup.Visible = Program._BackUpMode;
            btRestore.Visible = Program._RestoreMode;
        }

        /// <summary>
        /// BCK: last is the destination folder of the backup. RST: last is the zip to restore.
        /// The restore goes on after RunAutoRestore returns, and its Completed handler still uses
        /// the Restore form, so that form is neither disposed here nor owned by this window: it is
        /// disposed when the process exits, so that the finalizer does not lay it out with freed
        /// fonts.
        /// </summary>
        public void RunAutoBackUP(string serverName, string dbName, string username, string password, string port, string last) {
            if (Program._BackUpMode) {
                using (Backup backup = new Backup()) {
                    backup.RunAutoBackUP(serverName, dbName, username, password, port, last);
                }
            }
            else if (Program._RestoreMode) {
                Restore restore = new Restore();
                AppDomain.CurrentDomain.ProcessExit += delegate { restore.Dispose(); };
                restore.RunAutoRestore(serverName, dbName, username, password, port, last);
            }
        }

        private void btBackup_Click(object sender, EventArgs e) {
            using (Backup backup = new Backup()) {
                backup.ShowDialog(this);
            }
        }

        private void btRestore_Click(object sender, EventArgs e) {
            using (Restore restore = new Restore()) {
                restore.ShowDialog(this);
            }
        }

        private void btInfo_Click(object sender, EventArgs e) {
            using (FormVersionInfo info = new FormVersionInfo(typeof(Program))) {
                info.ShowDialog(this);
            }
        }

        #endregion

        private void InitializeComponent() 
        {
            this.btBackup = new System.Windows.Forms.Button();
            this.btRestore = new System.Windows.Forms.Button();
            this.btInfo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btBackup
            // 
            this.btBackup.Location = new System.Drawing.Point(22, 20);
            this.btBackup.Name = "btBackup";
            this.btBackup.Size = new System.Drawing.Size(120, 40);
            this.btBackup.TabIndex = 0;
            this.btBackup.Text = "Backup";
            this.btBackup.UseVisualStyleBackColor = true;
            this.btBackup.Click += new System.EventHandler(this.btBackup_Click);
            // 
            // btRestore
            // 
            this.btRestore.Location = new System.Drawing.Point(160, 20);
            this.btRestore.Name = "btRestore";
            this.btRestore.Size = new System.Drawing.Size(120, 40);
            this.btRestore.TabIndex = 1;
            this.btRestore.Text = "Restore";
            this.btRestore.UseVisualStyleBackColor = true;
            this.btRestore.Click += new System.EventHandler(this.btRestore_Click);
            // 
            // btInfo
            // 
            this.btInfo.Location = new System.Drawing.Point(205, 76);
            this.btInfo.Name = "btInfo";
            this.btInfo.Size = new System.Drawing.Size(75, 23);
            this.btInfo.TabIndex = 2;
            this.btInfo.Text = "Info";
            this.btInfo.UseVisualStyleBackColor = true;
            this.btInfo.Click += new System.EventHandler(this.btInfo_Click);
            // 
            // BackupRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(302, 115);
            this.Controls.Add(this.btInfo);
            this.Controls.Add(this.btRestore);
            this.Controls.Add(this.btBackup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "BackupRestore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Backup / Restore";
            this.ResumeLayout(false);

        }
    }
}
