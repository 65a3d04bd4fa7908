/*
 * A dialog that collects a quantity, article number, product name and price, and appends them as a
 * new row to a DataTable supplied by the caller. The update button checks the fields in order, and
 * the first failure shows a translated message and stops. It then looks the article number up in
 * the table. Only an unmatched number adds a row and closes the form, while a match just shows a
 * warning. The close button acts as the dialog's cancel button.
 */
using System;
using System.ComponentModel;
using System.Data;
using WELRIVEX.BusinessLogic;
using System.Windows.Forms;
using System.Drawing;

namespace WELRIVEX.net
{
	public class frm_artikelPart : System.Windows.Forms.Form
	{
		private string _msg;
		private DataTable _articleTable;
		private System.Windows.Forms.Label lblMenge;
		private System.Windows.Forms.Label lblArtikelnr;
		private System.Windows.Forms.Label lblProduktname;
		private System.Windows.Forms.Label lblPreis;
		private System.Windows.Forms.TextBox tbMenge;
		private System.Windows.Forms.TextBox tbArtikelnr;
		private System.Windows.Forms.TextBox tbProduktname;
		private System.Windows.Forms.TextBox tbPreis;
		private System.Windows.Forms.Button bn_update;
		private System.Windows.Forms.Button cmdClose;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The field holds the caller's own DataTable instance, so rows added here appear in the
		/// caller's table.
		/// </summary>
		public frm_artikelPart(DataTable articleTable)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			Translation.Current.LoadForForm(this);
			_articleTable = articleTable;
		}

