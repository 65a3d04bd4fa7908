/*
 * Shows the project list and routes menu commands to modal dialogs for projects, operators,
 * customers, options, margins, printing and help. Form load sets up the tracer, applies translated
 * captions, fills the list, starts a one-shot timer and creates a WebServer; closing the form
 * stops that server and closes the tracer. After any dialog that can change projects,
 * RefreschProjectList rebuilds every row from the "projectview" query. It then reselects the
 * project id the dialog reports, falling back to the first row. Backup copies the database file
 * out; restore either imports from a file reported as "97" or replaces the database file between
 * CloseDB and OpenDB.
 */
#region using

using WELRIVEX.BusinessLogic;
using System;
using System.Data;
using Jet.OleDb;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics; 
using Twi.Tracer;
#endregion

namespace WELRIVEX.net
{
	#region CLASS: frm_main

	/// --------------------------------------------------------
	/// <summary>
	/// program main form
	/// </summary>
    /// --------------------------------------------------------
    public partial class frm_main : Form
    {
        #region PRIVATE VARIABLES
        /// <summary>
        /// Created as the last step of a successful load and stopped in frm_main_FormClosed; no
        /// other shown member touches it.
        /// </summary>
        private WebServer _webServer;
		#endregion

		#region CONSTRUCTOR
		/// --------------------------------------------------------
		/// <summary>
		/// standard ctor
		/// </summary>
        /// --------------------------------------------------------
        public frm_main()
		{
			// Captions and the list are filled in the Load handler, not here, so at this point the
			// controls only carry designer texts.
			InitializeComponent();
            // One sorter type per column, in designer column order: the id column sorts as
            // integer, columns 3 and 4 as dates, the rest as text, starting on column 0 ascending.
            new ListViewSortManager(lvProject, new Type[] { typeof(ListViewInt32Sort), typeof(ListViewTextSort), typeof(ListViewTextSort), typeof(ListViewDateSort),  typeof(ListViewDateSort),  typeof(ListViewTextSort),  typeof(ListViewTextSort) }, 
                                                0, SortOrder.Ascending);
		}//frm_main
        #endregion

		#region EVENTHANDLERS

		/// --------------------------------------------------------
		/// <summary>
		/// form load
		/// </summary>
        /// --------------------------------------------------------
        private void frm_main_Load(object sender, EventArgs e)
        {
            // Any exception during startup shows its message and ends the process with exit code
            // -1, so the main form never keeps running half initialised.
            try
            {
                // Trace files go into the Log folder below the configured data path.
                string strTracefilePath = Path.Combine(Configuration.Current.DataPath, @"Log");
                Tracer.Current.Create(true, false, strTracefilePath, "PP", System.Windows.Forms.Application.ExecutablePath);
                // Each start removes trace files older than 30 days.
                Tracer.Current.DeleteTracefilesOlderThan(new TimeSpan(30, 0, 0, 0));

                System.Reflection.Assembly Asm = this.GetType().Assembly;
                // The assembly version is written into the trace at every start.
                Tracer.Current.WriteTracePoint(string.Format("!frm_main_Load: Program start (Version {0})", Asm.GetName().Version));

                // Captions are replaced before the list is filled and before the form is
                // activated.
                GetTranslation();
                // -1 asks for no particular project; no id text equals "-1", so the first row is
                // selected.
                RefreschProjectList(-1);

                // The designer sets the interval to 1000 ms, and the tick handler disables the
                // timer again, so the config check runs once, about a second after load.
                checkTimer.Enabled = true;
                this.Activate();
                // The web server is created only after everything above has succeeded.
                _webServer = new WebServer();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fatal error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Environment.Exit(-1);
            }
        }//frm_main_Load

		/// -----------------------------------------------------------
        /// <summary>
        /// main: formclosed
        /// </summary>
        /// -----------------------------------------------------------
        private void frm_main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The server is stopped before the tracer shuts down.
            _webServer.Stop();
            // This trace point must be written before CloseAndCleanup closes the tracer.
            Tracer.Current.WriteTracePoint("!frm_main_FormClosed: Program exit");
            Tracer.Current.CloseAndCleanup();
        }
		#endregion

