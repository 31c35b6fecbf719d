/*
 * Shows an about box whose company, product and file-version labels are filled from the attributes
 * of the assembly that defines the type passed in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace renvavan.fpgest.@global
{
	public class FormVersionInfo : Form
	{
		private Assembly assembly = null;
        private Label lb_pname;
        private Label lb_ver;
        private Label lb_comp;
        private Label label1;
        private Label label2;
        private Label label3;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;

        /// <summary>
        /// Each attribute property takes element 0 of GetCustomAttributes. An assembly without that
        /// attribute therefore throws IndexOutOfRangeException here instead of returning null.
        /// </summary>
        public AssemblyCopyrightAttribute CopyrightAttribute
        {
            get { 
                var attributes = assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                return (AssemblyCopyrightAttribute)attributes[0];
            }
        }

        public AssemblyCompanyAttribute CompanyAttribute
        {
            get
            {
                var attributes = assembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                return (AssemblyCompanyAttribute)attributes[0];
            }
        }

        public AssemblyProductAttribute ProductAttribute
        {
            get { 
                var attributes = assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                return (AssemblyProductAttribute)attributes[0];
            }
        }

        public AssemblyFileVersionAttribute FileVersionAttribute
        {
            get { 
                var attributes = assembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                return (AssemblyFileVersionAttribute)attributes[0];
            }
        }

		private IContainer components = null;

		/// <summary>
		/// baseType only selects the assembly, so any type defined in the wanted assembly gives the
		/// same result.
		/// </summary>
		public FormVersionInfo(Type baseType)
		{
			this.InitializeComponent();
            assembly = System.Reflection.Assembly.GetAssembly(baseType);
			
            // Labels are filled in the order company, product, version. If the product attribute
            // is missing, the throw also skips the version, and every label not reached keeps its
            // resource text.
            try
            {
                this.label3.Text = this.CompanyAttribute.Company;
                this.label1.Text = this.ProductAttribute.Product;
                this.label2.Text = this.FileVersionAttribute.Version;
            }
            catch (Exception)
            {

            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVersionInfo));
            this.lb_pname = new System.Windows.Forms.Label();
            this.lb_ver = new System.Windows.Forms.Label();
            this.lb_comp = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_pname
            // 
            resources.ApplyResources(this.lb_pname, "lb_pname");
            this.lb_pname.BackColor = System.Drawing.Color.Transparent;
            this.lb_pname.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_pname.ForeColor = System.Drawing.Color.MediumBlue;
            this.lb_pname.Name = "lb_pname";
            // 
            // lb_ver
            // 
            resources.ApplyResources(this.lb_ver, "lb_ver");
            this.lb_ver.BackColor = System.Drawing.Color.Transparent;
            this.lb_ver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_ver.ForeColor = System.Drawing.Color.MediumBlue;
            this.lb_ver.Name = "lb_ver";
            // 
            // lb_comp
            // 
            resources.ApplyResources(this.lb_comp, "lb_comp");
            this.lb_comp.BackColor = System.Drawing.Color.Transparent;
            this.lb_comp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_comp.ForeColor = System.Drawing.Color.MediumBlue;
            this.lb_comp.Name = "lb_comp";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // FormVersionInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lb_comp);
            this.Controls.Add(this.lb_ver);
            this.Controls.Add(this.lb_pname);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormVersionInfo";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
