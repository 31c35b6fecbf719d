namespace Backup
{
    public partial class Restore
    {
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_NuovoNomeDB;
        private System.Windows.Forms.TextBox tb_dbFileBackup;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.NumericUpDown nud_port;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tb_UserID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tb_Password;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem standardPasswordPerFPDealerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem standardPasswordPerFPGestToolStripMenuItem;
        private System.Windows.Forms.ComboBox comboBox_server;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Label lbMysqlVersion;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Restore));
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_NuovoNomeDB = new System.Windows.Forms.TextBox();
            this.tb_dbFileBackup = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.nud_port = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_UserID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.standardPasswordPerFPDealerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standardPasswordPerFPGestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBox_server = new System.Windows.Forms.ComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.lbMysqlVersion = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nud_port)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(274, 356);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 10;
            this.button3.Text = "OK";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(39, 356);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 9;
            this.button2.Text = "Annulla";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(274, 304);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "Nuovo DB";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(36, 290);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Nuovo Schema  DB";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(36, 233);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(195, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Schema DB Originario del file di Backup";
            // 
            // tb_NuovoNomeDB
            // 
            this.tb_NuovoNomeDB.Location = new System.Drawing.Point(39, 306);
            this.tb_NuovoNomeDB.Name = "tb_NuovoNomeDB";
            this.tb_NuovoNomeDB.ReadOnly = true;
            this.tb_NuovoNomeDB.Size = new System.Drawing.Size(229, 20);
            this.tb_NuovoNomeDB.TabIndex = 7;
            // 
            // tb_dbFileBackup
            // 
            this.tb_dbFileBackup.Location = new System.Drawing.Point(39, 249);
            this.tb_dbFileBackup.Name = "tb_dbFileBackup";
            this.tb_dbFileBackup.Size = new System.Drawing.Size(310, 20);
            this.tb_dbFileBackup.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(36, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Backup File";
            // 
            // textBox5
            // 
            this.textBox5.BackColor = System.Drawing.Color.White;
            this.textBox5.Location = new System.Drawing.Point(39, 57);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new System.Drawing.Size(229, 20);
            this.textBox5.TabIndex = 1;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(274, 54);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 2;
            this.button4.Text = "Backup File";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "Zipped Backup";
            this.openFileDialog1.Filter = "Compressed Backup .zip|*.zip";
            // 
            // nud_port
            // 
            this.nud_port.Location = new System.Drawing.Point(274, 155);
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
            this.nud_port.Size = new System.Drawing.Size(75, 20);
            this.nud_port.TabIndex = 6;
            this.nud_port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nud_port.Value = new decimal(new int[] {
            3306,
            0,
            0,
            0});
            this.nud_port.Leave += new System.EventHandler(this.tb_port_leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(36, 158);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 25;
            this.label5.Text = "Server";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(36, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "UserId";
            // 
            // tb_UserID
            // 
            this.tb_UserID.Location = new System.Drawing.Point(91, 93);
            this.tb_UserID.Name = "tb_UserID";
            this.tb_UserID.Size = new System.Drawing.Size(258, 20);
            this.tb_UserID.TabIndex = 3;
            this.tb_UserID.Leave += new System.EventHandler(this.tb_user_leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(36, 126);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 13);
            this.label7.TabIndex = 21;
            this.label7.Text = "Password";
            // 
            // tb_Password
            // 
            this.tb_Password.Location = new System.Drawing.Point(91, 123);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.PasswordChar = '*';
            this.tb_Password.Size = new System.Drawing.Size(258, 20);
            this.tb_Password.TabIndex = 4;
            this.tb_Password.Leave += new System.EventHandler(this.tb_psw_leave);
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
            this.comboBox_server.Location = new System.Drawing.Point(91, 154);
            this.comboBox_server.Name = "comboBox_server";
            this.comboBox_server.Size = new System.Drawing.Size(177, 21);
            this.comboBox_server.TabIndex = 26;
            this.comboBox_server.TextChanged += new System.EventHandler(this.comboBox_server_TextChanged);
            this.comboBox_server.Leave += new System.EventHandler(this.comboBox_server_Leave);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(391, 25);
            this.toolStrip1.TabIndex = 30;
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
            // lbMysqlVersion
            // 
            this.lbMysqlVersion.AutoSize = true;
            this.lbMysqlVersion.BackColor = System.Drawing.Color.Transparent;
            this.lbMysqlVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMysqlVersion.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lbMysqlVersion.Location = new System.Drawing.Point(157, 194);
            this.lbMysqlVersion.Name = "lbMysqlVersion";
            this.lbMysqlVersion.Size = new System.Drawing.Size(0, 13);
            this.lbMysqlVersion.TabIndex = 33;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(36, 194);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "MYSQL Server Version:";
            // 
            // Restore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(391, 400);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.lbMysqlVersion);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.comboBox_server);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nud_port);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tb_UserID);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tb_Password);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tb_NuovoNomeDB);
            this.Controls.Add(this.tb_dbFileBackup);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Restore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Restore";
            ((System.ComponentModel.ISupportInitialize)(this.nud_port)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
