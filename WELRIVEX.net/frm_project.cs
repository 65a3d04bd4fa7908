/*
 * Edits one offer: a single Projekt row together with the Artikel rows that point to it. Load
 * fills both tables through adapters. In copy mode it turns every row into a new added row, adds a
 * default row when none came back, binds the text boxes and combos to the project row, and sets
 * the check and radio controls from its column values. Article buttons, tree nodes and imports add
 * rows to the shared article table, and the grid shows them. SaveProject copies the control values
 * back, writes the project first, points the articles at its ID and then writes them. The material
 * list and export both save before they run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Jet.OleDb;
using WELRIVEX.BusinessLogic;
using Twi.Tracer;

namespace WELRIVEX.net
{
	/// <summary>
	/// Offer dialog: loads one Projekt row with its Artikel rows (a new offer when the id is "",
	/// a new offer filled from the given one when copy is true) and writes both on cmdUpdate.
	/// Read ProjectId after it closes.
	/// </summary>
	public class frm_project : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the id from the constructor until a save. SaveProject then replaces it with the
		/// written row's ID, which the material list and export use.
		/// </summary>
		private int _projectId;
		private bool _copy;
		/// <summary>
		/// Each adapter is filled at load and used again in SaveProject, so the same table goes
		/// back to the database.
		/// </summary>
		private OleDbDataAdapter _daProjekt;
		private DataTable _dtProjekt;
		private OleDbDataAdapter _daArtikel;
		private DataTable _dtArtikel;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblKunde;
		private System.Windows.Forms.ComboBox cboKunde;
		private System.Windows.Forms.Label lblSachbearbeiter;
		private System.Windows.Forms.ComboBox cboSachbearbeiter;
		private System.Windows.Forms.GroupBox frSprache;
		private System.Windows.Forms.RadioButton opt_sprache_0;
		private System.Windows.Forms.RadioButton opt_sprache_1;
		private System.Windows.Forms.RadioButton opt_sprache_2;
		private System.Windows.Forms.Label lblAnlageStrasse;
		private System.Windows.Forms.TextBox txtAnlageStrasse;
		private System.Windows.Forms.Label lblAnlagePLZ;
		private System.Windows.Forms.TextBox txtAnlagePLZ;
		private System.Windows.Forms.Label lblAnlageOrt;
		private System.Windows.Forms.TextBox txtAnlageOrt;
		private System.Windows.Forms.Label lblInbetriebnahme;
		private System.Windows.Forms.TextBox txtInbetriebnahme;
		private System.Windows.Forms.CheckBox chkKauf;
		private System.Windows.Forms.CheckBox chkProjektierungOhne;
		private System.Windows.Forms.CheckBox chkInstallationOhne;
		private System.Windows.Forms.GroupBox frWartung;
		private System.Windows.Forms.CheckBox chkWartung;
		private System.Windows.Forms.Panel pnlWartung;
		private System.Windows.Forms.RadioButton optWartung1;
		private System.Windows.Forms.RadioButton optWartung2;
		private System.Windows.Forms.RadioButton optWartung3;
		private System.Windows.Forms.Label lblWartung11;
		private System.Windows.Forms.Label lblWartung12;
		private System.Windows.Forms.Label lblWartung21;
		private System.Windows.Forms.Label lblWartung22;
		private System.Windows.Forms.Label lblWartung31;
		private System.Windows.Forms.Label lblWartung32;
		private System.Windows.Forms.Panel pnlReduktion;
		private System.Windows.Forms.RadioButton optReduktion1;
		private System.Windows.Forms.RadioButton optReduktion2;
		private System.Windows.Forms.Label lblContractFrom;
		private System.Windows.Forms.TextBox txtContractFrom;
		private System.Windows.Forms.CheckBox chkContractCreated;
		private System.Windows.Forms.GroupBox frArtikel;
		private System.Windows.Forms.TreeView tvArtikel;
		private System.Windows.Forms.ListView lvArtikel;
		private System.Windows.Forms.ColumnHeader lvhLeer;
		private System.Windows.Forms.ColumnHeader lvhMatnr;
		private System.Windows.Forms.ColumnHeader lvhBezeichnung;
		private System.Windows.Forms.ColumnHeader lvhPreis;
		private System.Windows.Forms.Label lblSuche;
		private System.Windows.Forms.TextBox txtSuche;
		private System.Windows.Forms.Button cmdSuche;
		private System.Windows.Forms.Label lblMenge;
		private System.Windows.Forms.TextBox txtMenge;
		private System.Windows.Forms.Button cmdAdd;
		private System.Windows.Forms.DataGridView dgArtikel;
		private System.Windows.Forms.DataGridViewTextBoxColumn colMenge;
		private System.Windows.Forms.DataGridViewTextBoxColumn colMatnr;
		private System.Windows.Forms.DataGridViewTextBoxColumn colBezeichnung;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPreis;
		private System.Windows.Forms.Button cmdPartArtikel;
		private System.Windows.Forms.Button cmdAastraImport;
		private System.Windows.Forms.Button cmdMaterialList;
		private System.Windows.Forms.Button cmdExport;
		private System.Windows.Forms.Button cmdUpdate;
		private System.Windows.Forms.Button cmdClose;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// projectId "" opens a new offer; copy true saves the loaded offer as a new one.
		/// </summary>
		public frm_project(string projectId, bool copy)
		{
			InitializeComponent();
			// An empty string gives 0. Any other text must parse as an integer, for example "42"
			// gives 42, or the constructor throws.
			_projectId = (projectId == "") ? 0 : int.Parse(projectId);
			_copy = copy;
		}

		/// <summary>
		/// The constructor's id (0 for a new offer) until a save sets the written row's ID.
		/// </summary>
		public int ProjectId
		{
			get { return _projectId; }
		}

		/// <summary>
		/// The order matters. The tables are filled before the copy step, the default row comes
		/// after it, and the combo data sources are set before the bindings so SelectedValue maps
		/// to ID.
		/// </summary>
		private void frm_project_Load(object sender, System.EventArgs e)
		{
			Translation.Current.LoadForForm(this);
			lvhMatnr.Text = Translation.Current.GetCaption(Name, "lvhMatnr");
			lvhBezeichnung.Text = Translation.Current.GetCaption(Name, "lvhBezeichnung");
			lvhPreis.Text = Translation.Current.GetCaption(Name, "lvhPreis");
			colMenge.HeaderText = Translation.Current.GetCaption(Name, "colMenge");
			colMatnr.HeaderText = Translation.Current.GetCaption(Name, "colMatnr");
			colBezeichnung.HeaderText = Translation.Current.GetCaption(Name, "colBezeichnung");
			colPreis.HeaderText = Translation.Current.GetCaption(Name, "colPreis");

			_daProjekt = Basedata.Current.GetDataAdapter("Projekt", _projectId);
			_dtProjekt = new DataTable();
			_daProjekt.Fill(_dtProjekt);
			// The filter uses the constructor's id. In copy mode the loaded rows belong to the
			// source offer and are then turned into new rows.
			_daArtikel = Basedata.Current.GetCustomDataAdapter("SELECT * FROM Artikel WHERE projektid = " + _projectId);
			_dtArtikel = new DataTable();
			_daArtikel.Fill(_dtArtikel);
			// This runs before the empty check, so a copy keeps the source values instead of
			// getting the defaults.
			if (_copy)
			{
				AddAsNewRows(_dtProjekt);
				AddAsNewRows(_dtArtikel);
			}
			// When the fill returned no row, a row with default flags and zeroed amounts is built
			// so every control below has a value to read.
			if (_dtProjekt.Rows.Count == 0)
			{
				DataRow newRow = _dtProjekt.NewRow();
				newRow["sachbearbeiterId"] = Configuration.Current.GetEinstellung("sachbearbeiter");
				newRow["sprache"] = "0";
				newRow["wartung"] = 0;
				newRow["wartungTyp"] = 0;
				newRow["reduktionPostservice"] = 0;
				newRow["WartungCRSE"] = 1;
				newRow["kauf"] = 0;
				newRow["projektierungOhne"] = 0;
				newRow["installationOhne"] = 0;
				foreach (string col in new string[] { "montage", "montageStd", "montageAnsatz", "projektierungStd", "projektierungAnsatz", "installationStd", "installationAnsatz" })
					newRow[col] = 0;
				newRow["showDetails"] = false;
				_dtProjekt.Rows.Add(newRow);
			}
			DataRow row = _dtProjekt.Rows[0];
			// a new offer and a copy are written as a new row
			if (row.RowState == DataRowState.Added)
			{
				row["erstellt"] = DateTime.Today.ToShortDateString();
				row["ContractCreated"] = "";
				// The guid is passed to the login form and to the import of that key, so a copy
				// does not share the source's guid.
				row["guid"] = Guid.NewGuid().ToString();
			}

			DataTable dtKunden = new DataTable();
			Basedata.Current.GetDataAdapter("Kunden").Fill(dtKunden);
			// This is a computed column for the combo text. For example, firma null, vorname "A"
			// and name "B" give ", A B".
			dtKunden.Columns.Add("anzeige", typeof(string), "ISNULL(firma,'') + ', ' + ISNULL(vorname,'') + ' ' + ISNULL(name,'')");
			cboKunde.DataSource = dtKunden;
			cboKunde.DisplayMember = "anzeige";
			cboKunde.ValueMember = "ID";
			DataTable dtSachbearbeiter = new DataTable();
			Basedata.Current.GetDataAdapter("Sachbearbeiter").Fill(dtSachbearbeiter);
			cboSachbearbeiter.DataSource = dtSachbearbeiter;
			cboSachbearbeiter.DisplayMember = "name";
			cboSachbearbeiter.ValueMember = "ID";

			// Binding to the table binds to its current row, the single row 0. OnPropertyChanged
			// pushes each change into the row at once.
			cboKunde.DataBindings.Add("SelectedValue", _dtProjekt, "kundenId", true, DataSourceUpdateMode.OnPropertyChanged);
			cboSachbearbeiter.DataBindings.Add("SelectedValue", _dtProjekt, "sachbearbeiterId", true, DataSourceUpdateMode.OnPropertyChanged);
			txtName.DataBindings.Add("Text", _dtProjekt, "name", true, DataSourceUpdateMode.OnPropertyChanged);
			txtAnlageStrasse.DataBindings.Add("Text", _dtProjekt, "anlageStrasse", true, DataSourceUpdateMode.OnPropertyChanged);
			txtAnlagePLZ.DataBindings.Add("Text", _dtProjekt, "anlagePLZ", true, DataSourceUpdateMode.OnPropertyChanged);
			txtAnlageOrt.DataBindings.Add("Text", _dtProjekt, "anlageOrt", true, DataSourceUpdateMode.OnPropertyChanged);
			txtInbetriebnahme.DataBindings.Add("Text", _dtProjekt, "inbetriebnahme", true, DataSourceUpdateMode.OnPropertyChanged);
			txtContractFrom.DataBindings.Add("Text", _dtProjekt, "ContractFrom", true, DataSourceUpdateMode.OnPropertyChanged);

			((RadioButton)frSprache.Controls["opt_sprache_" + row["sprache"]]).Checked = true;
			chkKauf.Checked = row["kauf"].ToString() == "1";
			chkProjektierungOhne.Checked = row["projektierungOhne"].ToString() == "1";
			chkInstallationOhne.Checked = row["installationOhne"].ToString() == "1";
			chkWartung.Checked = row["wartung"].ToString() == "1";
			((RadioButton)pnlWartung.Controls["optWartung" + (Convert.ToInt32(row["wartungTyp"]) + 1)]).Checked = true;
			optReduktion1.Checked = row["reduktionPostservice"].ToString() == "1";
			// This mapping is inverted: WartungCRSE 0 checks the second button, and SaveProject
			// writes 0 back when it is checked. When neither value matches, neither button is
			// checked.
			optReduktion2.Checked = row["WartungCRSE"].ToString() == "0";
			// Any non-empty stored value counts as a created contract.
			chkContractCreated.Checked = row["ContractCreated"].ToString() != "";

			dgArtikel.AutoGenerateColumns = false;
			dgArtikel.DataSource = _dtArtikel;
			Pricedata.Current.GetNodes(tvArtikel);
		}

		/// <summary>
		/// Replaces every loaded row by an added copy without ID, so the adapter inserts it and
		/// the original stays as it was.
		/// </summary>
		private void AddAsNewRows(DataTable table)
		{
			// Select() returns an array, so rows can be removed from the table while this loop
			// runs. Remove drops the old row entirely instead of marking it deleted, so the
			// adapter does not delete the source row.
			foreach (DataRow oldRow in table.Select())
			{
				DataRow newRow = table.NewRow();
				newRow.ItemArray = oldRow.ItemArray;
				newRow["ID"] = DBNull.Value;
				table.Rows.Remove(oldRow);
				table.Rows.Add(newRow);
			}
		}

		/// <summary>
		/// Writes the offer and its articles; false (dialog stays open) when name or customer is
		/// missing or the database refuses.
		/// </summary>
		private bool SaveProject()
		{
			// These calls push unfinished edits from the bound controls and the grid into the rows
			// before they are checked and written.
			BindingContext[_dtProjekt].EndCurrentEdit();
			dgArtikel.EndEdit();
			BindingContext[_dtArtikel].EndCurrentEdit();
			// A missing name is reported before a missing customer. The message is built from a
			// prefix caption, the label caption and a suffix tag.
			if (txtName.Text == string.Empty || cboKunde.SelectedIndex < 0)
			{
				string lbl = (txtName.Text == string.Empty) ? "lblName" : "lblKunde";
				MessageBox.Show(this, Translation.Current.GetCaption("global", "mb_required") + Translation.Current.GetCaption(Name, lbl) + Translation.Current.GetTag("global", "mb_required"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			DataRow row = _dtProjekt.Rows[0];
			// This maps the radio buttons back to the values that load reads. For example,
			// opt_sprache_2 gives "2", and no checked button gives "0".
			row["sprache"] = opt_sprache_1.Checked ? "1" : (opt_sprache_2.Checked ? "2" : "0");
			row["kauf"] = chkKauf.Checked ? 1 : 0;
			row["projektierungOhne"] = chkProjektierungOhne.Checked ? 1 : 0;
			row["installationOhne"] = chkInstallationOhne.Checked ? 1 : 0;
			row["wartung"] = chkWartung.Checked ? 1 : 0;
			row["wartungTyp"] = optWartung2.Checked ? 1 : (optWartung3.Checked ? 2 : 0);
			row["reduktionPostservice"] = optReduktion1.Checked ? 1 : 0;
			row["WartungCRSE"] = optReduktion2.Checked ? 0 : 1;
			// Unchecking clears the stamp. Checking keeps an existing date and stamps today only
			// when the field is empty.
			if (!chkContractCreated.Checked)
				row["ContractCreated"] = "";
			else if (row["ContractCreated"].ToString() == "")
				row["ContractCreated"] = DateTime.Today.ToShortDateString();
			try
			{
				// The project is written before the articles because each article needs the
				// project's ID. If the article update throws, the project row has already been
				// written and _projectId already changed.
				_daProjekt.Update(_dtProjekt);
				_projectId = Convert.ToInt32(row["ID"]);
				foreach (DataRow artikel in _dtArtikel.Rows)
				{
					// Fields of deleted rows cannot be read or written, and the adapter only needs
					// their original values to delete them.
					if (artikel.RowState != DataRowState.Deleted)
						artikel["projektid"] = _projectId;
				}
				_daArtikel.Update(_dtArtikel);
			}
			catch (Exception ex)
			{
				Tracer.Current.WriteTracePoint(string.Format("!!!frm_project:SaveProject id '{0}' failed, exception: {1}", _projectId, ex.Message));
				MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			return true;
		}

		private void cmdUpdate_Click(object sender, System.EventArgs e)
		{
			if (SaveProject())
				Close();
		}

		/// <summary>
		/// Only untagged nodes on level 3 load articles. The grandparent, parent and own node texts
		/// are passed as the three filter levels. Tagged nodes are handled by the double-click
		/// handler.
		/// </summary>
		private void tvArtikel_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// type nodes: Neugeschaeft - segment - product group - type
			if (e.Node.Level == 3 && e.Node.Tag == null)
				Pricedata.Current.GetArtikels(lvArtikel, e.Node.Parent.Parent.Text, e.Node.Parent.Text, e.Node.Text);
		}

		private void tvArtikel_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			// The guid of row 0 identifies the offer to the login form and the later import.
			string guid = _dtProjekt.Rows[0]["guid"].ToString();
			string folder;
			Func<DataTable, string, bool> import;
			// The first tag opens a login form in an external process, using a localhost URL on
			// the configured port, or a generated file when the port is 80. The other tags choose
			// a folder setting and an import function, and any other tag does nothing.
			switch (e.Node.Tag as string)
			{
				case "Aastra":
					if (Configuration.Current.WebPort != 80)
					{
						Configuration.Current.CreateAastraLoginForm(guid);
						Process.Start("IExplore", string.Format("http://localhost:{0}/AastraLogin", Configuration.Current.WebPort));
					}
					else
					{
						Process.Start("IExplore", Configuration.Current.CreateAastraLoginFormFile(guid));
					}
					return;
				case "PM500":
					folder = Configuration.Current.GetEinstellung("instPathPM500");
					import = Pricedata.Current.ImportFromPM500;
					break;
				case "Siemens":
					folder = Configuration.Current.GetEinstellung("instPathQuicksales");
					import = Pricedata.Current.ImportFromSiemens;
					break;
				case "Actis":
					folder = Configuration.Current.GetEinstellung("instPathActis");
					import = Pricedata.Current.ImportFromActis;
					break;
				default:
					return;
			}
			OpenFileDialog dlgImport = new OpenFileDialog();
			dlgImport.InitialDirectory = folder;
			// The latest file is preselected only when the folder exists. Otherwise the dialog
			// opens without a preset name.
			if (Directory.Exists(folder))
				dlgImport.FileName = Configuration.Current.GetLatestFilename(folder, "*.*");
			if (dlgImport.ShowDialog() == DialogResult.Cancel)
				return;
			// The import adds rows to the same table the grid shows. A false result only shows a
			// message, and the caption for it is read from the frm_einstellung entries.
			if (!import(_dtArtikel, dlgImport.FileName))
			{
				MessageBox.Show(Translation.Current.GetCaption("frm_einstellung", "mb_Importfailed") + ": " + dlgImport.FileName, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void cmdSuche_Click(object sender, System.EventArgs e)
		{
			Pricedata.Current.GetArtikels(lvArtikel, txtSuche.Text);
		}

		private void cmdAdd_Click(object sender, System.EventArgs e)
		{
			// The first column has zero width, so SubItems[1] is the matnr column. The quantity is
			// passed as raw text, with the default "1".
			foreach (ListViewItem item in lvArtikel.SelectedItems)
				Pricedata.Current.CopyDbArticleToTable(_dtArtikel, txtMenge.Text, item.SubItems[1].Text, "", "", true);
		}

		private void cmdPartArtikel_Click(object sender, System.EventArgs e)
		{
			// The dialog receives the same article table the grid shows.
			new frm_artikelPart(_dtArtikel).ShowDialog();
		}

		private void cmdAastraImport_Click(object sender, System.EventArgs e)
		{
			Pricedata.Current.ImportFromAastra(_dtArtikel, _dtProjekt.Rows[0]["guid"].ToString());
		}

		private void cmdMaterialList_Click(object sender, System.EventArgs e)
		{
			// Saving first makes _projectId point to a stored row that has its current articles.
			if (!SaveProject())
				return;
			SaveFileDialog dlgMaterial = new SaveFileDialog();
			dlgMaterial.Filter = "CSV separated (*.csv)|*.csv";
			// The extension is removed from the chosen name. For example, dir\liste.csv becomes
			// the base path dir\liste.
			if (dlgMaterial.ShowDialog() == DialogResult.Cancel)
				return;
			// writes <name>.csv and <name>.txt
			Basedata.Current.CreateMaterialLists(Path.Combine(Path.GetDirectoryName(dlgMaterial.FileName), Path.GetFileNameWithoutExtension(dlgMaterial.FileName)), _projectId.ToString());
		}

		private void cmdExport_Click(object sender, System.EventArgs e)
		{
			// The export runs only after a successful save, so it uses the ID that save wrote.
			if (SaveProject())
				Basedata.Current.CreateExportList(_projectId);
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
		/// <summary>
		/// Load finds opt_sprache_0..2 inside frSprache and optWartung1..3 inside pnlWartung by
		/// name, so these names and containers must stay as they are.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblKunde = new System.Windows.Forms.Label();
			this.cboKunde = new System.Windows.Forms.ComboBox();
			this.lblSachbearbeiter = new System.Windows.Forms.Label();
			this.cboSachbearbeiter = new System.Windows.Forms.ComboBox();
			this.frSprache = new System.Windows.Forms.GroupBox();
			this.opt_sprache_0 = new System.Windows.Forms.RadioButton();
			this.opt_sprache_1 = new System.Windows.Forms.RadioButton();
			this.opt_sprache_2 = new System.Windows.Forms.RadioButton();
			this.lblAnlageStrasse = new System.Windows.Forms.Label();
			this.txtAnlageStrasse = new System.Windows.Forms.TextBox();
			this.lblAnlagePLZ = new System.Windows.Forms.Label();
			this.txtAnlagePLZ = new System.Windows.Forms.TextBox();
			this.lblAnlageOrt = new System.Windows.Forms.Label();
			this.txtAnlageOrt = new System.Windows.Forms.TextBox();
			this.lblInbetriebnahme = new System.Windows.Forms.Label();
			this.txtInbetriebnahme = new System.Windows.Forms.TextBox();
			this.chkKauf = new System.Windows.Forms.CheckBox();
			this.chkProjektierungOhne = new System.Windows.Forms.CheckBox();
			this.chkInstallationOhne = new System.Windows.Forms.CheckBox();
			this.frWartung = new System.Windows.Forms.GroupBox();
			this.chkWartung = new System.Windows.Forms.CheckBox();
			this.pnlWartung = new System.Windows.Forms.Panel();
			this.optWartung1 = new System.Windows.Forms.RadioButton();
			this.optWartung2 = new System.Windows.Forms.RadioButton();
			this.optWartung3 = new System.Windows.Forms.RadioButton();
			this.lblWartung11 = new System.Windows.Forms.Label();
			this.lblWartung12 = new System.Windows.Forms.Label();
			this.lblWartung21 = new System.Windows.Forms.Label();
			this.lblWartung22 = new System.Windows.Forms.Label();
			this.lblWartung31 = new System.Windows.Forms.Label();
			this.lblWartung32 = new System.Windows.Forms.Label();
			this.pnlReduktion = new System.Windows.Forms.Panel();
			this.optReduktion1 = new System.Windows.Forms.RadioButton();
			this.optReduktion2 = new System.Windows.Forms.RadioButton();
			this.lblContractFrom = new System.Windows.Forms.Label();
			this.txtContractFrom = new System.Windows.Forms.TextBox();
			this.chkContractCreated = new System.Windows.Forms.CheckBox();
			this.frArtikel = new System.Windows.Forms.GroupBox();
			this.tvArtikel = new System.Windows.Forms.TreeView();
			this.lvArtikel = new System.Windows.Forms.ListView();
			this.lvhLeer = new System.Windows.Forms.ColumnHeader();
			this.lvhMatnr = new System.Windows.Forms.ColumnHeader();
			this.lvhBezeichnung = new System.Windows.Forms.ColumnHeader();
			this.lvhPreis = new System.Windows.Forms.ColumnHeader();
			this.lblSuche = new System.Windows.Forms.Label();
			this.txtSuche = new System.Windows.Forms.TextBox();
			this.cmdSuche = new System.Windows.Forms.Button();
			this.lblMenge = new System.Windows.Forms.Label();
			this.txtMenge = new System.Windows.Forms.TextBox();
			this.cmdAdd = new System.Windows.Forms.Button();
			this.cmdPartArtikel = new System.Windows.Forms.Button();
			this.cmdAastraImport = new System.Windows.Forms.Button();
			this.dgArtikel = new System.Windows.Forms.DataGridView();
			this.colMenge = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colMatnr = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colBezeichnung = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPreis = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cmdMaterialList = new System.Windows.Forms.Button();
			this.cmdExport = new System.Windows.Forms.Button();
			this.cmdUpdate = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.frSprache.SuspendLayout();
			this.frWartung.SuspendLayout();
			this.pnlWartung.SuspendLayout();
			this.pnlReduktion.SuspendLayout();
			this.frArtikel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgArtikel)).BeginInit();
			this.SuspendLayout();
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(12, 15);
			this.lblName.Name = "lblName";
			this.lblName.TabIndex = 0;
			this.lblName.Text = "name";
			this.txtName.Location = new System.Drawing.Point(140, 12);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(290, 20);
			this.txtName.TabIndex = 1;
			this.lblKunde.AutoSize = true;
			this.lblKunde.Location = new System.Drawing.Point(12, 41);
			this.lblKunde.Name = "lblKunde";
			this.lblKunde.TabIndex = 2;
			this.lblKunde.Text = "kunde";
			this.cboKunde.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboKunde.Location = new System.Drawing.Point(140, 38);
			this.cboKunde.Name = "cboKunde";
			this.cboKunde.Size = new System.Drawing.Size(290, 21);
			this.cboKunde.TabIndex = 3;
			this.lblSachbearbeiter.AutoSize = true;
			this.lblSachbearbeiter.Location = new System.Drawing.Point(12, 67);
			this.lblSachbearbeiter.Name = "lblSachbearbeiter";
			this.lblSachbearbeiter.TabIndex = 4;
			this.lblSachbearbeiter.Text = "sachbearbeiter";
			this.cboSachbearbeiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSachbearbeiter.Location = new System.Drawing.Point(140, 64);
			this.cboSachbearbeiter.Name = "cboSachbearbeiter";
			this.cboSachbearbeiter.Size = new System.Drawing.Size(290, 21);
			this.cboSachbearbeiter.TabIndex = 5;
			this.lblAnlageStrasse.AutoSize = true;
			this.lblAnlageStrasse.Location = new System.Drawing.Point(12, 93);
			this.lblAnlageStrasse.Name = "lblAnlageStrasse";
			this.lblAnlageStrasse.TabIndex = 6;
			this.lblAnlageStrasse.Text = "strasse";
			this.txtAnlageStrasse.Location = new System.Drawing.Point(140, 90);
			this.txtAnlageStrasse.Name = "txtAnlageStrasse";
			this.txtAnlageStrasse.Size = new System.Drawing.Size(290, 20);
			this.txtAnlageStrasse.TabIndex = 7;
			this.lblAnlagePLZ.AutoSize = true;
			this.lblAnlagePLZ.Location = new System.Drawing.Point(12, 119);
			this.lblAnlagePLZ.Name = "lblAnlagePLZ";
			this.lblAnlagePLZ.TabIndex = 8;
			this.lblAnlagePLZ.Text = "plz";
			this.txtAnlagePLZ.Location = new System.Drawing.Point(140, 116);
			this.txtAnlagePLZ.Name = "txtAnlagePLZ";
			this.txtAnlagePLZ.Size = new System.Drawing.Size(60, 20);
			this.txtAnlagePLZ.TabIndex = 9;
			this.lblAnlageOrt.AutoSize = true;
			this.lblAnlageOrt.Location = new System.Drawing.Point(12, 145);
			this.lblAnlageOrt.Name = "lblAnlageOrt";
			this.lblAnlageOrt.TabIndex = 10;
			this.lblAnlageOrt.Text = "ort";
			this.txtAnlageOrt.Location = new System.Drawing.Point(140, 142);
			this.txtAnlageOrt.Name = "txtAnlageOrt";
			this.txtAnlageOrt.Size = new System.Drawing.Size(290, 20);
			this.txtAnlageOrt.TabIndex = 11;
			this.lblInbetriebnahme.AutoSize = true;
			this.lblInbetriebnahme.Location = new System.Drawing.Point(12, 171);
			this.lblInbetriebnahme.Name = "lblInbetriebnahme";
			this.lblInbetriebnahme.TabIndex = 12;
			this.lblInbetriebnahme.Text = "inbetriebnahme";
			this.txtInbetriebnahme.Location = new System.Drawing.Point(140, 168);
			this.txtInbetriebnahme.Name = "txtInbetriebnahme";
			this.txtInbetriebnahme.Size = new System.Drawing.Size(100, 20);
			this.txtInbetriebnahme.TabIndex = 13;
			this.lblContractFrom.AutoSize = true;
			this.lblContractFrom.Location = new System.Drawing.Point(12, 197);
			this.lblContractFrom.Name = "lblContractFrom";
			this.lblContractFrom.TabIndex = 14;
			this.lblContractFrom.Text = "vertrag ab";
			this.txtContractFrom.Location = new System.Drawing.Point(140, 194);
			this.txtContractFrom.Name = "txtContractFrom";
			this.txtContractFrom.Size = new System.Drawing.Size(100, 20);
			this.txtContractFrom.TabIndex = 15;
			this.chkContractCreated.Location = new System.Drawing.Point(260, 194);
			this.chkContractCreated.Name = "chkContractCreated";
			this.chkContractCreated.Size = new System.Drawing.Size(170, 20);
			this.chkContractCreated.TabIndex = 16;
			this.chkContractCreated.Text = "vertrag erstellt";
			this.frSprache.Controls.Add(this.opt_sprache_0);
			this.frSprache.Controls.Add(this.opt_sprache_1);
			this.frSprache.Controls.Add(this.opt_sprache_2);
			this.frSprache.Location = new System.Drawing.Point(445, 6);
			this.frSprache.Name = "frSprache";
			this.frSprache.Size = new System.Drawing.Size(160, 92);
			this.frSprache.TabIndex = 17;
			this.frSprache.TabStop = false;
			this.frSprache.Text = "sprache";
			this.opt_sprache_0.Location = new System.Drawing.Point(10, 18);
			this.opt_sprache_0.Name = "opt_sprache_0";
			this.opt_sprache_0.Size = new System.Drawing.Size(140, 20);
			this.opt_sprache_0.TabIndex = 0;
			this.opt_sprache_0.Text = "deutsch";
			this.opt_sprache_1.Location = new System.Drawing.Point(10, 42);
			this.opt_sprache_1.Name = "opt_sprache_1";
			this.opt_sprache_1.Size = new System.Drawing.Size(140, 20);
			this.opt_sprache_1.TabIndex = 1;
			this.opt_sprache_1.Text = "français";
			this.opt_sprache_2.Location = new System.Drawing.Point(10, 66);
			this.opt_sprache_2.Name = "opt_sprache_2";
			this.opt_sprache_2.Size = new System.Drawing.Size(140, 20);
			this.opt_sprache_2.TabIndex = 2;
			this.opt_sprache_2.Text = "italiano";
			this.chkKauf.Location = new System.Drawing.Point(445, 108);
			this.chkKauf.Name = "chkKauf";
			this.chkKauf.Size = new System.Drawing.Size(160, 20);
			this.chkKauf.TabIndex = 18;
			this.chkKauf.Text = "kaufpreis";
			this.chkProjektierungOhne.Location = new System.Drawing.Point(445, 132);
			this.chkProjektierungOhne.Name = "chkProjektierungOhne";
			this.chkProjektierungOhne.Size = new System.Drawing.Size(160, 20);
			this.chkProjektierungOhne.TabIndex = 19;
			this.chkProjektierungOhne.Text = "ohne projektierung";
			this.chkInstallationOhne.Location = new System.Drawing.Point(445, 156);
			this.chkInstallationOhne.Name = "chkInstallationOhne";
			this.chkInstallationOhne.Size = new System.Drawing.Size(160, 20);
			this.chkInstallationOhne.TabIndex = 20;
			this.chkInstallationOhne.Text = "ohne installation";
			this.frWartung.Controls.Add(this.chkWartung);
			this.frWartung.Controls.Add(this.pnlWartung);
			this.frWartung.Controls.Add(this.pnlReduktion);
			this.frWartung.Location = new System.Drawing.Point(615, 6);
			this.frWartung.Name = "frWartung";
			this.frWartung.Size = new System.Drawing.Size(373, 212);
			this.frWartung.TabIndex = 21;
			this.frWartung.TabStop = false;
			this.frWartung.Text = "wartung";
			this.chkWartung.Location = new System.Drawing.Point(10, 16);
			this.chkWartung.Name = "chkWartung";
			this.chkWartung.Size = new System.Drawing.Size(350, 20);
			this.chkWartung.TabIndex = 0;
			this.chkWartung.Text = "wartung";
			this.pnlWartung.Controls.Add(this.optWartung1);
			this.pnlWartung.Controls.Add(this.lblWartung11);
			this.pnlWartung.Controls.Add(this.lblWartung12);
			this.pnlWartung.Controls.Add(this.optWartung2);
			this.pnlWartung.Controls.Add(this.lblWartung21);
			this.pnlWartung.Controls.Add(this.lblWartung22);
			this.pnlWartung.Controls.Add(this.optWartung3);
			this.pnlWartung.Controls.Add(this.lblWartung31);
			this.pnlWartung.Controls.Add(this.lblWartung32);
			this.pnlWartung.Location = new System.Drawing.Point(10, 38);
			this.pnlWartung.Name = "pnlWartung";
			this.pnlWartung.Size = new System.Drawing.Size(355, 108);
			this.pnlWartung.TabIndex = 1;
			this.optWartung1.Location = new System.Drawing.Point(0, 0);
			this.optWartung1.Name = "optWartung1";
			this.optWartung1.Size = new System.Drawing.Size(100, 28);
			this.optWartung1.TabIndex = 0;
			this.optWartung1.Text = "basic";
			this.lblWartung11.AutoSize = true;
			this.lblWartung11.Location = new System.Drawing.Point(105, 0);
			this.lblWartung11.Name = "lblWartung11";
			this.lblWartung11.TabIndex = 1;
			this.lblWartung11.Text = "wartung11";
			this.lblWartung12.AutoSize = true;
			this.lblWartung12.Location = new System.Drawing.Point(105, 14);
			this.lblWartung12.Name = "lblWartung12";
			this.lblWartung12.TabIndex = 2;
			this.lblWartung12.Text = "wartung12";
			this.optWartung2.Location = new System.Drawing.Point(0, 36);
			this.optWartung2.Name = "optWartung2";
			this.optWartung2.Size = new System.Drawing.Size(100, 28);
			this.optWartung2.TabIndex = 3;
			this.optWartung2.Text = "standard";
			this.lblWartung21.AutoSize = true;
			this.lblWartung21.Location = new System.Drawing.Point(105, 36);
			this.lblWartung21.Name = "lblWartung21";
			this.lblWartung21.TabIndex = 4;
			this.lblWartung21.Text = "wartung21";
			this.lblWartung22.AutoSize = true;
			this.lblWartung22.Location = new System.Drawing.Point(105, 50);
			this.lblWartung22.Name = "lblWartung22";
			this.lblWartung22.TabIndex = 5;
			this.lblWartung22.Text = "wartung22";
			this.optWartung3.Location = new System.Drawing.Point(0, 72);
			this.optWartung3.Name = "optWartung3";
			this.optWartung3.Size = new System.Drawing.Size(100, 28);
			this.optWartung3.TabIndex = 6;
			this.optWartung3.Text = "premium";
			this.lblWartung31.AutoSize = true;
			this.lblWartung31.Location = new System.Drawing.Point(105, 72);
			this.lblWartung31.Name = "lblWartung31";
			this.lblWartung31.TabIndex = 7;
			this.lblWartung31.Text = "wartung31";
			this.lblWartung32.AutoSize = true;
			this.lblWartung32.Location = new System.Drawing.Point(105, 86);
			this.lblWartung32.Name = "lblWartung32";
			this.lblWartung32.TabIndex = 8;
			this.lblWartung32.Text = "wartung32";
			this.pnlReduktion.Controls.Add(this.optReduktion1);
			this.pnlReduktion.Controls.Add(this.optReduktion2);
			this.pnlReduktion.Location = new System.Drawing.Point(10, 148);
			this.pnlReduktion.Name = "pnlReduktion";
			this.pnlReduktion.Size = new System.Drawing.Size(355, 56);
			this.pnlReduktion.TabIndex = 2;
			this.optReduktion1.Location = new System.Drawing.Point(0, 2);
			this.optReduktion1.Name = "optReduktion1";
			this.optReduktion1.Size = new System.Drawing.Size(350, 24);
			this.optReduktion1.TabIndex = 0;
			this.optReduktion1.Text = "reduktion postservice";
			this.optReduktion2.Location = new System.Drawing.Point(0, 28);
			this.optReduktion2.Name = "optReduktion2";
			this.optReduktion2.Size = new System.Drawing.Size(350, 24);
			this.optReduktion2.TabIndex = 1;
			this.optReduktion2.Text = "reduktion crse";
			this.frArtikel.Controls.Add(this.tvArtikel);
			this.frArtikel.Controls.Add(this.lblSuche);
			this.frArtikel.Controls.Add(this.txtSuche);
			this.frArtikel.Controls.Add(this.cmdSuche);
			this.frArtikel.Controls.Add(this.lvArtikel);
			this.frArtikel.Controls.Add(this.lblMenge);
			this.frArtikel.Controls.Add(this.txtMenge);
			this.frArtikel.Controls.Add(this.cmdAdd);
			this.frArtikel.Controls.Add(this.cmdPartArtikel);
			this.frArtikel.Controls.Add(this.cmdAastraImport);
			this.frArtikel.Controls.Add(this.dgArtikel);
			this.frArtikel.Location = new System.Drawing.Point(12, 226);
			this.frArtikel.Name = "frArtikel";
			this.frArtikel.Size = new System.Drawing.Size(976, 428);
			this.frArtikel.TabIndex = 22;
			this.frArtikel.TabStop = false;
			this.frArtikel.Text = "artikel";
			this.tvArtikel.HideSelection = false;
			this.tvArtikel.Location = new System.Drawing.Point(10, 20);
			this.tvArtikel.Name = "tvArtikel";
			this.tvArtikel.Size = new System.Drawing.Size(290, 398);
			this.tvArtikel.TabIndex = 0;
			this.tvArtikel.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvArtikel_AfterSelect);
			this.tvArtikel.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvArtikel_NodeMouseDoubleClick);
			this.lblSuche.AutoSize = true;
			this.lblSuche.Location = new System.Drawing.Point(310, 23);
			this.lblSuche.Name = "lblSuche";
			this.lblSuche.TabIndex = 1;
			this.lblSuche.Text = "suche";
			this.txtSuche.Location = new System.Drawing.Point(390, 20);
			this.txtSuche.Name = "txtSuche";
			this.txtSuche.Size = new System.Drawing.Size(200, 20);
			this.txtSuche.TabIndex = 2;
			this.cmdSuche.Location = new System.Drawing.Point(600, 18);
			this.cmdSuche.Name = "cmdSuche";
			this.cmdSuche.Size = new System.Drawing.Size(90, 24);
			this.cmdSuche.TabIndex = 3;
			this.cmdSuche.Text = "suchen";
			this.cmdSuche.UseVisualStyleBackColor = true;
			this.cmdSuche.Click += new System.EventHandler(this.cmdSuche_Click);
			this.lvArtikel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.lvhLeer,
			this.lvhMatnr,
			this.lvhBezeichnung,
			this.lvhPreis});
			this.lvArtikel.FullRowSelect = true;
			this.lvArtikel.HideSelection = false;
			this.lvArtikel.Location = new System.Drawing.Point(310, 48);
			this.lvArtikel.MultiSelect = false;
			this.lvArtikel.Name = "lvArtikel";
			this.lvArtikel.Size = new System.Drawing.Size(656, 170);
			this.lvArtikel.TabIndex = 4;
			this.lvArtikel.UseCompatibleStateImageBehavior = false;
			this.lvArtikel.View = System.Windows.Forms.View.Details;
			this.lvArtikel.DoubleClick += new System.EventHandler(this.cmdAdd_Click);
			this.lvhLeer.Text = "";
			this.lvhLeer.Width = 0;
			this.lvhMatnr.Text = "matnr";
			this.lvhMatnr.Width = 100;
			this.lvhBezeichnung.Text = "bezeichnung";
			this.lvhBezeichnung.Width = 440;
			this.lvhPreis.Text = "preis";
			this.lvhPreis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.lvhPreis.Width = 90;
			this.lblMenge.AutoSize = true;
			this.lblMenge.Location = new System.Drawing.Point(310, 231);
			this.lblMenge.Name = "lblMenge";
			this.lblMenge.TabIndex = 5;
			this.lblMenge.Text = "menge";
			this.txtMenge.Location = new System.Drawing.Point(390, 228);
			this.txtMenge.Name = "txtMenge";
			this.txtMenge.Size = new System.Drawing.Size(50, 20);
			this.txtMenge.TabIndex = 6;
			this.txtMenge.Text = "1";
			this.cmdAdd.Location = new System.Drawing.Point(450, 226);
			this.cmdAdd.Name = "cmdAdd";
			this.cmdAdd.Size = new System.Drawing.Size(100, 24);
			this.cmdAdd.TabIndex = 7;
			this.cmdAdd.Text = "hinzufügen";
			this.cmdAdd.UseVisualStyleBackColor = true;
			this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
			this.cmdPartArtikel.Location = new System.Drawing.Point(596, 226);
			this.cmdPartArtikel.Name = "cmdPartArtikel";
			this.cmdPartArtikel.Size = new System.Drawing.Size(180, 24);
			this.cmdPartArtikel.TabIndex = 8;
			this.cmdPartArtikel.Text = "partner artikel";
			this.cmdPartArtikel.UseVisualStyleBackColor = true;
			this.cmdPartArtikel.Click += new System.EventHandler(this.cmdPartArtikel_Click);
			this.cmdAastraImport.Location = new System.Drawing.Point(786, 226);
			this.cmdAastraImport.Name = "cmdAastraImport";
			this.cmdAastraImport.Size = new System.Drawing.Size(180, 24);
			this.cmdAastraImport.TabIndex = 9;
			this.cmdAastraImport.Text = "aastra import";
			this.cmdAastraImport.UseVisualStyleBackColor = true;
			this.cmdAastraImport.Click += new System.EventHandler(this.cmdAastraImport_Click);
			this.dgArtikel.AllowUserToAddRows = false;
			this.dgArtikel.AllowUserToDeleteRows = true;
			this.dgArtikel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colMenge,
			this.colMatnr,
			this.colBezeichnung,
			this.colPreis});
			this.dgArtikel.Location = new System.Drawing.Point(310, 258);
			this.dgArtikel.Name = "dgArtikel";
			this.dgArtikel.Size = new System.Drawing.Size(656, 160);
			this.dgArtikel.TabIndex = 10;
			this.colMenge.DataPropertyName = "menge";
			this.colMenge.HeaderText = "menge";
			this.colMenge.Name = "colMenge";
			this.colMenge.Width = 60;
			this.colMatnr.DataPropertyName = "matnr";
			this.colMatnr.HeaderText = "matnr";
			this.colMatnr.Name = "colMatnr";
			this.colMatnr.ReadOnly = true;
			this.colMatnr.Width = 90;
			this.colBezeichnung.DataPropertyName = "makt_";
			this.colBezeichnung.HeaderText = "bezeichnung";
			this.colBezeichnung.Name = "colBezeichnung";
			this.colBezeichnung.ReadOnly = true;
			this.colBezeichnung.Width = 350;
			this.colPreis.DataPropertyName = "pr00";
			this.colPreis.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colPreis.DefaultCellStyle.Format = "F2";
			this.colPreis.HeaderText = "preis";
			this.colPreis.Name = "colPreis";
			this.colPreis.ReadOnly = true;
			this.colPreis.Width = 80;
			this.cmdMaterialList.Location = new System.Drawing.Point(12, 666);
			this.cmdMaterialList.Name = "cmdMaterialList";
			this.cmdMaterialList.Size = new System.Drawing.Size(120, 25);
			this.cmdMaterialList.TabIndex = 23;
			this.cmdMaterialList.Text = "materialliste";
			this.cmdMaterialList.UseVisualStyleBackColor = true;
			this.cmdMaterialList.Click += new System.EventHandler(this.cmdMaterialList_Click);
			this.cmdExport.Location = new System.Drawing.Point(140, 666);
			this.cmdExport.Name = "cmdExport";
			this.cmdExport.Size = new System.Drawing.Size(120, 25);
			this.cmdExport.TabIndex = 24;
			this.cmdExport.Text = "export";
			this.cmdExport.UseVisualStyleBackColor = true;
			this.cmdExport.Click += new System.EventHandler(this.cmdExport_Click);
			this.cmdUpdate.Location = new System.Drawing.Point(776, 666);
			this.cmdUpdate.Name = "cmdUpdate";
			this.cmdUpdate.Size = new System.Drawing.Size(100, 25);
			this.cmdUpdate.TabIndex = 25;
			this.cmdUpdate.Text = "update";
			this.cmdUpdate.UseVisualStyleBackColor = true;
			this.cmdUpdate.Click += new System.EventHandler(this.cmdUpdate_Click);
			this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdClose.Location = new System.Drawing.Point(888, 666);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(100, 25);
			this.cmdClose.TabIndex = 26;
			this.cmdClose.Text = "close";
			this.cmdClose.UseVisualStyleBackColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.cmdClose;
			this.ClientSize = new System.Drawing.Size(1000, 703);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblKunde);
			this.Controls.Add(this.cboKunde);
			this.Controls.Add(this.lblSachbearbeiter);
			this.Controls.Add(this.cboSachbearbeiter);
			this.Controls.Add(this.lblAnlageStrasse);
			this.Controls.Add(this.txtAnlageStrasse);
			this.Controls.Add(this.lblAnlagePLZ);
			this.Controls.Add(this.txtAnlagePLZ);
			this.Controls.Add(this.lblAnlageOrt);
			this.Controls.Add(this.txtAnlageOrt);
			this.Controls.Add(this.lblInbetriebnahme);
			this.Controls.Add(this.txtInbetriebnahme);
			this.Controls.Add(this.lblContractFrom);
			this.Controls.Add(this.txtContractFrom);
			this.Controls.Add(this.chkContractCreated);
			this.Controls.Add(this.frSprache);
			this.Controls.Add(this.chkKauf);
			this.Controls.Add(this.chkProjektierungOhne);
			this.Controls.Add(this.chkInstallationOhne);
			this.Controls.Add(this.frWartung);
			this.Controls.Add(this.frArtikel);
			this.Controls.Add(this.cmdMaterialList);
			this.Controls.Add(this.cmdExport);
			this.Controls.Add(this.cmdUpdate);
			this.Controls.Add(this.cmdClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_project";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "projekt";
			this.Load += new System.EventHandler(this.frm_project_Load);
			this.frSprache.ResumeLayout(false);
			this.frWartung.ResumeLayout(false);
			this.pnlWartung.ResumeLayout(false);
			this.pnlWartung.PerformLayout();
			this.pnlReduktion.ResumeLayout(false);
			this.frArtikel.ResumeLayout(false);
			this.frArtikel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgArtikel)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
