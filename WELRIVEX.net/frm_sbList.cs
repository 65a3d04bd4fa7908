using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Jet.OleDb;
using WELRIVEX.BusinessLogic;

namespace WELRIVEX.net
{
	/// <summary>
	/// Operators (Sachbearbeiter) edited in a grid; rows are added, changed and deleted there and
	/// written to the database on cmdUpdate.
	/// </summary>
	public class frm_sbList : System.Windows.Forms.Form
	{
		private OleDbDataAdapter _da;
		private DataTable _dt;
		private System.Windows.Forms.DataGridView dgSachbearbeiter;
		private System.Windows.Forms.DataGridViewTextBoxColumn colName;
		private System.Windows.Forms.DataGridViewTextBoxColumn colTelefon;
		private System.Windows.Forms.Button cmdUpdate;
		private System.Windows.Forms.Button cmdClose;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frm_sbList()
		{
			InitializeComponent();
		}

		private void frm_sbList_Load(object sender, System.EventArgs e)
		{
			Translation.Current.LoadForForm(this);
			colName.HeaderText = Translation.Current.GetCaption(Name, "colName");
			colTelefon.HeaderText = Translation.Current.GetCaption(Name, "colTelefon");

			_da = Basedata.Current.GetDataAdapter("sachbearbeiter");
			_dt = new DataTable();
			_da.Fill(_dt);
			// The grid is not bound to the table (Mono's DataGridView throws when a row added to
			// a bound grid is committed); each grid row keeps its table row in Tag, and the ID is
			// not shown.
			foreach (DataRow row in _dt.Rows)
			{
				dgSachbearbeiter.Rows[dgSachbearbeiter.Rows.Add(row["name"], row["telefon"])].Tag = row;
			}
		}

		/// <summary>
		/// Takes the grid over into the table and writes it: rows added in the grid are added,
		/// changed cells copied, and rows deleted in the grid are deleted.
		/// </summary>
		private void cmdUpdate_Click(object sender, System.EventArgs e)
		{
			dgSachbearbeiter.EndEdit();
			ArrayList gridRows = new ArrayList();
			foreach (DataGridViewRow gridRow in dgSachbearbeiter.Rows)
			{
				if (gridRow.IsNewRow)
					continue;
				if (Convert.ToString(gridRow.Cells[colName.Index].Value) == string.Empty)
				{
					MessageBox.Show(this, Translation.Current.GetCaption("global", "mb_required") + Translation.Current.GetCaption(Name, "colName") + Translation.Current.GetTag("global", "mb_required"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				DataRow row = (DataRow)gridRow.Tag;
				if (row == null)
				{
					row = _dt.NewRow();
					_dt.Rows.Add(row);
					gridRow.Tag = row;
				}
				SetField(row, "name", gridRow.Cells[colName.Index].Value);
				SetField(row, "telefon", gridRow.Cells[colTelefon.Index].Value);
				gridRows.Add(row);
			}
			foreach (DataRow row in _dt.Select())
			{
				if (!gridRows.Contains(row))
					row.Delete();
			}
			_da.Update(_dt);
		}

		/// <summary>
		/// Sets a field only when the value differs, so unchanged rows are not written.
		/// </summary>
		private static void SetField(DataRow row, string column, object value)
		{
			if (value == null)
				value = DBNull.Value;
			if (!row[column].Equals(value))
				row[column] = value;
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows-Formular-Designer generierter Code
		private void InitializeComponent()
		{
			this.dgSachbearbeiter = new System.Windows.Forms.DataGridView();
			this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTelefon = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cmdUpdate = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgSachbearbeiter)).BeginInit();
			this.SuspendLayout();
			// 
			// dgSachbearbeiter
			// 
			this.dgSachbearbeiter.AllowUserToAddRows = true;
			this.dgSachbearbeiter.AllowUserToDeleteRows = true;
			this.dgSachbearbeiter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgSachbearbeiter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colName,
			this.colTelefon});
			this.dgSachbearbeiter.Location = new System.Drawing.Point(16, 16);
			this.dgSachbearbeiter.Name = "dgSachbearbeiter";
			this.dgSachbearbeiter.Size = new System.Drawing.Size(417, 257);
			this.dgSachbearbeiter.TabIndex = 0;
			// 
			// colName
			// 
			this.colName.DataPropertyName = "name";
			this.colName.HeaderText = "name";
			this.colName.Name = "colName";
			this.colName.Width = 200;
			// 
			// colTelefon
			// 
			this.colTelefon.DataPropertyName = "telefon";
			this.colTelefon.HeaderText = "telefon";
			this.colTelefon.Name = "colTelefon";
			this.colTelefon.Width = 150;
			// 
			// cmdUpdate
			// 
			this.cmdUpdate.Location = new System.Drawing.Point(16, 285);
			this.cmdUpdate.Name = "cmdUpdate";
			this.cmdUpdate.Size = new System.Drawing.Size(105, 25);
			this.cmdUpdate.TabIndex = 1;
			this.cmdUpdate.Text = "update";
			this.cmdUpdate.UseVisualStyleBackColor = true;
			this.cmdUpdate.Click += new System.EventHandler(this.cmdUpdate_Click);
			// 
			// cmdClose
			// 
			this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdClose.Location = new System.Drawing.Point(328, 285);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(105, 25);
			this.cmdClose.TabIndex = 2;
			this.cmdClose.Text = "close";
			this.cmdClose.UseVisualStyleBackColor = true;
			// 
			// frm_sbList
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.cmdClose;
			this.ClientSize = new System.Drawing.Size(449, 325);
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.cmdUpdate);
			this.Controls.Add(this.dgSachbearbeiter);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_sbList";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "sachbearbeiter";
			this.Load += new System.EventHandler(this.frm_sbList_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgSachbearbeiter)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