		#region PRIVATE

		/// -----------------------------------------------------------
        /// <summary>
        /// main: GetTranslation
        /// </summary>
        /// -----------------------------------------------------------
        private void GetTranslation()
        {
            // Loads this form's texts; every GetCaption call below uses the form Name as its key.
            Translation.Current.LoadForForm(this);

            // Each menu item's caption is looked up under its own control name.
            mnu_file.Text = Translation.Current.GetCaption(Name, "mnu_file");
            mnu_getPricelist.Text = Translation.Current.GetCaption(Name, "mnu_getPricelist");
            mnu_backup.Text = Translation.Current.GetCaption(Name, "mnu_backup");
            mnu_restore.Text = Translation.Current.GetCaption(Name, "mnu_restore");
            mnu_exit.Text = Translation.Current.GetCaption(Name, "mnu_exit");
            mnu_offer.Text = Translation.Current.GetCaption(Name, "mnu_offer");
            mnu_new.Text = Translation.Current.GetCaption(Name, "mnu_new");
            mnu_modify.Text = Translation.Current.GetCaption(Name, "mnu_modify");
            mnu_copy.Text = Translation.Current.GetCaption(Name, "mnu_copy");
            mnu_delete.Text = Translation.Current.GetCaption(Name, "mnu_delete");
            mnu_print.Text = Translation.Current.GetCaption(Name, "mnu_print");
            mnu_address.Text = Translation.Current.GetCaption(Name, "mnu_address");
            mnu_operator.Text = Translation.Current.GetCaption(Name, "mnu_operator");
            mnu_customer.Text = Translation.Current.GetCaption(Name, "mnu_customer");
            mnu_config.Text = Translation.Current.GetCaption(Name, "mnu_config");
            mnu_options.Text = Translation.Current.GetCaption(Name, "mnu_options");
            mnu_margin.Text = Translation.Current.GetCaption(Name, "mnu_margin");
            mnu_help.Text = Translation.Current.GetCaption(Name, "mnu_help");
            mnu_content.Text = Translation.Current.GetCaption(Name, "mnu_content");
            mnu_about.Text = Translation.Current.GetCaption(Name, "mnu_about");

            // Column 0 is the hidden id column (width 0) and gets no caption; indexes 1 to 6
            // follow the designer column order.
            lvProject.Columns[1].Text = Translation.Current.GetCaption(Name, "lvhProject");
            lvProject.Columns[2].Text = Translation.Current.GetCaption(Name, "lvhOperator");
            lvProject.Columns[3].Text = Translation.Current.GetCaption(Name, "lvhDate");
            lvProject.Columns[4].Text = Translation.Current.GetCaption(Name, "lvhContract");
            lvProject.Columns[5].Text = Translation.Current.GetCaption(Name, "lvhCompany");
            lvProject.Columns[6].Text = Translation.Current.GetCaption(Name, "lvhName");
        }//GetTranslation

