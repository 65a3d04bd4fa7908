namespace WELRIVEX.net {
    partial class frm_kundenList {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
			this.lvKunden = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.cmdAdd = new System.Windows.Forms.Button();
			this.bn_process = new System.Windows.Forms.Button();
			this.cmdDelete = new System.Windows.Forms.Button();
			this.bn_back = new System.Windows.Forms.Button();
			this.cmdExport = new System.Windows.Forms.Button();
			this.cmdImport = new System.Windows.Forms.Button();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// lvKunden
			// 
			this.lvKunden.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lvKunden.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
			this.lvKunden.FullRowSelect = true;
			this.lvKunden.GridLines = true;
			this.lvKunden.Location = new System.Drawing.Point(13, 13);
			this.lvKunden.MultiSelect = false;
			this.lvKunden.Name = "lvKunden";
			this.lvKunden.Size = new System.Drawing.Size(876, 405);
			this.lvKunden.TabIndex = 0;
			this.lvKunden.UseCompatibleStateImageBehavior = false;
			this.lvKunden.View = System.Windows.Forms.View.Details;
			this.lvKunden.DoubleClick += new System.EventHandler(this.bn_edit_Click);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 0;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Width = 180;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Width = 80;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Width = 120;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Width = 50;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Width = 170;
			// 
			// columnHeader7
			// 
			this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader7.Width = 50;
			// 
			// cmdAdd
			// 
			this.cmdAdd.Location = new System.Drawing.Point(12, 424);
			this.cmdAdd.Name = "cmdAdd";
			this.cmdAdd.Size = new System.Drawing.Size(75, 23);
			this.cmdAdd.TabIndex = 1;
			this.cmdAdd.Text = "cmdAdd";
			this.cmdAdd.UseVisualStyleBackColor = true;
			this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
			// 
			// bn_process
			// 
			this.bn_process.Location = new System.Drawing.Point(93, 424);
			this.bn_process.Name = "bn_process";
			this.bn_process.Size = new System.Drawing.Size(75, 23);
			this.bn_process.TabIndex = 2;
			this.bn_process.Text = "cmdEdit";
			this.bn_process.UseVisualStyleBackColor = true;
			this.bn_process.Click += new System.EventHandler(this.bn_edit_Click);
			// 
			// cmdDelete
			// 
			this.cmdDelete.Location = new System.Drawing.Point(174, 424);
			this.cmdDelete.Name = "cmdDelete";
			this.cmdDelete.Size = new System.Drawing.Size(75, 23);
			this.cmdDelete.TabIndex = 3;
			this.cmdDelete.Text = "cmdDelete";
			this.cmdDelete.UseVisualStyleBackColor = true;
			this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
			// 
			// bn_back
			// 
			this.bn_back.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bn_back.Location = new System.Drawing.Point(814, 424);
			this.bn_back.Name = "bn_back";
			this.bn_back.Size = new System.Drawing.Size(75, 23);
			this.bn_back.TabIndex = 4;
			this.bn_back.Text = "bn_back";
			this.bn_back.UseVisualStyleBackColor = true;
			// 
			// cmdExport
			// 
			this.cmdExport.Location = new System.Drawing.Point(255, 424);
			this.cmdExport.Name = "cmdExport";
			this.cmdExport.Size = new System.Drawing.Size(75, 23);
			this.cmdExport.TabIndex = 5;
			this.cmdExport.Text = "cmdExport";
			this.cmdExport.UseVisualStyleBackColor = true;
			this.cmdExport.Click += new System.EventHandler(this.cmdExport_Click);
			// 
			// cmdImport
			// 
			this.cmdImport.Location = new System.Drawing.Point(336, 424);
			this.cmdImport.Name = "cmdImport";
			this.cmdImport.Size = new System.Drawing.Size(75, 23);
			this.cmdImport.TabIndex = 6;
			this.cmdImport.Text = "cmdImport";
			this.cmdImport.UseVisualStyleBackColor = true;
			this.cmdImport.Click += new System.EventHandler(this.cmdImport_Click);
			// 
			// columnHeader8
			// 
			this.columnHeader8.Width = 100;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Width = 100;
			// 
			// frm_kundenList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bn_back;
			this.ClientSize = new System.Drawing.Size(901, 457);
			this.Controls.Add(this.cmdImport);
			this.Controls.Add(this.cmdExport);
			this.Controls.Add(this.bn_back);
			this.Controls.Add(this.cmdDelete);
			this.Controls.Add(this.bn_process);
			this.Controls.Add(this.cmdAdd);
			this.Controls.Add(this.lvKunden);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_kundenList";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "customer list";
			this.Load += new System.EventHandler(this.frm_kundenList_Load);
			this.ResumeLayout(false);

        }

		#endregion
		private System.Windows.Forms.ListView lvKunden;
		private System.Windows.Forms.Button cmdAdd;
		private System.Windows.Forms.Button bn_process;
		private System.Windows.Forms.Button cmdDelete;
		private System.Windows.Forms.Button bn_back;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.Button cmdExport;
		private System.Windows.Forms.Button cmdImport;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
    }
}
