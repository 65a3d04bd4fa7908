/*
 * Shows the customer table in a sortable list view and lets the user add, edit, delete, export and
 * import customers. Loading translates the captions and then calls RefreshListview, which refills
 * the shared table and adapter fields from the "kunden" adapter and rebuilds every row. Add and
 * edit open frm_kunde modally, then refresh and reselect the id that dialog reports. Delete marks
 * the matching row in the shared table and writes it back through the same adapter, so a refresh
 * must have run first. Export and import pass a chosen CSV path to Basedata.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Jet.OleDb;
using System.IO;

using WELRIVEX.BusinessLogic;
using Twi.Tracer;

namespace WELRIVEX.net {
    public partial class frm_kundenList : Form {
        /// <summary>
        /// The sort types follow the nine designer columns in order. The id and postcode columns
        /// sort as integers and the rest as text, starting ascending on column 0.
        /// </summary>
        public frm_kundenList() {
            InitializeComponent();

            // Create an instance of a ListView column sorter and assign it 
            // to the ListView control.
            new ListViewSortManager(
               lvKunden,
               new Type[] { typeof(ListViewInt32Sort),
                            typeof(ListViewTextSort),
							typeof(ListViewTextSort),
							typeof(ListViewTextSort),
							typeof(ListViewInt32Sort),
							typeof(ListViewTextSort),
                            typeof(ListViewTextSort),
                            typeof(ListViewTextSort),
                            typeof(ListViewTextSort)
               },
               0,
               SortOrder.Ascending
            );
        }

        private void frm_kundenList_Load(object sender, EventArgs e) {
            Translation.Current.LoadForForm(this);

            // The caption indexes must match the order in which RefreshListview adds sub-items.
            lvKunden.Columns[0].Text = Translation.Current.GetCaption(this.Name, "lvhId");
            lvKunden.Columns[1].Text = Translation.Current.GetCaption(this.Name, "lvhFirma");
			lvKunden.Columns[2].Text = Translation.Current.GetCaption(this.Name, "lvhVorname");
			lvKunden.Columns[3].Text = Translation.Current.GetCaption(this.Name, "lvhName");
			lvKunden.Columns[4].Text = Translation.Current.GetCaption(this.Name, "lvhPlz");
			lvKunden.Columns[5].Text = Translation.Current.GetCaption(this.Name, "lvhOrt");
            lvKunden.Columns[6].Text = Translation.Current.GetCaption(this.Name, "lvhPartner");
            lvKunden.Columns[7].Text = Translation.Current.GetCaption(this.Name, "lvhTelPriv");
            lvKunden.Columns[8].Text = Translation.Current.GetCaption(this.Name, "lvhTelGesch");
			
			// With -1 no item text matches unless an item reads "-1", so the first row is
			// selected.
			RefreshListview(-1);
        }

        /// <summary>
		/// update all items in listview
		/// </summary>
        DataTable _dt;
        /// <summary>
        /// These fields are kept after the refresh because cmdDelete_Click deletes from _dt and
        /// saves through _da. Each refresh replaces both.
        /// </summary>
        OleDbDataAdapter _da;
		private void RefreshListview(int KundenId)
		{
			_da = Basedata.Current.GetDataAdapter("kunden");
			_dt = new DataTable();
			_da.Fill(_dt);

			//Clear the ListView control 
			lvKunden.Items.Clear();
			foreach (DataRow row in _dt.Rows) {
				// The cast needs an Int32 column. The id becomes the item text, which delete and
				// edit later parse back.
				int iId = (int)row["id"];
				ListViewItem lvi = new ListViewItem(iId.ToString());
				lvi.SubItems.Add(row["firma"].ToString());
				lvi.SubItems.Add(row["vorname"].ToString());
				lvi.SubItems.Add(row["name"].ToString());
				lvi.SubItems.Add(row["plz"].ToString());
				lvi.SubItems.Add(row["ort"].ToString());
                // The partner column shows "X" for any non-empty partnerNr, for example "1234". A
                // DBNull value shows nothing, because its ToString() is empty.
                lvi.SubItems.Add((row["partnerNr"].ToString().Length > 0) ? "X" : "");
                lvi.SubItems.Add(row["telefonPrivat"].ToString());
                lvi.SubItems.Add(row["telefonGeschaeft"].ToString());
				lvKunden.Items.Add(lvi);
			}
			//... and select specified item
			ListViewItem iFoundLVI = (lvKunden.Items.Count > 0) ? lvKunden.FindItemWithText(KundenId.ToString(), false, 0, false) : null;
			{
				// If the id is not found, the first row is used. For example, KundenId 7 selects
				// the item reading "7", and an unknown id selects index 0.
				int iSelectedIndex = 0;//to be sure...
				if (iFoundLVI != null) {
					iSelectedIndex = iFoundLVI.Index;
				}
				if (lvKunden.Items.Count > 0) {
					lvKunden.Items[iSelectedIndex].Selected = true;
				}
				lvKunden.Select();
				{
					// Edit and delete both need a selected item, so they are disabled while the
					// list is empty.
					bn_process.Enabled = (lvKunden.Items.Count > 0);
					cmdDelete.Enabled = (lvKunden.Items.Count > 0);
				}
			}
		}

		private void cmdAdd_Click(object sender, EventArgs e) {
			frm_kunde frm = new frm_kunde(0);
			frm.ShowDialog();

			RefreshListview(frm.KundenId);
		}

		private void cmdDelete_Click(object sender, EventArgs e) {
			if (lvKunden.SelectedItems.Count == 0) return;
			int iSelect = lvKunden.SelectedItems[0].Index;
			// The id is read from the item text, because sorting changes the item order relative
			// to _dt.
			int iEintragId = Int32.Parse(lvKunden.Items[iSelect].Text);

			DialogResult drResult = MessageBox.Show(Translation.Current.GetTag("global", "cmdDelete"), "",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (drResult == DialogResult.Yes) {
				try {
					// Rows already marked Deleted are skipped, since reading their fields throws.
					// Only the first match is deleted.
					foreach (DataRow row in _dt.Rows) {
						if (row.RowState != DataRowState.Deleted && (int)row["id"] == iEintragId) {
							row.Delete();
							break;
						}
					}
					// Update sends the pending deletion to the database through the adapter that
					// filled _dt.
					_da.Update(_dt);

					RefreshListview(-1);
				}
				catch (Exception ex) {
					string tp = string.Format("!!!frm_kundenList:cmdDelete_Click id '{0}' failed, exception: {1}",
						iEintragId, ex.Message);
					Tracer.Current.WriteTracePoint(tp);

					MessageBox.Show(ex.Message, "",
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					//re-open the recordset
					_da = Basedata.Current.GetDataAdapter("kunden");
					// Refilling discards the failed pending deletion from _dt. The list view is
					// not rebuilt here.
					_dt = new DataTable();
					_da.Fill(_dt);
					return;
				}
			}
		}

		/// <summary>
		/// This handler is also wired to double-clicking the list.
		/// </summary>
		private void bn_edit_Click(object sender, EventArgs e) {
			if (lvKunden.SelectedItems.Count == 0) return;
			int iSelect = lvKunden.SelectedItems[0].Index;
			int iKundenId = Int32.Parse(lvKunden.Items[iSelect].Text);

			frm_kunde frmKunde = new frm_kunde(iKundenId);
			frmKunde.ShowDialog();

			RefreshListview(frmKunde.KundenId);
		}

        private void cmdExport_Click(object sender, EventArgs e) {
            SaveFileDialog dlgExportdaten = new SaveFileDialog();

            dlgExportdaten.Title = Translation.Current.GetTag("frm_kundenlist", "cmdExport");
            dlgExportdaten.Filter = "CSV separated (*.csv)|*.csv";
            dlgExportdaten.InitialDirectory = Path.Combine(Configuration.Current.DataPath, "data");
            if (dlgExportdaten.ShowDialog() == DialogResult.Cancel)
                return;
            Basedata.Current.ExportKundendaten(dlgExportdaten.FileName);
        }

        private void cmdImport_Click(object sender, EventArgs e) {
            OpenFileDialog dlgImportdaten = new OpenFileDialog();

            dlgImportdaten.Title = Translation.Current.GetTag("frm_kundenlist", "cmdImport");
            dlgImportdaten.Filter = "CSV separated (*.csv)|*.csv";
            dlgImportdaten.InitialDirectory = Path.Combine(Configuration.Current.DataPath, "data");
            if (dlgImportdaten.ShowDialog() == DialogResult.Cancel)
                return;
            // A false result reports failure, using a caption stored under another form's name.
            if (!Basedata.Current.ImportKundendaten(dlgImportdaten.FileName)) {
                string strMboxImport = Translation.Current.GetCaption("frm_einstellung", "mb_Importfailed") + ": " + dlgImportdaten.FileName;
                MessageBox.Show(strMboxImport,
                "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            
            // The list is refreshed whether or not the import succeeded.
            RefreshListview(-1);
        }

    }
}
