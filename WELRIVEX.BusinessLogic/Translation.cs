/*
 * Translates form captions and tags from a language table that is loaded once from sprache.mdb
 * into memory. The current language, kept in the "sprache" setting, picks the columns: the
 * language plus "_caption" or "_tag". A lookup tries the row for the form and control first, then
 * the row under form "global". GetValue marks a name found in neither as "?form:control".
 * LoadForForm applies this to a form's title and then to all its controls and their children.
 */
using System;
using System.Data;
using Jet.OleDb;
using System.Windows.Forms;
using Twi.Tracer;

namespace WELRIVEX.BusinessLogic
{
	public class Translation
	{
		/// <summary>
		/// Created on first access to Current, which also reads the whole table.
		/// </summary>
		private static Translation _translation = null;
		/// <summary>
		/// In-memory copy of the sprache table; every later lookup filters this copy instead of the
		/// database.
		/// </summary>
		private DataTable _dtLanguage = null;
		/// <summary>
		/// Empty means not read yet. The getter then reads the setting, and it reads it again on
		/// each call while the setting stays empty.
		/// </summary>
		private string _language = "";

		private Translation()
		{
			// eine Verbindung zur Datenbank wird aufgebaut
			string connStr = string.Format(@"Provider=Microsoft.JET.OLEDB.4.0;data source={0}\data\sprache.mdb", Configuration.Current.DataPath);
			OleDbConnection connection = new OleDbConnection(connStr);
			connection.Open();

			// Tabelle soll gefuellt werden
			DataSet resultData = new DataSet();
			OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM sprache", connection);
			adapter.Fill(resultData);
			_dtLanguage = resultData.Tables[0];

			// Verbindung zur Datenbank wird getrennt
			connection.Close();
		}

		public static Translation Current
		{
			get
			{
				if (_translation == null)
				{
					_translation = new Translation();
				}
				return _translation;
			}
		}

		public string Language
		{
			get
			{
				if (_language == "")
				{
					_language = Configuration.Current.GetEinstellung("sprache");
				}
				return _language;
			}
			// Also stores the new language in the settings, so the choice is kept there.
			set
			{
				_language = value;
				Configuration.Current.SetEinstellung("sprache", _language);
			}
		}

		public string GetCaption(string formName, string ctrlName)
		{
			return GetValue(formName, ctrlName, "_caption", Language);
		}

		/// <summary>
		/// Same lookup, with an explicit language column prefix instead of the current language.
		/// </summary>
		public string GetCaption(string formName, string ctrlName, string languageRow)
		{
			return GetValue(formName, ctrlName, "_caption", languageRow);
		}

		public string GetTag(string formName, string ctrlName)
		{
			return GetValue(formName, ctrlName, "_tag", Language);
		}

		public string GetTag(string formName, string ctrlName, string languageRow)
		{
			return GetValue(formName, ctrlName, "_tag", languageRow);
		}

		public void LoadForForm(Form thisForm)
		{
			thisForm.Text = GetCaption(thisForm.Name, "frmTitle");
			foreach(Control c in thisForm.Controls)
			{
				GetTranslation(c, thisForm.Name);
			}
		}

		#region private methods

		/// <summary>
		/// Sets Text and Tag from the first matching row. Either one stays unchanged when its
		/// column is DBNull or no row matches; unlike GetValue, this method writes no marker. A
		/// TabControl found under global also takes the caption as its Name.
		/// </summary>
		private void GetTranslation(Control ctrl, string formname)
		{
			DataRow[] rows;
			// Eintrag zu dem Control der uebersetzt werden soll (Name der Ctrl muss auch in der Tabelle stehen)
			string filter = string.Format("form = '{0}' and ctrl = '{1}'", formname, ctrl.Name);
			rows = _dtLanguage.Select(filter);
			if (rows.Length > 0)
			{
				if (!DBNull.Value.Equals(rows[0][Language + "_caption"]))
					ctrl.Text = (string)rows[0][Language + "_caption"];
				if (!DBNull.Value.Equals(rows[0][Language + "_tag"]))
					ctrl.Tag = (string)rows[0][Language + "_tag"];
			}
			else // Eintrag existiert nicht
			{
				// statische labels (form = "global") uebersetzen
				rows = _dtLanguage.Select(string.Format("form = 'global' and ctrl = '{0}'", ctrl.Name));
				if (rows.Length > 0)
				{
					if (!DBNull.Value.Equals(rows[0][Language + "_caption"]))
					{
						ctrl.Text = (string)rows[0][Language + "_caption"];
						if (ctrl is TabControl)
							ctrl.Name = (string)rows[0][Language + "_caption"];
					}
					if (!DBNull.Value.Equals(rows[0][Language + "_tag"]))
						ctrl.Tag = (string)rows[0][Language + "_tag"];
				}
			}

			// sich selbst ruft, falls Control erneut Controls enthaelt
			foreach (System.Windows.Forms.Control childctrl in ctrl.Controls)
			{
				GetTranslation(childctrl, formname);
			}
		}

		/// <summary>
		/// Builds the column name as languageRow plus fieldName. A form row holding DBNull yields
		/// "", while a name with no row at all yields a marker such as "?frm_artikel:tvNeugesch".
		/// </summary>
		private string GetValue(string formName, string ctrlName, string fieldName, string languageRow)
		{
			string result = "";
			// Eintrag zu dem Control der uebersetzt werden soll (Name der Ctrl muss auch in der Tabelle stehen)
			DataRow[] rows;
			string filter = string.Format("form = '{0}' and ctrl = '{1}'", formName, ctrlName);
			rows = _dtLanguage.Select(filter);
			if (rows.Length > 0) // Eintrag existiert schon
			{
				if (!DBNull.Value.Equals(rows[0][languageRow+fieldName]))
					result = (string)rows[0][languageRow+fieldName];
			}
			else // Eintrag existiert nicht
			{
				// statische labels (form = "global") uebersetzen
				rows = _dtLanguage.Select(string.Format("form = 'global' and ctrl = '{0}'", ctrlName));
				if (rows.Length > 0)
				{
					if (!DBNull.Value.Equals(rows[0][languageRow + fieldName]))
						result = (string)rows[0][languageRow + fieldName];
				}
				else
				{
					result = string.Format("?{0}:{1}", formName, ctrlName);
				}
			}
			
			return result;
		}

		#endregion
	}
}
