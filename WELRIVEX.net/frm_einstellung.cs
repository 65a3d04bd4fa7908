/*
 * Shows and edits the program's user settings in a dialog. On load it marks the current language,
 * fills the operator and partner lists from database readers as ComboboxItem objects, lists the
 * installed printers, and copies stored settings from Configuration into the controls. Update
 * writes the language and settings back and closes the form, while Close drops any edits. The
 * browse buttons go through GetPath, which asks for a folder, searches below it with FindFile and
 * puts the folder that holds the match into a text box. The partner logo is passed to Basedata as
 * soon as a file is picked, not on Update.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Jet.OleDb;
using System.Drawing.Printing;
using WELRIVEX.BusinessLogic;

namespace WELRIVEX.net
{
  public class frm_einstellung : System.Windows.Forms.Form
  {
    public frm_einstellung()
    {			
			// This has to run before Load, because Load fills the controls it creates.
			InitializeComponent();
    }
		
		#region "Window Events"

    private void frm_einstellung_Load(object sender, System.EventArgs e)
		{			
      // Captions are translated first; the steps below only set values and selections.
      Translation.Current.LoadForForm(this);
			
			// Language
			switch (Translation.Current.Language)
			{
				// Only these three codes mark a radio button. Any other language code leaves all
				// three unchecked, and Update then leaves the language unchanged.
				case "d":
					opt_sprache_0.Checked = true;
					break;
				case "f":
					opt_sprache_1.Checked = true;
					break;
				case "i":
					opt_sprache_2.Checked = true;
					break;
			}
			
			// Sachbearbeiter
			OleDbDataReader rSb = Basedata.Current.GetDataReader("SELECT * FROM sachbearbeiter");

			// Each row gives an id from column 0 and a name from column 1, which become Id and
			// Name of a ComboboxItem.
			ArrayList sbList = new ArrayList();
			while (rSb.Read())
				sbList.Add(new ComboboxItem(rSb.GetInt32(0), rSb.GetString(1)));
			// The reader is closed before the list is bound, so the combo box reads only the
			// finished list.
			rSb.Close();

			// DataSource is set before DisplayMember and ValueMember, and the saved id is matched
			// only after both are set.
			this.cb_operator.DataSource = sbList;
			this.cb_operator.DisplayMember = "Name";
			this.cb_operator.ValueMember = "Id";
			// SelectedValue is set after DataSource and ValueMember, so it is matched against
			// ComboboxItem.Id. If the stored id has no matching item, no item is selected.
			this.cb_operator.SelectedValue = Convert.ToInt32(Configuration.Current.GetEinstellung("sachbearbeiter"));
			
			// Partneradresse
			OleDbDataReader rPartner = Basedata.Current.GetDataReader("SELECT * FROM kunden WHERE partnerNr is not null");

			// Each partner is shown as one text built from columns 1, 3, 4 and 13 of its row, for
			// example "Name, Zip Town, Phone" if those are the columns.
			ArrayList partnerList = new ArrayList();
			while (rPartner.Read())
				partnerList.Add(new ComboboxItem(rPartner.GetInt32(0), string.Format("{0}, {1} {2}, {3}", rPartner.GetValue(1).ToString(), rPartner.GetValue(3).ToString(), rPartner.GetValue(4).ToString(), rPartner.GetValue(13).ToString())));
			rPartner.Close();

			this.cb_partner.DataSource = partnerList;
			this.cb_partner.DisplayMember = "Name";
			this.cb_partner.ValueMember = "Id";
			// The partner list holds only customers whose partnerNr is set. A stored address
			// outside that set is not shown as selected.
			this.cb_partner.SelectedValue = Convert.ToInt32(Configuration.Current.GetEinstellung("partneradresse"));

      // Printer
      foreach (String printer in PrinterSettings.InstalledPrinters)
        this.cb_printer.Items.Add(printer);

      // If the saved printer is no longer installed, no printer is selected, and Update then
      // leaves the setting unchanged.
      this.cb_printer.SelectedItem = Configuration.Current.GetEinstellung("defaultPrinter");
      // The database path is only displayed; the designer makes this box read-only and Update does
      // not write it back.
      this.txt_dbPath.Text = Configuration.Current.DataPath;
      this.txt_instPath0.Text = Configuration.Current.GetEinstellung("instPathPM500");
      this.txt_instPath1.Text = Configuration.Current.GetEinstellung("instPathQuicksales");
      this.txt_instPath2.Text = Configuration.Current.GetEinstellung("instPathActis");
    }
		
    private void cmdClose_Click(System.Object sender, System.EventArgs e)
		{
			// Closing here writes nothing, so every change since the dialog opened is lost, except
			// a partner logo that was already saved.
			this.Close();
		}

		private void cmdUpdate_Click(System.Object sender, System.EventArgs e)
		{
			// Sprache
			if (this.opt_sprache_0.Checked)
        Translation.Current.Language = "d";
			// The three radio buttons share one group box, so at most one is checked and at most
			// one of these assignments runs.
			if (this.opt_sprache_1.Checked)
        Translation.Current.Language = "f";
			if (this.opt_sprache_2.Checked)
        Translation.Current.Language = "i";
      // SelectedValue is null when no item is selected, and then the stored setting is kept.
      if (this.cb_operator.SelectedValue != null)
        Configuration.Current.SetEinstellung("sachbearbeiter", this.cb_operator.SelectedValue.ToString());
      if (this.cb_partner.SelectedValue != null)
        Configuration.Current.SetEinstellung("partneradresse", this.cb_partner.SelectedValue.ToString());
			if (this.cb_printer.SelectedItem != null)
        Configuration.Current.SetEinstellung("defaultPrinter", this.cb_printer.SelectedItem.ToString());

      // The three install paths are always saved, even when empty. The database path shown in the
      // dialog is not saved.
      Configuration.Current.SetEinstellung("instPathPM500", this.txt_instPath0.Text);
      Configuration.Current.SetEinstellung("instPathQuicksales", this.txt_instPath1.Text);
      Configuration.Current.SetEinstellung("instPathActis", this.txt_instPath2.Text);
			
			// The form closes only after all settings have been written.
			Close();
		}		

    private void btn_searchDbPath_Click(object sender, System.EventArgs e)
    {
      // An empty result means the user cancelled or nothing was found, and the text box is kept as
      // it was.
      string path = GetPath("Welrivex.mdb");
      if (path != "")
      {
        // GetPath returns only the folder, so the length minus 5 cuts the last five characters off
        // that folder path. For "C:\Apps\Data" the stored text becomes "C:\Ap".
        path = path.Substring(0, path.Length - 5);
        this.txt_dbPath.Text = path;
      }
    }    

    private void btn_instPath0_Click(object sender, System.EventArgs e)
    {
      // The pattern ends in "?", so the search matches a name with one more character after
      // "Pm.xls", such as "Pm.xlsx". It does not match "Pm.xls" itself.
      string path = GetPath("Pm.xls?");
      if (path != "")
      {
        this.txt_instPath0.Text = path;
      }
    }

    private void btn_instPath1_Click(object sender, System.EventArgs e)
    {
      string path = GetPath("Quicksales.exe");
      if (path != "")
      {
        this.txt_instPath1.Text = path;
      }
    }

    private void btn_instPath2_Click(object sender, System.EventArgs e)
    {
      string path = GetPath("Actis.exe");
      if (path != "")
      {
        this.txt_instPath2.Text = path;
      }
    }

    /// <summary>
    /// This returns the folder that holds the first match of the filename below the chosen folder.
    /// It returns "" on cancel, and also returns "" after a warning when nothing is found, so
    /// callers leave the text box unchanged on "".
    /// </summary>
    private string GetPath(string filename)
    {
      FolderBrowserDialog fb = new FolderBrowserDialog();
      fb.ShowNewFolderButton = false;
      // All three searches and the database search show the same caption, the one for the first
      // install path.
      fb.Description = Translation.Current.GetTag("frm_einstellung", "lbl_instPath_0");
      // Browsing starts at the drive root, so an unchanged choice makes FindFile walk the whole of
      // C:.
      fb.SelectedPath = @"C:\";

      // Only Cancel returns early; any other dialog result goes on to the search.
      if (fb.ShowDialog() == DialogResult.Cancel)
      {
        return "";
      }

      // The search runs on the UI thread, so the dialog does not respond until it finishes. The
      // wait cursor is the only sign that work is going on.
      Cursor.Current = Cursors.WaitCursor;
      string path = FindFile(fb.SelectedPath, filename);
      Cursor.Current = Cursors.Default;

      string instPath = "";
      if (path != "")
      {
        // GetDirectoryName removes the file name, so a match at "D:\Tools\Actis.exe" yields
        // "D:\Tools".
        instPath = System.IO.Path.GetDirectoryName(path);
      }
      else
      {
        // The warning names the pattern that was searched for, so the user sees which file is
        // missing.
        string message = Translation.Current.GetCaption("frm_einstellung", "mb_KonfigNotFound") + ": " + filename;
        MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

      return instPath;
    }

    /// <summary>
    /// This is a depth-first search that returns the full path of the first match, or "" if nothing
    /// matches. The files in a folder are checked before any of its subfolders. A folder that
    /// may not be read, such as a protected system folder, is skipped.
    /// </summary>
    private string FindFile(string Dir, string Filename)
    {
      string[] Files;
      try
      {
        // GetFiles matches the pattern with the usual wildcard rules and looks only in this
        // folder, not below it.
        Files = System.IO.Directory.GetFiles(Dir, Filename);
      }
      catch (UnauthorizedAccessException)
      {
        // Returning "" lets the calling loop go on with the next sibling folder.
        return "";
      }
      if (Files.Length > 0)
      {
        return Files[0];
      }    

      string RetVal = "";
      foreach (string dir in System.IO.Directory.GetDirectories(Dir))
      {
        RetVal = FindFile(dir, Filename);
        // The first hit ends the loop, so the result depends on the order in which GetDirectories
        // lists the subfolders.
        if (RetVal != "")
        {
          break;
        }
      }
      return RetVal;
    }

    private void btn_partnerLogo_Click(object sender, System.EventArgs e)
    {
      // The dialog offers bitmaps first and PNG files second; the bitmap filter is active when it
      // opens.
      OpenFileDialog openfile = new OpenFileDialog();
      openfile.Title = Translation.Current.GetTag("frm_einstellung", "lbl_partner");
      openfile.Filter = "Bitmap (*.bmp)|*.bmp|Portable Network Graphics (*.png)|*.png";
      string path = Application.StartupPath;
      // This takes the parent of the start-up folder. For "C:\WELRIVEX\bin" the dialog opens in
      // "C:\WELRIVEX\report".
      path = System.IO.Path.GetDirectoryName(path);
      openfile.InitialDirectory = path + @"\report";

      if (openfile.ShowDialog() == DialogResult.Cancel)
      {
        return;
      }

      // The file path is handed to Basedata straight away, so the logo is saved even if the dialog
      // is later closed without Update.
      Basedata.Current.SavePartnerLogo(openfile.FileName);
    }

		#endregion

    #region "Member"

    /// <summary>
    /// This item type is bound through DisplayMember "Name" and ValueMember "Id". Renaming either
    /// property breaks the combo-box binding.
    /// </summary>
    private class ComboboxItem
    {
      /// <summary>
      /// The id and name are set only in the constructor and have no setters, so an item never
      /// changes after it is bound.
      /// </summary>
      private int _id;
      private string _name;

      public ComboboxItem(int id, string name)
      {
        this._id = id;
        this._name = name;
      }

      /// <summary>
      /// The binding reads this value as SelectedValue, and Update saves it as text.
      /// </summary>
      public int Id
      {
        get { return this._id; }
      }

      public string Name
      {
        get { return this._name; }
      }
    }

    #endregion
		
		#region "Designer"
    //Form overrides dispose to clean up the component list.
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // InitializeComponent in this form never assigns components, so this check is what keeps
        // Dispose from calling into a null field.
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
		
    private System.Windows.Forms.GroupBox frLanguage;
    private System.Windows.Forms.RadioButton opt_sprache_2;
    private System.Windows.Forms.RadioButton opt_sprache_1;
    private System.Windows.Forms.RadioButton opt_sprache_0;
    private System.Windows.Forms.GroupBox frDefault;
    private System.Windows.Forms.GroupBox frInstPath;
    private System.Windows.Forms.ComboBox cb_printer;
    private System.Windows.Forms.ComboBox cb_partner;
    private System.Windows.Forms.ComboBox cb_operator;
    private System.Windows.Forms.Label lbl_email;
    private System.Windows.Forms.Label lbl_printer;
    private System.Windows.Forms.Label lbl_partner;
    private System.Windows.Forms.Label lbl_sachbearbeiter;
    private System.Windows.Forms.Label lbl_instPath_2;
    private System.Windows.Forms.Label lbl_instPath_1;
    private System.Windows.Forms.Label lbl_instPath_0;
    private System.Windows.Forms.Button cmdUpdate;
    private System.Windows.Forms.Button cmdClose;
    private System.Windows.Forms.Label lbl_dbPath;
    private System.Windows.Forms.TextBox txt_dbPath;
    private System.Windows.Forms.Button btn_searchDbPath;
    private System.Windows.Forms.Button btn_instPath2;
    private System.Windows.Forms.Button btn_instPath1;
    private System.Windows.Forms.Button btn_instPath0;
    private System.Windows.Forms.TextBox txt_instPath2;
    private System.Windows.Forms.TextBox txt_instPath1;
    private System.Windows.Forms.TextBox txt_instPath0;
    private System.Windows.Forms.Button btn_partnerLogo;
    private System.Windows.Forms.Label lbl_partnerlogo;
    /// <summary>
    /// The field stays null here because no designer part of this form creates a container.
    /// </summary>
    private System.ComponentModel.IContainer components;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
      this.frLanguage = new System.Windows.Forms.GroupBox();
      this.opt_sprache_2 = new System.Windows.Forms.RadioButton();
      this.opt_sprache_1 = new System.Windows.Forms.RadioButton();
      this.opt_sprache_0 = new System.Windows.Forms.RadioButton();
      this.frDefault = new System.Windows.Forms.GroupBox();
      this.lbl_partnerlogo = new System.Windows.Forms.Label();
      this.btn_partnerLogo = new System.Windows.Forms.Button();
      this.btn_searchDbPath = new System.Windows.Forms.Button();
      this.txt_dbPath = new System.Windows.Forms.TextBox();
      this.lbl_dbPath = new System.Windows.Forms.Label();
      this.cb_printer = new System.Windows.Forms.ComboBox();
      this.cb_partner = new System.Windows.Forms.ComboBox();
      this.cb_operator = new System.Windows.Forms.ComboBox();
      this.lbl_email = new System.Windows.Forms.Label();
      this.lbl_printer = new System.Windows.Forms.Label();
      this.lbl_partner = new System.Windows.Forms.Label();
      this.lbl_sachbearbeiter = new System.Windows.Forms.Label();
      this.frInstPath = new System.Windows.Forms.GroupBox();
      this.btn_instPath2 = new System.Windows.Forms.Button();
      this.btn_instPath1 = new System.Windows.Forms.Button();
      this.btn_instPath0 = new System.Windows.Forms.Button();
      this.txt_instPath2 = new System.Windows.Forms.TextBox();
      this.txt_instPath1 = new System.Windows.Forms.TextBox();
      this.txt_instPath0 = new System.Windows.Forms.TextBox();
      this.lbl_instPath_2 = new System.Windows.Forms.Label();
      this.lbl_instPath_1 = new System.Windows.Forms.Label();
      this.lbl_instPath_0 = new System.Windows.Forms.Label();
      this.cmdUpdate = new System.Windows.Forms.Button();
      this.cmdClose = new System.Windows.Forms.Button();
      this.frLanguage.SuspendLayout();
      this.frDefault.SuspendLayout();
      this.frInstPath.SuspendLayout();
      this.SuspendLayout();
      // 
      // frLanguage
      // 
      this.frLanguage.Controls.Add(this.opt_sprache_2);
      this.frLanguage.Controls.Add(this.opt_sprache_1);
      this.frLanguage.Controls.Add(this.opt_sprache_0);
      this.frLanguage.Location = new System.Drawing.Point(16, 16);
      this.frLanguage.Name = "frLanguage";
      this.frLanguage.Size = new System.Drawing.Size(401, 73);
      this.frLanguage.TabIndex = 0;
      this.frLanguage.TabStop = false;
      this.frLanguage.Text = "userLanguage";
      // 
      // opt_sprache_2
      // 
      this.opt_sprache_2.AutoSize = true;
      this.opt_sprache_2.Location = new System.Drawing.Point(120, 48);
      this.opt_sprache_2.Name = "opt_sprache_2";
      this.opt_sprache_2.Size = new System.Drawing.Size(52, 17);
      this.opt_sprache_2.TabIndex = 2;
      this.opt_sprache_2.TabStop = true;
      this.opt_sprache_2.Text = "italian";
      this.opt_sprache_2.UseVisualStyleBackColor = true;
      // 
      // opt_sprache_1
      // 
      this.opt_sprache_1.AutoSize = true;
      this.opt_sprache_1.Location = new System.Drawing.Point(120, 32);
      this.opt_sprache_1.Name = "opt_sprache_1";
      this.opt_sprache_1.Size = new System.Drawing.Size(55, 17);
      this.opt_sprache_1.TabIndex = 1;
      this.opt_sprache_1.TabStop = true;
      this.opt_sprache_1.Text = "french";
      this.opt_sprache_1.UseVisualStyleBackColor = true;
      // 
      // opt_sprache_0
      // 
      this.opt_sprache_0.AutoSize = true;
      this.opt_sprache_0.Location = new System.Drawing.Point(120, 16);
      this.opt_sprache_0.Name = "opt_sprache_0";
      this.opt_sprache_0.Size = new System.Drawing.Size(60, 17);
      this.opt_sprache_0.TabIndex = 0;
      this.opt_sprache_0.TabStop = true;
      this.opt_sprache_0.Text = "german";
      this.opt_sprache_0.UseVisualStyleBackColor = true;
      // 
      // frDefault
      // 
      this.frDefault.Controls.Add(this.lbl_partnerlogo);
      this.frDefault.Controls.Add(this.btn_partnerLogo);
      this.frDefault.Controls.Add(this.btn_searchDbPath);
      this.frDefault.Controls.Add(this.txt_dbPath);
      this.frDefault.Controls.Add(this.lbl_dbPath);
      this.frDefault.Controls.Add(this.cb_printer);
      this.frDefault.Controls.Add(this.cb_partner);
      this.frDefault.Controls.Add(this.cb_operator);
      this.frDefault.Controls.Add(this.lbl_email);
      this.frDefault.Controls.Add(this.lbl_printer);
      this.frDefault.Controls.Add(this.lbl_partner);
      this.frDefault.Controls.Add(this.lbl_sachbearbeiter);
      this.frDefault.Location = new System.Drawing.Point(16, 104);
      this.frDefault.Name = "frDefault";
      this.frDefault.Size = new System.Drawing.Size(401, 194);
      this.frDefault.TabIndex = 1;
      this.frDefault.TabStop = false;
      this.frDefault.Text = "defaults";
      // 
      // lbl_partnerlogo
      // 
      this.lbl_partnerlogo.AutoSize = true;
      this.lbl_partnerlogo.Location = new System.Drawing.Point(8, 92);
      this.lbl_partnerlogo.Name = "lbl_partnerlogo";
      this.lbl_partnerlogo.Size = new System.Drawing.Size(63, 13);
      this.lbl_partnerlogo.TabIndex = 12;
      this.lbl_partnerlogo.Text = "partner logo";
      // 
      // btn_partnerLogo
      // 
      this.btn_partnerLogo.Location = new System.Drawing.Point(120, 88);
      this.btn_partnerLogo.Name = "btn_partnerLogo";
      this.btn_partnerLogo.Size = new System.Drawing.Size(26, 20);
      this.btn_partnerLogo.TabIndex = 11;
      this.btn_partnerLogo.Text = "...";
      this.btn_partnerLogo.UseVisualStyleBackColor = true;
      this.btn_partnerLogo.Click += new System.EventHandler(this.btn_partnerLogo_Click);
      // 
      // btn_searchDbPath
      // 
      this.btn_searchDbPath.Location = new System.Drawing.Point(369, 152);
      this.btn_searchDbPath.Name = "btn_searchDbPath";
      this.btn_searchDbPath.Size = new System.Drawing.Size(26, 20);
      this.btn_searchDbPath.TabIndex = 10;
      this.btn_searchDbPath.Text = "...";
      this.btn_searchDbPath.UseVisualStyleBackColor = true;
      this.btn_searchDbPath.Visible = false;
      this.btn_searchDbPath.Click += new System.EventHandler(this.btn_searchDbPath_Click);
      // 
      // txt_dbPath
      // 
      this.txt_dbPath.Location = new System.Drawing.Point(120, 153);
      this.txt_dbPath.Name = "txt_dbPath";
      this.txt_dbPath.ReadOnly = true;
      this.txt_dbPath.Size = new System.Drawing.Size(265, 20);
      this.txt_dbPath.TabIndex = 9;
      // 
      // lbl_dbPath
      // 
      this.lbl_dbPath.AutoSize = true;
      this.lbl_dbPath.Location = new System.Drawing.Point(8, 154);
      this.lbl_dbPath.Name = "lbl_dbPath";
      this.lbl_dbPath.Size = new System.Drawing.Size(43, 13);
      this.lbl_dbPath.TabIndex = 8;
      this.lbl_dbPath.Text = "db path";
      // 
      // cb_printer
      // 
      this.cb_printer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_printer.FormattingEnabled = true;
      this.cb_printer.Location = new System.Drawing.Point(120, 123);
      this.cb_printer.Name = "cb_printer";
      this.cb_printer.Size = new System.Drawing.Size(265, 21);
      this.cb_printer.TabIndex = 6;
      // 
      // cb_partner
      // 
      this.cb_partner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_partner.FormattingEnabled = true;
      this.cb_partner.Location = new System.Drawing.Point(120, 56);
      this.cb_partner.Name = "cb_partner";
      this.cb_partner.Size = new System.Drawing.Size(265, 21);
      this.cb_partner.TabIndex = 5;
      // 
      // cb_operator
      // 
      this.cb_operator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_operator.FormattingEnabled = true;
      this.cb_operator.Location = new System.Drawing.Point(120, 24);
      this.cb_operator.Name = "cb_operator";
      this.cb_operator.Size = new System.Drawing.Size(265, 21);
      this.cb_operator.TabIndex = 4;
      // 
      // lbl_email
      // 
      this.lbl_email.AutoSize = true;
      this.lbl_email.Location = new System.Drawing.Point(8, 173);
      this.lbl_email.Name = "lbl_email";
      this.lbl_email.Size = new System.Drawing.Size(71, 13);
      this.lbl_email.TabIndex = 3;
      this.lbl_email.Text = "email address";
      this.lbl_email.Visible = false;
      // 
      // lbl_printer
      // 
      this.lbl_printer.AutoSize = true;
      this.lbl_printer.Location = new System.Drawing.Point(8, 123);
      this.lbl_printer.Name = "lbl_printer";
      this.lbl_printer.Size = new System.Drawing.Size(36, 13);
      this.lbl_printer.TabIndex = 2;
      this.lbl_printer.Text = "printer";
      // 
      // lbl_partner
      // 
      this.lbl_partner.AutoSize = true;
      this.lbl_partner.Location = new System.Drawing.Point(8, 56);
      this.lbl_partner.Name = "lbl_partner";
      this.lbl_partner.Size = new System.Drawing.Size(40, 13);
      this.lbl_partner.TabIndex = 1;
      this.lbl_partner.Text = "partner";
      // 
      // lbl_sachbearbeiter
      // 
      this.lbl_sachbearbeiter.AutoSize = true;
      this.lbl_sachbearbeiter.Location = new System.Drawing.Point(8, 24);
      this.lbl_sachbearbeiter.Name = "lbl_sachbearbeiter";
      this.lbl_sachbearbeiter.Size = new System.Drawing.Size(46, 13);
      this.lbl_sachbearbeiter.TabIndex = 0;
      this.lbl_sachbearbeiter.Text = "operator";
      // 
      // frInstPath
      // 
      this.frInstPath.Controls.Add(this.btn_instPath2);
      this.frInstPath.Controls.Add(this.btn_instPath1);
      this.frInstPath.Controls.Add(this.btn_instPath0);
      this.frInstPath.Controls.Add(this.txt_instPath2);
      this.frInstPath.Controls.Add(this.txt_instPath1);
      this.frInstPath.Controls.Add(this.txt_instPath0);
      this.frInstPath.Controls.Add(this.lbl_instPath_2);
      this.frInstPath.Controls.Add(this.lbl_instPath_1);
      this.frInstPath.Controls.Add(this.lbl_instPath_0);
      this.frInstPath.Location = new System.Drawing.Point(16, 304);
      this.frInstPath.Name = "frInstPath";
      this.frInstPath.Size = new System.Drawing.Size(401, 121);
      this.frInstPath.TabIndex = 2;
      this.frInstPath.TabStop = false;
      this.frInstPath.Text = "Configurator instPath ";
      // 
      // btn_instPath2
      // 
      this.btn_instPath2.Location = new System.Drawing.Point(359, 81);
      this.btn_instPath2.Name = "btn_instPath2";
      this.btn_instPath2.Size = new System.Drawing.Size(26, 20);
      this.btn_instPath2.TabIndex = 15;
      this.btn_instPath2.Text = "...";
      this.btn_instPath2.UseVisualStyleBackColor = true;
      this.btn_instPath2.Click += new System.EventHandler(this.btn_instPath2_Click);
      // 
      // btn_instPath1
      // 
      this.btn_instPath1.Location = new System.Drawing.Point(359, 53);
      this.btn_instPath1.Name = "btn_instPath1";
      this.btn_instPath1.Size = new System.Drawing.Size(26, 20);
      this.btn_instPath1.TabIndex = 14;
      this.btn_instPath1.Text = "...";
      this.btn_instPath1.UseVisualStyleBackColor = true;
      this.btn_instPath1.Click += new System.EventHandler(this.btn_instPath1_Click);
      // 
      // btn_instPath0
      // 
      this.btn_instPath0.Location = new System.Drawing.Point(359, 24);
      this.btn_instPath0.Name = "btn_instPath0";
      this.btn_instPath0.Size = new System.Drawing.Size(26, 20);
      this.btn_instPath0.TabIndex = 11;
      this.btn_instPath0.Text = "...";
      this.btn_instPath0.UseVisualStyleBackColor = true;
      this.btn_instPath0.Click += new System.EventHandler(this.btn_instPath0_Click);
      // 
      // txt_instPath2
      // 
      this.txt_instPath2.Location = new System.Drawing.Point(120, 81);
      this.txt_instPath2.Name = "txt_instPath2";
      this.txt_instPath2.Size = new System.Drawing.Size(233, 20);
      this.txt_instPath2.TabIndex = 13;
      // 
      // txt_instPath1
      // 
      this.txt_instPath1.Location = new System.Drawing.Point(120, 53);
      this.txt_instPath1.Name = "txt_instPath1";
      this.txt_instPath1.Size = new System.Drawing.Size(233, 20);
      this.txt_instPath1.TabIndex = 12;
      // 
      // txt_instPath0
      // 
      this.txt_instPath0.Location = new System.Drawing.Point(120, 24);
      this.txt_instPath0.Name = "txt_instPath0";
      this.txt_instPath0.Size = new System.Drawing.Size(233, 20);
      this.txt_instPath0.TabIndex = 11;
      // 
      // lbl_instPath_2
      // 
      this.lbl_instPath_2.AutoSize = true;
      this.lbl_instPath_2.Location = new System.Drawing.Point(8, 88);
      this.lbl_instPath_2.Name = "lbl_instPath_2";
      this.lbl_instPath_2.Size = new System.Drawing.Size(53, 13);
      this.lbl_instPath_2.TabIndex = 2;
      this.lbl_instPath_2.Text = "Inst. Actis";
      // 
      // lbl_instPath_1
      // 
      this.lbl_instPath_1.AutoSize = true;
      this.lbl_instPath_1.Location = new System.Drawing.Point(8, 56);
      this.lbl_instPath_1.Name = "lbl_instPath_1";
      this.lbl_instPath_1.Size = new System.Drawing.Size(82, 13);
      this.lbl_instPath_1.TabIndex = 1;
      this.lbl_instPath_1.Text = "Inst. Quicksales";
      // 
      // lbl_instPath_0
      // 
      this.lbl_instPath_0.AutoSize = true;
      this.lbl_instPath_0.Location = new System.Drawing.Point(8, 24);
      this.lbl_instPath_0.Name = "lbl_instPath_0";
      this.lbl_instPath_0.Size = new System.Drawing.Size(63, 13);
      this.lbl_instPath_0.TabIndex = 0;
      this.lbl_instPath_0.Text = "Inst. Pm500";
      // 
      // cmdUpdate
      // 
      this.cmdUpdate.Location = new System.Drawing.Point(16, 440);
      this.cmdUpdate.Name = "cmdUpdate";
      this.cmdUpdate.Size = new System.Drawing.Size(89, 28);
      this.cmdUpdate.TabIndex = 3;
      this.cmdUpdate.Text = "&Update";
      this.cmdUpdate.UseVisualStyleBackColor = true;
      this.cmdUpdate.Click += new System.EventHandler(this.cmdUpdate_Click);
      // 
      // cmdClose
      // 
      this.cmdClose.Location = new System.Drawing.Point(328, 440);
      this.cmdClose.Name = "cmdClose";
      this.cmdClose.Size = new System.Drawing.Size(89, 28);
      this.cmdClose.TabIndex = 4;
      this.cmdClose.Text = "&Close";
      this.cmdClose.UseVisualStyleBackColor = true;
      this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
      // 
      // frm_einstellung
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(436, 488);
      this.Controls.Add(this.cmdClose);
      this.Controls.Add(this.cmdUpdate);
      this.Controls.Add(this.frInstPath);
      this.Controls.Add(this.frDefault);
      this.Controls.Add(this.frLanguage);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Location = new System.Drawing.Point(3, 22);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frm_einstellung";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "frm_einstellung";
      this.Load += new System.EventHandler(this.frm_einstellung_Load);
      this.frLanguage.ResumeLayout(false);
      this.frLanguage.PerformLayout();
      this.frDefault.ResumeLayout(false);
      this.frDefault.PerformLayout();
      this.frInstPath.ResumeLayout(false);
      this.frInstPath.PerformLayout();
      this.ResumeLayout(false);
		}		
		#endregion
		
  }
}