		private void bn_update_Click(object sender, System.EventArgs e)
		{
			int menge;
			// Rejects non-numeric text and values below 1, such as "abc" or "0".
			if (     int.TryParse(tbMenge.Text, out menge) == false
				||   menge < 1)
			{
				_msg = Translation.Current.GetCaption(Name, "lblMenge");
				MessageBox.Show(_msg);
				return;
			}
			if (tbProduktname.Text == string.Empty)
			{
				_msg = Translation.Current.GetCaption("global", "mb_required")
					+ Translation.Current.GetCaption(Name, "lblProduktname")
					+ Translation.Current.GetTag("global", "mb_required");
				MessageBox.Show(_msg);
				return;
			}
			double preis;
			if (     double.TryParse(tbPreis.Text, out preis) == false
				||   preis <= 0.0)
			{
				_msg = Translation.Current.GetTag(this.Name, "lblPreis");
				MessageBox.Show(_msg);
				return;
			}
			// Single quotes are doubled so that an input like O'Neil becomes 'O''Neil' and stays a
			// valid Select filter literal.
			string filter = string.Format("MATNR='{0}'", tbArtikelnr.Text.Replace("'", "''"));
			DataRow[] rows = _articleTable.Select(filter);
			if (rows.Length == 0)
			{
				// Quantity is stored as the raw text, the name fills every text column, and the
				// remaining columns get fixed defaults.
				DataRow row = _articleTable.NewRow();
				row["menge"]    = tbMenge.Text;
				row["matnr"]    = tbArtikelnr.Text;
				row["makt_"]    = tbProduktname.Text;
				row["ltext_d"]  = tbProduktname.Text;
				row["ltext_f"]  = tbProduktname.Text;
				row["ltext_i"]  = tbProduktname.Text;
				row["mvgr1"]    = "999";
				row["garantie"] = "";
				// Falls back to "7.6" when no "MwSt" setting is found.
				row["mwst"]     = Configuration.Current.GetEinstellung("MwSt", "7.6");
				// F2 rounds to two decimals, so 12.5 becomes "12.50" in the current culture's
				// format.
				row["pr00"]     = preis.ToString("F2");
				row["sempreis_mt_crse"] = 0;
				row["sempreis_mt_crsy"] = 0;
				row["montage"]          = 0;
				row["sempreis_ti_plan"] = 0;
				row["lg"]               = 0;
				row["idnlf"]            = "";
				row["options"]          = "";

				_articleTable.Rows.Add(row);
				Close();
				return;
			}
			else // gibt es schon
			{
				// On a duplicate the form stays open so the number can be corrected.
				MessageBox.Show(  Translation.Current.GetTag("frm_artikelPart", "lblArtikelnr")
								, ""
								, MessageBoxButtons.OK
								, MessageBoxIcon.Exclamation
								);
			}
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
			this.lblMenge = new System.Windows.Forms.Label();
			this.lblArtikelnr = new System.Windows.Forms.Label();
			this.lblProduktname = new System.Windows.Forms.Label();
			this.lblPreis = new System.Windows.Forms.Label();
			this.tbMenge = new System.Windows.Forms.TextBox();
			this.tbArtikelnr = new System.Windows.Forms.TextBox();
			this.tbProduktname = new System.Windows.Forms.TextBox();
			this.tbPreis = new System.Windows.Forms.TextBox();
			this.bn_update = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMenge
			// 
			this.lblMenge.AutoSize = true;
			this.lblMenge.Location = new System.Drawing.Point(16, 16);
			this.lblMenge.Name = "lblMenge";
			this.lblMenge.Size = new System.Drawing.Size(39, 13);
			this.lblMenge.TabIndex = 0;
			this.lblMenge.Text = "menge";
			// 
			// lblArtikelnr
			// 
			this.lblArtikelnr.AutoSize = true;
			this.lblArtikelnr.Location = new System.Drawing.Point(16, 40);
			this.lblArtikelnr.Name = "lblArtikelnr";
			this.lblArtikelnr.Size = new System.Drawing.Size(46, 13);
			this.lblArtikelnr.TabIndex = 1;
			this.lblArtikelnr.Text = "artikelNr";
			// 
			// lblProduktname
			// 
			this.lblProduktname.AutoSize = true;
			this.lblProduktname.Location = new System.Drawing.Point(16, 64);
			this.lblProduktname.Name = "lblProduktname";
			this.lblProduktname.Size = new System.Drawing.Size(43, 13);
			this.lblProduktname.TabIndex = 2;
			this.lblProduktname.Text = "produkt";
			// 
			// lblPreis
			// 
			this.lblPreis.AutoSize = true;
			this.lblPreis.Location = new System.Drawing.Point(16, 88);
			this.lblPreis.Name = "lblPreis";
			this.lblPreis.Size = new System.Drawing.Size(29, 13);
			this.lblPreis.TabIndex = 3;
			this.lblPreis.Text = "preis";
			// 
			// tbMenge
			// 
			this.tbMenge.AcceptsReturn = true;
			this.tbMenge.Location = new System.Drawing.Point(144, 16);
			this.tbMenge.Name = "tbMenge";
			this.tbMenge.Size = new System.Drawing.Size(121, 20);
			this.tbMenge.TabIndex = 4;
			this.tbMenge.Text = "1";
			// 
			// tbArtikelnr
			// 
			this.tbArtikelnr.AcceptsReturn = true;
			this.tbArtikelnr.Location = new System.Drawing.Point(144, 40);
			this.tbArtikelnr.Name = "tbArtikelnr";
			this.tbArtikelnr.Size = new System.Drawing.Size(121, 20);
			this.tbArtikelnr.TabIndex = 5;
			// 
			// tbProduktname
			// 
			this.tbProduktname.AcceptsReturn = true;
			this.tbProduktname.Location = new System.Drawing.Point(144, 64);
			this.tbProduktname.Name = "tbProduktname";
			this.tbProduktname.Size = new System.Drawing.Size(385, 20);
			this.tbProduktname.TabIndex = 6;
			// 
			// tbPreis
			// 
			this.tbPreis.AcceptsReturn = true;
			this.tbPreis.Location = new System.Drawing.Point(144, 88);
			this.tbPreis.Name = "tbPreis";
			this.tbPreis.Size = new System.Drawing.Size(121, 20);
			this.tbPreis.TabIndex = 7;
			// 
			// bn_update
			// 
			this.bn_update.Location = new System.Drawing.Point(16, 120);
			this.bn_update.Name = "bn_update";
			this.bn_update.Size = new System.Drawing.Size(105, 25);
			this.bn_update.TabIndex = 8;
			this.bn_update.Text = "update";
			this.bn_update.UseVisualStyleBackColor = true;
			this.bn_update.Click += new System.EventHandler(this.bn_update_Click);
			// 
			// cmdClose
			// 
			this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdClose.Location = new System.Drawing.Point(424, 120);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(105, 25);
			this.cmdClose.TabIndex = 9;
			this.cmdClose.Text = "close";
			this.cmdClose.UseVisualStyleBackColor = true;
			// 
			// frm_artikelPart
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.cmdClose;
			this.ClientSize = new System.Drawing.Size(549, 161);
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.bn_update);
			this.Controls.Add(this.tbPreis);
			this.Controls.Add(this.tbProduktname);
			this.Controls.Add(this.tbArtikelnr);
			this.Controls.Add(this.tbMenge);
			this.Controls.Add(this.lblPreis);
			this.Controls.Add(this.lblProduktname);
			this.Controls.Add(this.lblArtikelnr);
			this.Controls.Add(this.lblMenge);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_artikelPart";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "partner artikel";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
