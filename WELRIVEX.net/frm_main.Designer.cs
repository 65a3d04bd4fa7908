namespace WELRIVEX.net
{
    partial class frm_main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_main));
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.mnu_file = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_getPricelist = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_backup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_restore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_offer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_new = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_modify = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu_print = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_address = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_operator = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_customer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_config = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_options = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_margin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_help = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_content = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_about = new System.Windows.Forms.ToolStripMenuItem();
            this.lvProject = new System.Windows.Forms.ListView();
            this.lvhId = new System.Windows.Forms.ColumnHeader();
            this.lvhProject = new System.Windows.Forms.ColumnHeader();
            this.lvhOperator = new System.Windows.Forms.ColumnHeader();
            this.lvhDate = new System.Windows.Forms.ColumnHeader();
            this.lvhContract = new System.Windows.Forms.ColumnHeader();
            this.lvhCompany = new System.Windows.Forms.ColumnHeader();
            this.lvhName = new System.Windows.Forms.ColumnHeader();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.checkTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStripMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.BackColor = System.Drawing.SystemColors.Control;
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_file,
            this.mnu_offer,
            this.mnu_address,
            this.mnu_config,
            this.mnu_help});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(998, 24);
            this.menuStripMain.TabIndex = 0;
            this.menuStripMain.Text = "menuStrip1";
            // 
            // mnu_file
            // 
            this.mnu_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_getPricelist,
            this.mnu_backup,
            this.mnu_restore,
            this.toolStripMenuItem2,
            this.mnu_exit});
            this.mnu_file.Name = "mnu_file";
            this.mnu_file.Size = new System.Drawing.Size(35, 20);
            this.mnu_file.Text = "File";
            // 
            // mnu_getPricelist
            // 
            this.mnu_getPricelist.Name = "mnu_getPricelist";
            this.mnu_getPricelist.Size = new System.Drawing.Size(145, 22);
            this.mnu_getPricelist.Text = "get pricelist";
            this.mnu_getPricelist.Click += new System.EventHandler(this.mnu_getPricelist_Click);
            // 
            // mnu_backup
            // 
            this.mnu_backup.Name = "mnu_backup";
            this.mnu_backup.Size = new System.Drawing.Size(145, 22);
            this.mnu_backup.Text = "data backup";
            this.mnu_backup.Click += new System.EventHandler(this.mnu_backup_Click);
            // 
            // mnu_restore
            // 
            this.mnu_restore.Name = "mnu_restore";
            this.mnu_restore.Size = new System.Drawing.Size(145, 22);
            this.mnu_restore.Text = "data restore";
            this.mnu_restore.Click += new System.EventHandler(this.mnu_restore_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(142, 6);
            // 
            // mnu_exit
            // 
            this.mnu_exit.Name = "mnu_exit";
            this.mnu_exit.Size = new System.Drawing.Size(145, 22);
            this.mnu_exit.Text = "Exit";
            this.mnu_exit.Click += new System.EventHandler(this.mnu_exit_Click);
            // 
            // mnu_offer
            // 
            this.mnu_offer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_new,
            this.mnu_modify,
            this.mnu_copy,
            this.mnu_delete,
            this.toolStripMenuItem1,
            this.mnu_print});
            this.mnu_offer.Name = "mnu_offer";
            this.mnu_offer.Size = new System.Drawing.Size(53, 20);
            this.mnu_offer.Text = "Project";
            // 
            // mnu_new
            // 
            this.mnu_new.Name = "mnu_new";
            this.mnu_new.Size = new System.Drawing.Size(129, 22);
            this.mnu_new.Text = "new...";
            this.mnu_new.Click += new System.EventHandler(this.mnu_new_Click);
            // 
            // mnu_modify
            // 
            this.mnu_modify.Name = "mnu_modify";
            this.mnu_modify.Size = new System.Drawing.Size(129, 22);
            this.mnu_modify.Text = "modify...";
            this.mnu_modify.Click += new System.EventHandler(this.mnu_modify_Click);
            // 
            // mnu_copy
            // 
            this.mnu_copy.Name = "mnu_copy";
            this.mnu_copy.Size = new System.Drawing.Size(129, 22);
            this.mnu_copy.Text = "copy...";
            this.mnu_copy.Click += new System.EventHandler(this.mnu_copy_Click);
            // 
            // mnu_delete
            // 
            this.mnu_delete.Name = "mnu_delete";
            this.mnu_delete.Size = new System.Drawing.Size(129, 22);
            this.mnu_delete.Text = "delete";
            this.mnu_delete.Click += new System.EventHandler(this.mnu_delete_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(126, 6);
            // 
            // mnu_print
            // 
            this.mnu_print.Name = "mnu_print";
            this.mnu_print.Size = new System.Drawing.Size(129, 22);
            this.mnu_print.Text = "print...";
            this.mnu_print.Click += new System.EventHandler(this.mnu_print_Click);
            // 
            // mnu_address
            // 
            this.mnu_address.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_operator,
            this.mnu_customer});
            this.mnu_address.Name = "mnu_address";
            this.mnu_address.Size = new System.Drawing.Size(58, 20);
            this.mnu_address.Text = "Address";
            // 
            // mnu_operator
            // 
            this.mnu_operator.Name = "mnu_operator";
            this.mnu_operator.Size = new System.Drawing.Size(143, 22);
            this.mnu_operator.Text = "Operator...";
            this.mnu_operator.Click += new System.EventHandler(this.mnu_operator_Click);
            // 
            // mnu_customer
            // 
            this.mnu_customer.Name = "mnu_customer";
            this.mnu_customer.Size = new System.Drawing.Size(143, 22);
            this.mnu_customer.Text = "Customer...";
            this.mnu_customer.Click += new System.EventHandler(this.mnu_customer_Click);
            // 
            // mnu_config
            // 
            this.mnu_config.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_options,
            this.mnu_margin});
            this.mnu_config.Name = "mnu_config";
            this.mnu_config.Size = new System.Drawing.Size(50, 20);
            this.mnu_config.Text = "Config";
            // 
            // mnu_options
            // 
            this.mnu_options.Name = "mnu_options";
            this.mnu_options.Size = new System.Drawing.Size(134, 22);
            this.mnu_options.Text = "Options...";
            this.mnu_options.Click += new System.EventHandler(this.mnu_options_Click);
            // 
            // mnu_margin
            // 
            this.mnu_margin.Name = "mnu_margin";
            this.mnu_margin.Size = new System.Drawing.Size(134, 22);
            this.mnu_margin.Text = "Margin...";
            this.mnu_margin.Click += new System.EventHandler(this.mnu_margin_Click);
            // 
            // mnu_help
            // 
            this.mnu_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_content,
            this.mnu_about});
            this.mnu_help.Name = "mnu_help";
            this.mnu_help.Size = new System.Drawing.Size(40, 20);
            this.mnu_help.Text = "Help";
            // 
            // mnu_content
            // 
            this.mnu_content.Name = "mnu_content";
            this.mnu_content.Size = new System.Drawing.Size(136, 22);
            this.mnu_content.Text = "Content...";
            this.mnu_content.Click += new System.EventHandler(this.mnu_content_Click);
            // 
            // mnu_about
            // 
            this.mnu_about.Name = "mnu_about";
            this.mnu_about.Size = new System.Drawing.Size(136, 22);
            this.mnu_about.Text = "About...";
            this.mnu_about.Click += new System.EventHandler(this.mnu_about_Click);
            // 
            // lvProject
            // 
            this.lvProject.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvProject.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lvhId,
            this.lvhProject,
            this.lvhOperator,
            this.lvhDate,
            this.lvhContract,
            this.lvhCompany,
            this.lvhName});
            this.lvProject.FullRowSelect = true;
            this.lvProject.GridLines = true;
            this.lvProject.Location = new System.Drawing.Point(12, 90);
            this.lvProject.MultiSelect = false;
            this.lvProject.Name = "lvProject";
            this.lvProject.Size = new System.Drawing.Size(974, 498);
            this.lvProject.TabIndex = 4;
            this.lvProject.UseCompatibleStateImageBehavior = false;
            this.lvProject.View = System.Windows.Forms.View.Details;
            this.lvProject.Resize += new System.EventHandler(this.lvProject_Resize);
            this.lvProject.DoubleClick += new System.EventHandler(this.lvProject_DoubleClick);
            // 
            // lvhId
            // 
            this.lvhId.Width = 0;
            // 
            // lvhProject
            // 
            this.lvhProject.Text = "ColumnHeader";
            this.lvhProject.Width = 250;
            // 
            // lvhOperator
            // 
            this.lvhOperator.Width = 100;
            // 
            // lvhDate
            // 
            this.lvhDate.Width = 100;
            // 
            // lvhContract
            // 
            this.lvhContract.Width = 100;
            // 
            // lvhCompany
            // 
            this.lvhCompany.Width = 200;
            // 
            // lvhName
            // 
            this.lvhName.Width = 200;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(2, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(131, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // checkTimer
            // 
            this.checkTimer.Interval = 1000;
            this.checkTimer.Tick += new System.EventHandler(this.checkTimer_Tick);
            // 
            // frm_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(998, 600);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lvProject);
            this.Controls.Add(this.menuStripMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "frm_main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "main Form";
            this.Load += new System.EventHandler(this.frm_main_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_main_FormClosed);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem mnu_file;
        private System.Windows.Forms.ToolStripMenuItem mnu_getPricelist;
        private System.Windows.Forms.ToolStripMenuItem mnu_offer;
        private System.Windows.Forms.ListView lvProject;
        private System.Windows.Forms.ColumnHeader lvhId;
        private System.Windows.Forms.ColumnHeader lvhProject;
        private System.Windows.Forms.ColumnHeader lvhOperator;
        private System.Windows.Forms.ColumnHeader lvhDate;
        private System.Windows.Forms.ColumnHeader lvhContract;
        private System.Windows.Forms.ColumnHeader lvhCompany;
        private System.Windows.Forms.ColumnHeader lvhName;
        private System.Windows.Forms.ToolStripMenuItem mnu_backup;
        private System.Windows.Forms.ToolStripMenuItem mnu_restore;
        private System.Windows.Forms.ToolStripMenuItem mnu_exit;
        private System.Windows.Forms.ToolStripMenuItem mnu_address;
        private System.Windows.Forms.ToolStripMenuItem mnu_config;
        private System.Windows.Forms.ToolStripMenuItem mnu_help;
        private System.Windows.Forms.ToolStripMenuItem mnu_new;
        private System.Windows.Forms.ToolStripMenuItem mnu_modify;
        private System.Windows.Forms.ToolStripMenuItem mnu_copy;
        private System.Windows.Forms.ToolStripMenuItem mnu_delete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnu_print;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnu_operator;
        private System.Windows.Forms.ToolStripMenuItem mnu_customer;
        private System.Windows.Forms.ToolStripMenuItem mnu_options;
        private System.Windows.Forms.ToolStripMenuItem mnu_margin;
        private System.Windows.Forms.ToolStripMenuItem mnu_content;
        private System.Windows.Forms.ToolStripMenuItem mnu_about;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer checkTimer;
    }
}
