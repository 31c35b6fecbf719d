/*
 * Asks for a password in a modal dialog and sets DialogResult to OK only when the typed text
 * matches one of the accepted strings, ignoring case. Cancel sets DialogResult to Cancel. Setting
 * DialogResult on a modal form closes it, so the caller reads the outcome from ShowDialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace renvavan.fpgest.@global
{
    public class PasswordForm : Form
    {
        private System.Collections.Generic.List<string> truePassword = new List<string>();

        PictureBox pictureBox1;
        Button button2;
        Button button1;
        TextBox textBox1;
        private IContainer components = null;

        public PasswordForm()
        {
            this.InitializeComponent();
            truePassword.Add("PASSWORD_PLACEHOLDER_1");
            truePassword.Add("PASSWORD_PLACEHOLDER_2");
            truePassword.Add("PASSWORD_PLACEHOLDER_3");
            truePassword.Add("PASSWORD_PLACEHOLDER_4");
        }


        public string InsertPassrowd
        {
            // The text is upper-cased on read, but the check in button2_Click ignores case anyway,
            // so "abc" and "ABC" are treated alike.
            get { return this.textBox1.Text.ToUpper(); }
        }
        

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            bool passwordOk = false; 
            foreach (string p in truePassword)
            {
                if (InsertPassrowd.Equals(p, StringComparison.InvariantCultureIgnoreCase))
                {
                    passwordOk = true;

                }
            }

            if (passwordOk)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else 
            {
                // A wrong entry leaves DialogResult unset, so the dialog stays open for another
                // try.
                MessageBox.Show(this, "Password non corretta!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(System.Windows.Forms.Keys.Return))
            {
                // Enter runs the same check as the OK button. The handler never reads its
                // arguments, so passing nulls is fine.
                this.button2_Click(null,null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            // 
            // PasswordForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordForm";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
