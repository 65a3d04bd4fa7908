/*
 * Lists the rows of the margen table in a list view and lets the user edit one row at a time. Load
 * fills one DataTable through the shared adapter and builds the list from it. The edit handler
 * passes the selected DataRow to frm_marge, writes the table back through the same adapter, and
 * rebuilds the list with that row selected again. Each list item keeps its DataRow in Tag, so the
 * table is the only state and the list is always rebuilt from it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Jet.OleDb;
using WELRIVEX.BusinessLogic;

namespace WELRIVEX.net
{
	/// <summary>
	/// Margins per product group; the selected row is edited in frm_marge and written to the
	/// database when that dialog closes.
	/// </summary>
	public class frm_margenList : System.Windows.Forms.Form
	{
		/// <summary>
		/// The adapter and table last as long as the form. The table is filled once at load, and
		/// the list items refer to its row objects.
		/// </summary>
		private OleDbDataAdapter _da;
		private DataTable _dt;
		private System.Windows.Forms.ListView lvMargen;
		private System.Windows.Forms.ColumnHeader lvhTSG;
		private System.Windows.Forms.ColumnHeader lvhMarge;
		private System.Windows.Forms.ColumnHeader lvhEinkauf;
		private System.Windows.Forms.Button cmdEdit;
		private System.Windows.Forms.Button cmdClose;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frm_margenList()
		{
			InitializeComponent();
		}

		private void frm_margenList_Load(object sender, System.EventArgs e)
		{
			Translation.Current.LoadForForm(this);
			lvhTSG.Text = Translation.Current.GetCaption(Name, "lvhTSG");
			lvhMarge.Text = Translation.Current.GetCaption(Name, "lvhMarge");
			lvhEinkauf.Text = Translation.Current.GetCaption(Name, "lvhEinkauf");

			_da = Basedata.Current.GetDataAdapter("margen");
			_dt = new DataTable();
			_da.Fill(_dt);
			RefreshListview(null);
		}

		/// <summary>
		/// Rebuilds the list from the table and selects the item of the given row; null selects
		/// the first item.
		/// </summary>
		private void RefreshListview(DataRow selectRow)
		{
			lvMargen.Items.Clear();
			foreach (DataRow row in _dt.Rows)
			{
				// The product group is shown in the current language, e.g. column TSG_d.
				ListViewItem lvi = new ListViewItem(row["TSG_" + Translation.Current.Language].ToString());
				lvi.SubItems.Add(row["marge"].ToString());
				lvi.SubItems.Add(row["einkauf"].ToString());
				// The edit handler reads the row back from Tag, so the list needs no key column.
				lvi.Tag = row;
				lvMargen.Items.Add(lvi);
				// This compares references. The table is never filled again, so the row passed
				// back after an edit is still the same object.
				if (row == selectRow)
				{
					lvi.Selected = true;
				}
			}
			// This covers the first load and a row that is not found. An empty table selects
			// nothing, and edit then returns at once.
			if (lvMargen.SelectedItems.Count == 0 && lvMargen.Items.Count > 0)
			{
				lvMargen.Items[0].Selected = true;
			}
			lvMargen.Select();
		}

		/// <summary>
		/// The list's double-click event is wired to this handler too.
		/// </summary>
		private void cmdEdit_Click(object sender, System.EventArgs e)
		{
			if (lvMargen.SelectedItems.Count == 0)
				return;
			DataRow row = (DataRow)lvMargen.SelectedItems[0].Tag;
			frm_marge frm = new frm_marge(row);
			frm.ShowDialog();

			// frm_marge changes the row in place; Update writes whatever it changed, and nothing
			// for an unchanged row.
			_da.Update(_dt);
			RefreshListview(row);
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
			this.lvMargen = new System.Windows.Forms.ListView();
			this.lvhTSG = new System.Windows.Forms.ColumnHeader();
			this.lvhMarge = new System.Windows.Forms.ColumnHeader();
			this.lvhEinkauf = new System.Windows.Forms.ColumnHeader();
			this.cmdEdit = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvMargen
			// 
			this.lvMargen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.lvhTSG,
			this.lvhMarge,
			this.lvhEinkauf});
			this.lvMargen.FullRowSelect = true;
			this.lvMargen.GridLines = true;
			this.lvMargen.HideSelection = false;
			this.lvMargen.Location = new System.Drawing.Point(16, 16);
			this.lvMargen.MultiSelect = false;
			this.lvMargen.Name = "lvMargen";
			this.lvMargen.Size = new System.Drawing.Size(513, 329);
			this.lvMargen.TabIndex = 0;
			this.lvMargen.UseCompatibleStateImageBehavior = false;
			this.lvMargen.View = System.Windows.Forms.View.Details;
			this.lvMargen.DoubleClick += new System.EventHandler(this.cmdEdit_Click);
			// 
			// lvhTSG
			// 
			this.lvhTSG.Text = "tsg";
			this.lvhTSG.Width = 280;
			// 
			// lvhMarge
			// 
			this.lvhMarge.Text = "marge";
			this.lvhMarge.Width = 90;
			// 
			// lvhEinkauf
			// 
			this.lvhEinkauf.Text = "einkauf";
			this.lvhEinkauf.Width = 120;
			// 
			// cmdEdit
			// 
			this.cmdEdit.Location = new System.Drawing.Point(16, 357);
			this.cmdEdit.Name = "cmdEdit";
			this.cmdEdit.Size = new System.Drawing.Size(105, 25);
			this.cmdEdit.TabIndex = 1;
			this.cmdEdit.Text = "edit";
			this.cmdEdit.UseVisualStyleBackColor = true;
			this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
			// 
			// cmdClose
			// 
			this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdClose.Location = new System.Drawing.Point(424, 357);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(105, 25);
			this.cmdClose.TabIndex = 2;
			this.cmdClose.Text = "close";
			this.cmdClose.UseVisualStyleBackColor = true;
			// 
			// frm_margenList
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.cmdClose;
			this.ClientSize = new System.Drawing.Size(545, 397);
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.cmdEdit);
			this.Controls.Add(this.lvMargen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_margenList";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "margen";
			this.Load += new System.EventHandler(this.frm_margenList_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
