namespace WELRIVEX.net
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using WELRIVEX.BusinessLogic;

    public class frm_about : Form
    {
        private IContainer components;
        private GroupBox groupBox1;
        private Label lblCopyright;
        private Label lblDeveloped;
        private Label lblProdukt;
        private Label lblVersion;
        private Label lbCopyright;
        private Label lbProdukt;
        private Label lbVersion;
        private PictureBox picLogo;

        public frm_about()
        {
            // This must run first, because the label fields are null until it creates them and
            // every assignment below would throw.
            this.InitializeComponent();
            Translation.Current.LoadForForm(this);
            // This runs after LoadForForm, so this fixed text replaces any translated caption for
            // that label.
            this.lblCopyright.Text = "Copyright © by";
            // Both start empty, so a missing attribute leaves a blank in the joined version text
            // instead of failing.
            string version = "";
            string description = "";
            // This reads the assembly that contains this form, which is not necessarily the one
            // that started the process.
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            foreach (object attribute in executingAssembly.GetCustomAttributes(false))
            {
                // Types are compared exactly, so subclasses of these attributes are ignored. A
                // label with no matching attribute keeps its designer text.
                if (attribute.GetType() == typeof(AssemblyDescriptionAttribute))
                {
                    description = (attribute as AssemblyDescriptionAttribute).Description;
                }
                else if (attribute.GetType() == typeof(AssemblyTitleAttribute))
                {
                    this.lbProdukt.Text = (attribute as AssemblyTitleAttribute).Title;
                }
                else if (attribute.GetType() == typeof(AssemblyCopyrightAttribute))
                {
                    this.lbCopyright.Text = (attribute as AssemblyCopyrightAttribute).Copyright;
                }
                else if (attribute.GetType() == typeof(AssemblyCompanyAttribute))
                {
                    this.lblDeveloped.Text = (attribute as AssemblyCompanyAttribute).Company;
                }
                else if (attribute.GetType() == typeof(AssemblyFileVersionAttribute))
                {
                    version = (attribute as AssemblyFileVersionAttribute).Version;
                }
            }
            this.lbVersion.Text = string.Format("{0} {1} (release)", version, description);
        }

        /// <summary>
        /// The container is released only on an explicit dispose, and the base call then disposes
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The logo image comes from this form's resource file, and the group box holds the logo
        /// and the company label.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frm_about));
            this.groupBox1 = new GroupBox();
            this.lblDeveloped = new Label();
            this.lblVersion = new Label();
            this.lblProdukt = new Label();
            this.lblCopyright = new Label();
            this.lbVersion = new Label();
            this.lbProdukt = new Label();
            this.lbCopyright = new Label();
            this.picLogo = new PictureBox();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize) this.picLogo).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.picLogo);
            this.groupBox1.Controls.Add(this.lblDeveloped);
            this.groupBox1.Location = new Point(12, 120);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(249, 93);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Developed by";
            this.lblDeveloped.AutoSize = true;
            this.lblDeveloped.Location = new Point(97, 34);
            this.lblDeveloped.Name = "lblDeveloped";
            this.lblDeveloped.Size = new Size(35, 13);
            this.lblDeveloped.TabIndex = 0;
            this.lblDeveloped.Text = "label1";
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(12, 26);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(41, 13);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "version";
            this.lblProdukt.AutoSize = true;
            this.lblProdukt.Location = new Point(12, 55);
            this.lblProdukt.Name = "lblProdukt";
            this.lblProdukt.Size = new Size(43, 13);
            this.lblProdukt.TabIndex = 2;
            this.lblProdukt.Text = "produkt";
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new Point(15, 84);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new Size(50, 13);
            this.lblCopyright.TabIndex = 3;
            this.lblCopyright.Text = "copyright";
            this.lbVersion.AutoSize = true;
            this.lbVersion.Location = new Point(109, 26);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new Size(35, 13);
            this.lbVersion.TabIndex = 4;
            this.lbVersion.Text = "label1";
            this.lbProdukt.AutoSize = true;
            this.lbProdukt.Location = new Point(109, 55);
            this.lbProdukt.Name = "lbProdukt";
            this.lbProdukt.Size = new Size(35, 13);
            this.lbProdukt.TabIndex = 5;
            this.lbProdukt.Text = "label1";
            this.lbCopyright.AutoSize = true;
            this.lbCopyright.Location = new Point(109, 84);
            this.lbCopyright.Name = "lbCopyright";
            this.lbCopyright.Size = new Size(35, 13);
            this.lbCopyright.TabIndex = 6;
            this.lbCopyright.Text = "label1";
            this.picLogo.Image = (Image) manager.GetObject("picLogo.Image");
            this.picLogo.Location = new Point(18, 22);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new Size(56, 60);
            this.picLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picLogo.TabIndex = 1;
            this.picLogo.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(277, 225);
            base.Controls.Add(this.lbCopyright);
            base.Controls.Add(this.lbProdukt);
            base.Controls.Add(this.lbVersion);
            base.Controls.Add(this.lblCopyright);
            base.Controls.Add(this.lblProdukt);
            base.Controls.Add(this.lblVersion);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frm_about";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frm_about";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize) this.picLogo).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