        /// <summary>
        /// Rebuilds the whole list from scratch and selects the row whose id text equals ProjectId,
        /// or the first row when none matches. It also enables or disables the commands that need a
        /// selection.
        /// </summary>
        private void RefreschProjectList(int ProjectId)
		{
			// Old rows are cleared first, so the list always mirrors exactly one full read of the
			// view.
			lvProject.Items.Clear();
			OleDbDataReader dr = Basedata.Current.GetDataReader("SELECT * FROM projectview");
			while (dr.Read())
			{
                // The id becomes column 0 text; every handler below reads SelectedItems[0].Text as
                // the project id.
                int Id = ((int)dr["id"]);
				ListViewItem lvi = new ListViewItem(Id.ToString());
                // "as string" turns any value that is not a string, DBNull included, into null
                // instead of throwing.
                lvi.SubItems.Add(dr["projekt.name"] as string);
                lvi.SubItems.Add(dr["sachbearbeiter.name"] as string);
                lvi.SubItems.Add(dr["erstellt"] as string);
                lvi.SubItems.Add(dr["contractcreated"] as string);
                lvi.SubItems.Add(dr["firma"] as string);
                lvi.SubItems.Add(dr["kunden.name"] as string);
				lvProject.Items.Add(lvi);
			}
			// The reader is closed only after the last row has been read.
			dr.Close();
            if(lvProject.Items.Count > 0)
            {
                // The search checks column 0 only, starting at row 0, with isPrefixSearch false,
                // so it needs a full text match. For example, ProjectId 12 selects the row "12"
                // and not "120".
                ListViewItem lviSelectItem = lvProject.FindItemWithText(ProjectId.ToString(), false, 0, false);
                int index = 0;
                if (lviSelectItem != null)
                {
                    index = lviSelectItem.Index;
                }
                // Reached only when at least one row exists, so index 0 is always valid.
                lvProject.Items[index].Selected = true;
            }
            
            // Gives the list keyboard focus so the selection is active at once.
            lvProject.Select();
            // With an empty list, copy, modify, delete and print are disabled, because each of
            // them needs a selected row.
            mnu_copy.Enabled = (lvProject.Items.Count > 0);
            mnu_modify.Enabled = (lvProject.Items.Count > 0);
            mnu_delete.Enabled = (lvProject.Items.Count > 0);
            mnu_print.Enabled = (lvProject.Items.Count > 0);
		}//RefreschProjectList


		#endregion

		#region EVENTHANDLERS

		/// --------------------------------------------------------
        /// <summary>
        /// download pricelist
        /// </summary>
        /// --------------------------------------------------------
        private void mnu_getPricelist_Click(object sender, EventArgs e)
		{
			// Shown on demand; CheckPriceList opens the same dialog on its own when the package is
			// out of date.
			frm_download frmDownload = new frm_download();
			frmDownload.ShowDialog();
		}//mnu_getPricelist_Click

		/// --------------------------------------------------------
        /// <summary>
        /// backup data
        /// </summary>
        /// --------------------------------------------------------
        private void mnu_backup_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // The dialog title comes from the "frm_archive" captions.
            saveFileDialog1.Title = Translation.Current.GetCaption("frm_archive", "frmTitle");
            // Suggested name carries the current date, e.g. welrivex_2024_03_15.mdb, so one backup per
            // day gets a distinct default name.
            saveFileDialog1.FileName = string.Format(@"{0}\archive\welrivex_{1}.mdb", Configuration.Current.DataPath, DateTime.Now.ToString("yyyy_MM_dd"));
            if (saveFileDialog1.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            // The user may change the suggested name or folder; whatever they choose is used as
            // the target.
            string strDatabaseBackupFile = saveFileDialog1.FileName;

            // The live database always lives at data\welrivex.mdb below the data path; restore
            // writes to the same path.
            string strDatabaseFile = Path.Combine(Configuration.Current.DataPath, @"data\welrivex.mdb");
            // The overwrite flag is true, so choosing an existing backup name replaces that file.
            File.Copy(strDatabaseFile, strDatabaseBackupFile, true);
		}//mnu_backup_Click

		/// --------------------------------------------------------
        /// <summary>
        /// restore data
        /// </summary>
        /// --------------------------------------------------------
        private void mnu_restore_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Title = Translation.Current.GetTag("frm_archive", "frmTitle");
			// Starts in the archive folder, where backup suggests its file names.
			openFileDialog1.InitialDirectory = Path.Combine(Configuration.Current.DataPath, "archive");
			openFileDialog1.Filter = "Access DB files (*.mdb)|*.mdb";
			if (openFileDialog1.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}

