/*
 * Shows a wait window with a message label and a looping progress bar that worker threads can
 * drive. Off the UI thread, each public method sees InvokeRequired, posts itself back through
 * BeginInvoke with a matching delegate, and returns at once, so a worker never waits on the UI.
 * Exceptions inside these methods are caught and ignored.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renvavan.fpgest.tools.restoredb;

namespace renvavan.fpgest.@global
{
	public class FormAttesaMTh2 : Form
	{
        Label label1;
        XpProgressBar progressBar1;
        private IContainer components = null;

        /// <summary>
        /// There is one delegate per public method, each matching that method's signature so
        /// BeginInvoke can call the method again on the UI thread.
        /// </summary>
        public delegate void SetTitle(string title);
        public delegate void SetMessage(string message);
        public delegate void IncrementDelegate();
        public delegate void StopFormDelegate();
        public delegate void BringToFrontDelegate();

        public FormAttesaMTh2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// An empty title or message keeps the designer text, such as the label's "Operazione in
        /// corso ...". Both arguments must be non-null, because Equals is called on them.
        /// </summary>
        public FormAttesaMTh2(string title, string message)
        {
            InitializeComponent();
            if (!title.Equals(""))
                this.setTitle(title);
            if (!message.Equals(""))
                this.setMessage(message);
        }

        public void setTitle(string title)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new FormAttesaMTh2.SetTitle(this.setTitle), new object[] { title });
                    return;
                }
                this.Text = title;
                // DoEvents lets the new title paint even when the caller is doing long work on the
                // UI thread itself.
                Application.DoEvents();
            }
            catch (System.Exception)
            {

            }
           
        }

        public void setMessage(string message)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new FormAttesaMTh2.SetMessage(this.setMessage), new object[] { message });
                    return;
                }
                label1.Text = message;
                Refresh();
            }
            catch (System.Exception)
            {
               
            }
           
        }

        public void incrementProgressBar()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new FormAttesaMTh2.IncrementDelegate(this.incrementProgressBar), new object[0]);
                    return;
                }
                // The bar loops instead of filling. With PositionMax 100, a call that moves
                // Position from 99 to 100 resets it to PositionMin 0 in that same call, so the bar
                // never rests at full.
                this.progressBar1.Position++;
                Application.DoEvents();
                if (this.progressBar1.Position == this.progressBar1.PositionMax)
                    this.progressBar1.Position = this.progressBar1.PositionMin;
            }
            catch (System.Exception)
            {
 
            }
           
        }

        public void stop()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new FormAttesaMTh2.StopFormDelegate(this.stop), new object[0]);
                    return;
                }
                // The bar shows full for one message pump before the form closes. If anything
                // throws, the catch still tries Close.
                this.progressBar1.Position = this.progressBar1.PositionMax;
                Application.DoEvents();
                this.Close();

            }
            catch (System.Exception)
            {
                this.Close();
            }
           
        }


        public void sendToFront()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new FormAttesaMTh2.BringToFrontDelegate(this.sendToFront), new object[0]);
                    return;
                }
                this.BringToFront();
                Application.DoEvents();
            }
            catch (System.Exception)
            {
                
            }
           
        }

        private void FormAttesaMTh2_MouseClick(object sender, MouseEventArgs e)
        {

        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAttesaMTh2));
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new renvavan.fpgest.tools.restoredb.XpProgressBar();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(52, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(348, 22);
            this.label1.TabIndex = 4;
            this.label1.Text = "Operazione in corso ...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.ColorBackGround = System.Drawing.Color.White;
            this.progressBar1.ColorBarBorder = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.progressBar1.ColorBarCenter = System.Drawing.Color.DimGray;
            this.progressBar1.ColorText = System.Drawing.Color.Black;
            this.progressBar1.Location = new System.Drawing.Point(55, 89);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Position = 0;
            this.progressBar1.PositionMax = 100;
            this.progressBar1.PositionMin = 0;
            this.progressBar1.Size = new System.Drawing.Size(374, 25);
            this.progressBar1.TabIndex = 0;
            // 
            // FormAttesaMTh2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::Backup.Properties.Resources.Sfondo1986_643;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(480, 172);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAttesaMTh2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FormAttesaMTh2_MouseClick);
            this.ResumeLayout(false);

		}
	}
}