            string strDatabaseFile = openFileDialog1.FileName;
            // The result picks one of three paths. "?" rejects the file. "97" imports from it. Any
            // other value replaces the live file with it.
            string dbVersion = Basedata.Current.CheckDBversion(strDatabaseFile);
            if (dbVersion == "?")
            {
                // An unrecognised file only gets a warning; nothing is changed and the list is not
                // reloaded.
                MessageBox.Show(Translation.Current.GetTag("frm_archive", "mb_wrongDB"), Translation.Current.GetTag("frm_archive", "frmTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if(dbVersion == "97")
            {
                // Answering No cancels the import, leaving the database untouched.
                if (MessageBox.Show(Translation.Current.GetCaption("frm_archive", "mb_wrongDB"), Translation.Current.GetTag("frm_archive", "frmTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                // Here the chosen file is read through ImportStammdaten and the live file is not
                // replaced.
                Basedata.Current.ImportStammdaten(strDatabaseFile);
            }
            else
            {
                // The database is closed before overwriting its file and reopened after, also when
                // the copy fails, since the open connection would otherwise hold the file while
                // File.Copy replaces it.
                Basedata.Current.CloseDB();

                // Same target path that backup copies from.
                string strDatabaseTarget = Path.Combine(Configuration.Current.DataPath, @"data\welrivex.mdb");
                try
                {
                    // The overwrite flag is true; the chosen file fully replaces the live
                    // database.
                    File.Copy(strDatabaseFile, strDatabaseTarget, true);
                }
                finally
                {
                    Basedata.Current.OpenDB();
                }
            }
            // Reloads after both the import and the file replacement, selecting the first row.
            RefreschProjectList(-1);
        }//mnu_restore_Click

		/// --------------------------------------------------------
        /// <summary>
        /// exit program
        /// </summary>
        /// --------------------------------------------------------
        private void mnu_exit_Click(object sender, EventArgs e)
		{
			// Closing raises FormClosed, which stops the web server and closes the tracer.
			this.Close();
		}//mnu_exit_Click

		/// --------------------------------------------------------
        /// <summary>
        /// new project
        /// </summary>
        /// --------------------------------------------------------
        private void mnu_new_Click(object sender, EventArgs e)
        {
            // A new project needs an up-to-date price package and a valid margin list; either
            // failing shows a message and creates nothing.
            if (!Configuration.Current.IsDownloadPackageUptodate)
            {
                MessageBox.Show(Translation.Current.GetCaption("frm_main", "mb_loadPricelist"));
                return;
            }
            
            if (!Basedata.Current.IsMargenlistOk())
            {
                MessageBox.Show(Translation.Current.GetCaption("frm_margenlist", "mb_editMargen"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // frm_project gets an empty id here and the selected id in modify and copy; only copy
            // passes true as the second argument.
            frm_project oProj = new frm_project("", false);
            oProj.ShowDialog();

            // The list is reloaded whatever the dialog result, and the project id the dialog
            // reports is reselected.
            RefreschProjectList(oProj.ProjectId);
        }//mnu_new_Click

		/// --------------------------------------------------------
        /// <summary>
        /// modify project
        /// </summary>
        /// -------------------------------------------------------
		private void mnu_modify_Click(object sender, EventArgs e)
		{
            // Also guards the double-click path, which can fire with nothing selected.
            if (lvProject.SelectedItems.Count == 0)
            {
                return;
            }

            // Modify checks the margin list but, unlike new and copy, not the price package.
            if (!Basedata.Current.IsMargenlistOk())
            {
                MessageBox.Show(Translation.Current.GetCaption("frm_margenlist", "mb_editMargen"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            // Column 0 text holds the project id.
            string strProjID = lvProject.SelectedItems[0].Text;
			frm_project oProj = new frm_project(strProjID, false);
            oProj.ShowDialog();
            
			// Reselects the edited project, so the user keeps their place in the list.
			RefreschProjectList(oProj.ProjectId);
		}//mnu_modify_Click

		/// -----------------------------------------------------------
        /// <summary>
        /// modify the selected project
        /// </summary>
        /// -----------------------------------------------------------
        private void lvProject_DoubleClick(object sender, EventArgs e)
		{
			// Double-click reuses the modify handler, so it applies the same checks.
			this.mnu_modify_Click(sender, e);
		}//lvProject_DoubleClick

		/// --------------------------------------------------------
        /// <summary>
        /// copy selected project
        /// </summary>
        /// --------------------------------------------------------
        private void mnu_copy_Click(object sender, EventArgs e)
		{
            // Checks run in order: selection, price package, margin list; the first failure ends
            // the handler.
            if (lvProject.SelectedItems.Count == 0)
            {
                return;
            }

            if (!Configuration.Current.IsDownloadPackageUptodate)
            {
                MessageBox.Show(Translation.Current.GetCaption("frm_main", "mb_loadPricelist"));
                return;
            }

            if (!Basedata.Current.IsMargenlistOk())
            {
                MessageBox.Show(Translation.Current.GetCaption("frm_margenlist", "mb_editMargen"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // true as the second argument makes this the copy variant of the project dialog.
            frm_project oProj = new frm_project(lvProject.SelectedItems[0].Text, true);
			oProj.ShowDialog();
		
			RefreschProjectList(oProj.ProjectId);
		}//mnu_copy_Click

		/// --------------------------------------------------------
        /// <summary>
        /// delete selected project
        /// </summary>
        /// --------------------------------------------------------
        private void mnu_delete_Click(object sender, EventArgs e)
		{
			if (lvProject.SelectedItems.Count > 0)
			{
				// Button2 (No) is the default, so pressing Enter does not delete.
				if (MessageBox.Show(Translation.Current.GetTag("global", "cmdDelete"), Translation.Current.GetCaption("frm_project", "frmTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					return;
				}

				try
				{
					// The id text is converted to int first, so the command text gets a number.
					int nProjectId = Convert.ToInt32(lvProject.SelectedItems[0].Text);
					// The project's article rows are deleted first, then the project row itself.
					Basedata.Current.ExecuteCommand("DELETE FROM ARTIKEL WHERE ProjektID = " + nProjectId);
					Basedata.Current.ExecuteCommand("DELETE FROM Projekt WHERE ID = " + nProjectId);
				}
				catch (System.Exception ex)
				{
					// The leading "!!!" is part of the trace text; the failure is traced and also
					// shown to the user.
					string strMsg = string.Format("!!!frm_main:mnu_delete_Click failed, exception: {0}", ex.Message);
					Tracer.Current.WriteTracePoint(strMsg);
					MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				// The list is reloaded and the first row selected, on success and on failure
				// alike.
				RefreschProjectList(-1);
			}
        }//mnu_delete_Click

		/// --------------------------------------------------------
        /// <summary>
        /// print selected project
        /// </summary>
        /// --------------------------------------------------------
        private void mnu_print_Click(object sender, EventArgs e)
		{
            if (lvProject.SelectedItems.Count == 0)
            {
                return;
            }

			// The print dialog receives the project id as text.
			frm_print frmP = new frm_print(lvProject.SelectedItems[0].Text);
			frmP.ShowDialog();
		}//mnu_print_Click

		/// --------------------------------------------------------
        /// <summary>
        /// modify operators
        /// </summary>
        /// --------------------------------------------------------
        private void mnu_operator_Click(object sender, EventArgs e)
		{
			// Operator list dialog; the project list is not reloaded afterwards.
			frm_sbList frmSB = new frm_sbList();
			frmSB.ShowDialog();
		}//mnu_operator_Click

		/// --------------------------------------------------------
        /// <summary>
        /// modify customer
        /// </summary>
        /// --------------------------------------------------------
        private void mnu_customer_Click(object sender, EventArgs e)
		{
			// Customer list dialog; the project list is not reloaded afterwards either.
			frm_kundenList frmKL = new frm_kundenList();
			frmKL.ShowDialog();
		}//mnu_customer_Click

		/// --------------------------------------------------------
        /// <summary>
        /// show options
        /// </summary>
        /// --------------------------------------------------------
        private void mnu_options_Click(object sender, EventArgs e)
		{
			frm_einstellung frmES = new frm_einstellung();
            frmES.ShowDialog();

            // Captions are reapplied after the options dialog, so any change it made to the
            // translation shows on menus and column headers.
            GetTranslation();
        }//mnu_options_Click

        /// --------------------------------------------------------
        /// <summary>
        /// show margins
        /// </summary>
        /// --------------------------------------------------------
        private void mnu_margin_Click(object sender, EventArgs e)
        {
            // Margin list dialog; new, modify and copy check IsMargenlistOk before opening a
            // project.
            frm_margenList frmMLS = new frm_margenList();
            frmMLS.ShowDialog();
        }//mnu_margin_Click

		/// --------------------------------------------------------
        /// <summary>
        /// show manual
        /// </summary>
        /// --------------------------------------------------------
        private void mnu_content_Click(object sender, EventArgs e)
		{
            // The manual name depends on the current language: with Language "en" the path is
            // DataPath\data\SLTmanual_en.pdf.
            string strHelpfile = string.Format(@"{0}\data\SLTmanual_{1}.pdf", Configuration.Current.DataPath, Translation.Current.Language);
            
            if (File.Exists(strHelpfile))
            {
                // Process.Start is given the document path rather than a program, so it opens the
                // file with whatever program handles .pdf files.
                Process.Start(strHelpfile);
            }
            else
            {
                // A missing manual is only traced; the user sees no message.
                Tracer.Current.WriteTracePoint("!!frm_main:mnu_content_Click: helpfile does not exists: " + strHelpfile);
            }
        }//mnu_content_Click

		/// --------------------------------------------------------
        /// <summary>
        /// show info
        /// </summary>
        /// --------------------------------------------------------
        private void mnu_about_Click(object sender, EventArgs e)
		{
			frm_about frmA = new frm_about();
			frmA.ShowDialog();
		}//mnu_about_Click

		/// --------------------------------------------------------
        /// <summary>
        /// check pricelist
        /// </summary>
        /// --------------------------------------------------------
        private void CheckPriceList()
		{
			// Opens the download dialog only when the package is out of date; otherwise nothing
			// happens.
			if (!Configuration.Current.IsDownloadPackageUptodate)
			{
				frm_download frmDownload = new frm_download();
				frmDownload.ShowDialog();
			}
		}//CheckPriceList

        private void checkTimer_Tick(object sender, EventArgs e)
        {
            // Disabling first makes this a one-shot check; the Load handler is the only code here
            // that enables the timer.
            checkTimer.Enabled = false;
            // config.xml is fetched and reloaded before CheckPriceList, so
            // IsDownloadPackageUptodate is judged against the fresh config.
            Configuration.Current.DownloadFile("config.xml");
            Configuration.Current.ReloadDataConfig();

            CheckPriceList();
        }

        /// <summary>
        /// Column widths are set as fractions of the list width, rounded down by integer division.
        /// </summary>
        private void lvProject_Resize(object sender, EventArgs e)
        {
            // Keeps the id column hidden at every size.
            lvProject.Columns[0].Width = 0;
            // With a width of 974 the columns get 243, 121, 97, 97, 243 and 139 pixels, 940 in
            // total. The fractions add up to about 0.97, which leaves a small margin at the right.
            lvProject.Columns[1].Width = lvProject.Width / 4;
            lvProject.Columns[2].Width = lvProject.Width / 8;
            lvProject.Columns[3].Width = lvProject.Width / 10;
            lvProject.Columns[4].Width = lvProject.Width / 10;
            lvProject.Columns[5].Width = lvProject.Width / 4;
            lvProject.Columns[6].Width = lvProject.Width / 7;
        }

        #endregion
    }//CLASS frm_main

	#endregion
}//NAMESPACE
