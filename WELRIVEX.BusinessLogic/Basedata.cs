using System;
using System.Data;
using Jet.OleDb;
using System.IO;
using System.Xml;
using System.Text;
using System.Windows.Forms;
using System.Collections;

using WELRIVEX.BusinessLogic;

using Twi.Tracer;

namespace WELRIVEX.BusinessLogic
{
	/// <summary>
	/// Basedata ist eine Singleton Klasse und stellt den Zugriff auf
	/// die Datenbank her.
	/// </summary>
	public class Basedata
	{
		/// <summary>
		/// Lazily created by Current and never reset, so one instance serves the whole process; the
		/// getter has no lock, so first access from two threads could build two instances.
		/// </summary>
		private static Basedata _basedata = null;
		OleDbConnection _connection = null;


		private Basedata()
		{
			// Access
			string dbFilename = Path.Combine(Configuration.Current.DataPath, "data\\welrivex.mdb");
			// The connection is only opened when the database is at version "2003" after the
			// upgrade check; otherwise no instance is made.
			string dbVersion = CheckDBversion(dbFilename);
			if(dbVersion != "2003")
			{
				// A "97" or "?" result is traced and thrown, so the caller sees why.
				Tracer.Current.WriteTracePoint(string.Format("!!!BL.Basedata: wrong db = '{0}', version = {1}",dbFilename, dbVersion));
				throw new Exception(string.Format("wrong db = '{0}', version = {1}", dbFilename, dbVersion));
			}
			OpenDB();

		}

		/// <summary>
		/// Each call of the private constructor runs CheckDBversion, which may alter the schema, so
		/// the instance is kept and reused rather than created per request.
		/// </summary>
		public static Basedata Current
		{
			get
			{
				// Wenn es keine Instanz gibt...
				if (_basedata == null)
				{ 
					// ...erzeuge eine Instanz.
					_basedata = new Basedata();
				}
				return _basedata;
			}
		}

		/// <summary>
		/// Builds the same path as the constructor (DataPath plus data\welrivex.mdb); both must be
		/// changed together or the version check and the open connection point at different files.
		/// </summary>
		public void OpenDB()
		{
			// Access
			string connectionString = string.Format ("Provider=Microsoft.JET.OLEDB.4.0;data source={0}\\data\\welrivex.mdb;",Configuration.Current.DataPath);
			_connection = new OleDbConnection(connectionString);
			_connection.Open();
			Tracer.Current.WriteTracePoint(string.Format("!BL.Basedata: connection '{0}' is open", connectionString));
		}

		/// <summary>
		/// Throws if the connection is not open, for example after an earlier CloseDB; afterwards
		/// _connection is null until OpenDB is called again.
		/// </summary>
		public void CloseDB()
		{
			_connection.Close();
			_connection.Dispose();
			_connection = null;
			Tracer.Current.WriteTracePoint("!BL.Basedata: connection is closed");
		}

		/// <summary>
		/// Überprüft ob der DBversion so ist, wie sie sein sollte.
		/// Wenn nötig, werden die Datenbanken upgedated
		/// </summary>
		/// <param name="dbFilename">Pfad und Filename der Datenbank</param>
		/// <returns></returns>
		public string CheckDBversion(string dbFilename)
		{
			// Result is "97", "2003" or "?"; "?" means the file could not be opened or a schema
			// upgrade failed.
			string dbVersion = "?";
			// Access
			string connectionString = string.Format ("Provider=Microsoft.JET.OLEDB.4.0;data source={0};",dbFilename);
			OleDbCommand checkCommand;
			OleDbConnection checkConnection = null;
			try
			{
				Tracer.Current.WriteTracePoint("!BL.Basedata:CheckDBversion bevor new OleDbConnection ");
				// A separate connection from _connection, because this runs before OpenDB; the
				// catch below closes it after a failure.
				checkConnection = new OleDbConnection(connectionString);
				Tracer.Current.WriteTracePoint("!BL.Basedata:CheckDBversion bevor OleDbConnection Open() ");
				checkConnection.Open();
				// ist die Datenbank von der 97er Version ?
				System.Data.DataTable dbschema = checkConnection.GetSchema("tables");
				// The Einstellungen table marks the 97 layout, the Logo table the 2003 layout;
				// Logo is tested second, so a file with both tables counts as "2003".
				System.Data.DataRow[] tabelleRows = dbschema.Select("TABLE_NAME='Einstellungen'");
				if (tabelleRows.Length == 1)
				{
					dbVersion = "97";
				}
				tabelleRows = dbschema.Select("TABLE_NAME='Logo'");
				if (tabelleRows.Length == 1)
				{
					dbVersion = "2003";
					// Projekt anpassen
					OleDbDataAdapter changeDataAdapter = new OleDbDataAdapter("Select * from Projekt",checkConnection);
					dbschema = new System.Data.DataTable();
					changeDataAdapter.Fill(dbschema);
					// Each upgrade step is guarded by a column check so repeated starts do not run
					// ALTER TABLE twice.
					if (!dbschema.Columns.Contains("installationText"))
					{
						try
						{
							checkCommand = new OleDbCommand ("ALTER TABLE Projekt ADD installationText varchar(255);", checkConnection);
							checkCommand.ExecuteNonQuery();
						}
						catch(OleDbException ex)
						{
							Tracer.Current.WriteTracePoint("!!!BL.Basedata:CheckDBversion failed Exception: " + ex.Message);
							dbVersion = "?";
						}
					}
					// Margenliste (marge, typ) anpassen
					changeDataAdapter = new OleDbDataAdapter("Select * from Margen",checkConnection);
					dbschema = new System.Data.DataTable();
					changeDataAdapter.Fill(dbschema);
					// The einkauf column serves as the marker for the whole group of upgrades
					// below; if one statement fails midway the marker may already exist and the
					// remaining columns are never added on a later start.
					if (!dbschema.Columns.Contains("einkauf"))
					{
						try
						{
							checkCommand = new OleDbCommand ("ALTER TABLE Margen ADD einkauf varchar(10);", checkConnection);
							checkCommand.ExecuteNonQuery();
							checkCommand.CommandText = "ALTER TABLE Kunden ALTER COLUMN konzessionsNr varchar(12);";
							checkCommand.ExecuteNonQuery();
							checkCommand.CommandText = "ALTER TABLE Projekt ADD montage double;";
							checkCommand.ExecuteNonQuery();
							checkCommand.CommandText = "ALTER TABLE Projekt ADD montageStd double;";
							checkCommand.ExecuteNonQuery();
							checkCommand.CommandText = "ALTER TABLE Projekt ADD montageAnsatz double;";
							checkCommand.ExecuteNonQuery();
							checkCommand.CommandText = "ALTER TABLE Projekt ADD projektierungStd double;";
							checkCommand.ExecuteNonQuery();
							checkCommand.CommandText = "ALTER TABLE Projekt ADD projektierungAnsatz double;";
							checkCommand.ExecuteNonQuery();
							checkCommand.CommandText = "ALTER TABLE Projekt ADD installationStd double;";
							checkCommand.ExecuteNonQuery();
							checkCommand.CommandText = "ALTER TABLE Projekt ADD installationAnsatz double;";
							checkCommand.ExecuteNonQuery();
							checkCommand.CommandText = "ALTER TABLE Projekt ADD showDetails yesno;";
							checkCommand.ExecuteNonQuery();
							// Sets the new numeric and yes/no columns to 0 so existing projects
							// read as zero rather than DBNull.
							checkCommand.CommandText = "UPDATE Projekt SET montage=0, montageStd=0, montageAnsatz=0, projektierungStd=0, projektierungAnsatz=0, installationStd=0, installationAnsatz=0, showDetails=0;";
							checkCommand.ExecuteNonQuery();
							Tracer.Current.WriteTracePoint("!BL.Basedata:CheckDBversion Tables updated for new Version");
						}
						catch(OleDbException ex)
						{
							Tracer.Current.WriteTracePoint("!!!BL.Basedata:CheckDBversion failed Exception: " + ex.Message);
							dbVersion = "?";
						}
					}
				}

				// die 2003 er Version ist OK

				checkConnection.Close();
			}
			catch(Exception ex)
			{
				if (checkConnection != null) checkConnection.Close();
				Tracer.Current.WriteTracePoint("!!!BL.Basedata:CheckDBversion failed Exception: " + ex.Message);
				dbVersion = "?";
			}
			return dbVersion;
		}

		/// <summary>
		/// Liefert eine HashTabelle mit dem Inhalt der EntryID.
		/// </summary>
		/// <param name="table"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		public Hashtable GetHashTabele (string table, string id)
		{
			// table and id are inserted into the SQL text without quoting, so id must be a numeric
			// literal.
			OleDbDataReader reader = GetDataReader(string.Format("SELECT * FROM {0} WHERE id = {1}",table, id));

			// Only the first matching row is used; null is returned if there is none.
			reader.Read();
			Hashtable databaseEntry = null;
			if (reader.HasRows)
			{
				// Initialisierung der Hashtable
				databaseEntry = new Hashtable();

				// Kopieren des Datenbankattribute der DB in der Hashtable
				for (int i = 0; i < reader.FieldCount; i++)
				{
					// Every value is stored as a string via GetReaderString, so DBNull becomes ""
					// and unsupported types become "???".
					databaseEntry.Add(reader.GetName(i),GetReaderString(reader, i));
				}
			}
			reader.Close();
			return databaseEntry;
		}

		/// <summary>
		/// Übergibt das SQLStatement fuer Database-Kommandos die Daten nicht zurück lisefern (Insert, update)
		/// </summary>
		/// <param name="sqlCommand"></param>
		public void ExecuteCommand (string sqlCommand)
		{
			// Uses the shared connection, so it fails between CloseDB and OpenDB.
			OleDbCommand mySQLCommand = new OleDbCommand(sqlCommand, _connection);
			mySQLCommand.ExecuteNonQuery ();
		}


		/// <summary>
		/// Übergibt das SQLStatement und erzeugt die DataReader Datenstruktur.
		/// </summary>
		/// <param name="sqlCommand"></param>
		/// <returns></returns>
		public OleDbDataReader GetDataReader (string sqlCommand)
		{
			// The reader is returned open and the caller must close it.
			OleDbCommand mySQLCommand = new OleDbCommand(sqlCommand, _connection);
			OleDbDataReader reader =  mySQLCommand.ExecuteReader();
			return reader;
		}
		
		/// <summary>
		/// Erzeugt eine SQLDataAdapter Datenstruktur für die Tabelle.
		/// </summary>
		/// <param name="table"></param>
		/// <returns></returns>
		public OleDbDataAdapter GetDataAdapter(string table)
		{
			// The command builder attaches itself to the adapter and produces the INSERT, UPDATE
			// and DELETE commands, so the SELECT must return the table's key column.
			OleDbDataAdapter tableAdapter = new OleDbDataAdapter ("SELECT * FROM "+table,_connection);
			OleDbCommandBuilder commandBuilder = new OleDbCommandBuilder (tableAdapter);
			tableAdapter.RowUpdated += new OleDbRowUpdatedEventHandler (Adapter_RowUpdated);
			return tableAdapter;
		}

		/// <summary>
		/// Erzeugt eine SQLDataAdapter Datenstruktur für die Tabelle und zusätzlicher Id.
		/// </summary>
		/// <param name="table"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		public OleDbDataAdapter GetDataAdapter(string table, int id)
		{
			OleDbDataAdapter tableAdapter = new OleDbDataAdapter ("SELECT * FROM "+table+" where id ="+id,_connection);
			OleDbCommandBuilder commandBuilder = new OleDbCommandBuilder (tableAdapter);
			tableAdapter.RowUpdated += new OleDbRowUpdatedEventHandler (Adapter_RowUpdated);
			return tableAdapter;
		}

		/// <summary>
		/// Erzeugt eine SQLDataAdapter Datenstruktur für einen nicht von WELRIVEX erstellten select Befehl.
		/// </summary>
		/// <param name="command"></param>
		/// <returns></returns>
		public OleDbDataAdapter GetCustomDataAdapter(string command)
		{
			// The command builder can only produce update commands for a single-table SELECT that
			// includes a key; other queries can only be used for reading.
			OleDbDataAdapter tableAdapter = new OleDbDataAdapter (command,_connection);
			OleDbCommandBuilder commandBuilder = new OleDbCommandBuilder (tableAdapter);
			tableAdapter.RowUpdated += new OleDbRowUpdatedEventHandler (Adapter_RowUpdated);
			return tableAdapter;
		}
		/// <summary>
		/// Holt die im AccessDB neu erstellte Id für den in die DB geschriebenen Eintrag
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Adapter_RowUpdated (object sender, OleDbRowUpdatedEventArgs e)
		{
			// Runs on the same connection as the insert, because @@IDENTITY is per connection and
			// would otherwise not return the new row's key.
			OleDbCommand idCmd = new OleDbCommand ("SELECT @@IDENTITY", e.Command.Connection);
			if(e.StatementType == System.Data.StatementType.Insert)
			{
				int id = Convert.ToInt32(idCmd.ExecuteScalar());
				// Writes the new key back into the DataRow; AcceptChanges keeps this key update
				// from counting as a further pending change.
				e.Row["ID"] = id;
				e.Row.AcceptChanges();
			}
		}

		/// <summary>
		/// Ermittelt den Inhalt der Spalte als String.
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="columName"></param>
		/// <returns></returns>
		public string GetReaderString(OleDbDataReader reader, string columName)
		{
			return GetReaderString(reader, reader.GetOrdinal(columName));
		}

		/// <summary>
		/// Ermittelt den Inhalt der Spalte als String.
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="columNr"></param>
		/// <returns></returns>
		public string GetReaderString(OleDbDataReader reader, int columNr)
		{
			string retStr = "";
			if (!reader.IsDBNull(columNr))
			{
				// Only String, Int32 and Double are converted; all other types such as DateTime,
				// Boolean or Decimal yield the marker "???".
				switch (reader.GetFieldType(columNr).Name.ToLower())
				{
					case "string":
						retStr = reader.GetString(columNr);
						break;
					case "int32":
						retStr = reader.GetInt32(columNr).ToString();
						break;
					case "double":
						// The double is formatted with the current culture, so the decimal
						// separator depends on the machine's settings.
						retStr = reader.GetDouble(columNr).ToString();
						break;
					default:
						retStr = "???";
						break;
				}
			}
			return retStr;
		}

		/// <summary>
		/// Erstellt die Datei mit der Material-Liste für den CSV-Export,
		/// sowie die Datei für den Ausdruck.
		/// Diese enthält die folgende Spalten von der Tabelle Artikel
		///		menge, matnr, idnlf, makt_
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="projectId"></param>
		public void CreateMaterialLists(string filename, string projectId)
		{
			TextWriter tw = null;
			TextWriter tw2 = null;
			try
			{
				// Erstellung Datei in Excel-Format
				tw = new StreamWriter(filename + ".csv");

				// Erstellung Datei für Druckausgabe
				tw2 = new StreamWriter(filename + ".txt");

				// Excludes option rows, and mvgr1 is compared as text, so values like "1000" also
				// sort below "999".
				string mySQL = string.Format("SELECT * FROM artikel WHERE projektid = {0} AND options = '' AND mvgr1 < '999'" ,projectId);	// mvgr1 < '999' Suppliey Row
				OleDbDataReader reader = GetDataReader(mySQL);
				while (reader.Read())
				{ 
					string menge = GetReaderString(reader, "menge");
					string matnr = GetReaderString(reader, "matnr");
					string material = GetReaderString(reader, "idnlf");
					string description = GetReaderString(reader, "makt_");
					
					// Values are wrapped in quotes without escaping, so a quote inside a
					// description breaks the CSV column layout.
					string row = string.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\"",menge, matnr, material, description);
					tw.WriteLine(row);

					// Erstellung der Spalten für Datei 2
					row = menge + "               ";
					// Pads, then cuts to a fixed width of 15 for quantity and 35 for matnr, e.g.
					// "12" becomes "12" plus 13 spaces; longer values are truncated.
					row = row.Substring(0,15);
					matnr = matnr + "                                   ";
					matnr = matnr.Substring(0,35);
					tw2.WriteLine(row + matnr);
				}
				reader.Close();

				// The writers are closed here on success and in the catch after an exception.
				tw.Close();
				tw2.Close();
			}
			catch(Exception ex)
			{
				if (tw != null) tw.Close();
				if (tw2 != null) tw2.Close();
				Tracer.Current.WriteTracePoint("!!!BL.Basedata:CreateMaterialLists failed Exception: " + ex.Message);
			}
		}

		/// <summary>
		/// Überprüft die Margenliste in der DB und gibt zurück, ob diese komplett ist
		/// </summary>
		/// <returns>true, wenn die Margenliste komplett ist.</returns>
		public bool IsMargenlistOk()
		{
			OleDbDataReader reader = GetDataReader("SELECT marge FROM Margen WHERE marge = ''");
			// Any row with an empty marge means the list is incomplete.
			bool ok = !reader.HasRows;
			reader.Close();
			return ok;
		}

		/// <summary>
		/// Aktualisiert das Partner-Logo in der DB.
		/// </summary>
		/// <param name="logofilename"></param>
		public void SavePartnerLogo(string logofilename)
		{
			try
			{
				// lesen Datei
				FileStream logostream = new FileStream(logofilename, FileMode.Open, FileAccess.Read);
				byte[] bytelogo = new byte[logostream.Length];
				// A single Read call is assumed to fill the whole buffer.
				logostream.Read (bytelogo, 0, Convert.ToInt32 (logostream.Length));
				logostream.Close();

				// holen Logo-Tabelle
				OleDbDataAdapter dataAdapter = GetDataAdapter ("Logo");
				DataTable dt = new DataTable();
				dataAdapter.Fill(dt);
				string name = "partnerLogo";
				DataRow row;
				// One row named partnerLogo is kept: it is updated if present and inserted
				// otherwise.
				DataRow[] rows = dt.Select("name='"+name+"'");
				if(rows.Length == 0)
				{
					row = dt.NewRow();
					row["name"] = name;
					dt.Rows.Add(row);
				}
				else
				{
					row = rows[0];
				}

				row["picture"] = bytelogo;
				dataAdapter.Update(dt);
			}
			catch(Exception ex)
			{
				string meldung = string.Format("!!!BL.Basedata:SavePartnerLogo '{0}' failed, exception: {1}",logofilename, ex.Message);
				Tracer.Current.WriteTracePoint(meldung);
			}
		}
		/// <summary>
		/// Exportiert die Kundendaten in eine csv-Datei.
		/// </summary>
		/// <param name="exportfilename">pfad + Dateiname für befeheine neu Datei</param>
		public void ExportKundendaten(string exportfilename)
		{
			TextWriter csvWriter = null;
			try
			{
				// neue Datei
				csvWriter = new StreamWriter(exportfilename, false, Encoding.UTF8);
				// The header lists 17 names, while the loop below writes every column from index 1
				// on, so the header fits only if kunden has id plus these 17 columns in this
				// order.
				csvWriter.WriteLine("firma;anrede;vorname;name;strasse;plz;ort;telefonPrivat;telefonGeschaeft;fax;email;bemerkung;partnerNr;KonzessionsNr;sprache;debiNr;mwstNr");

				OleDbDataReader reader = GetDataReader("SELECT * FROM kunden");
				while (reader.Read())
				{
					// jeden Datensatz in die neue Datei kopieren
					string row = "";
					// Starts at 1 to leave out the id column; each line ends with a trailing ";".
					// Values are not escaped, so a ";" inside a field shifts all later columns.
					for(int i=1; i<reader.FieldCount; i++)
					{
						row += GetReaderString(reader, i);
						row += ";";
					}
					csvWriter.WriteLine(row);
				}
				reader.Close();
				csvWriter.Close();
			}
			catch(Exception ex)
			{
				if (csvWriter != null) csvWriter.Close();
				string meldung = string.Format("!!!BL.Basedata:ExportKundendaten '{0}' failed, exception: {1}",exportfilename, ex.Message);
				Tracer.Current.WriteTracePoint(meldung);
			}
		}
		/// <summary>
		/// Importiert die Kundendaten aus einer csv-Datei.
		/// </summary>
		/// <param name="importfilename">Pfad + Dateinamen der csv-Datei</param>
		public bool ImportKundendaten(string importfilename)
		{
			TextReader csvReader = null;
			try
			{
				// lesen Text-Datei
				OleDbDataAdapter customAdapter = GetDataAdapter("kunden");
				DataTable ct = new DataTable();
				customAdapter.Fill(ct);
				csvReader = new StreamReader(importfilename, Encoding.UTF8);
				// Skips the header line.
				string inputRow = csvReader.ReadLine();		// erste Zeile
				string[] cols;
				while ((inputRow = csvReader.ReadLine()) != null)
				{	// jede Zeil nacheinander
					cols = inputRow.Split(';');
					// Needs at least 15 fields per line or an IndexOutOfRangeException aborts the
					// whole import; the loop below reads up to index 16, so 17 fields are
					// required.
					if(cols[5] == ""){ cols[5] = "0"; }			// Feld plz muss numerische Daten aufnehmen
					if(cols[14] == ""){ cols[14] = "0"; }		// Feld sprache muss numerische Daten aufnehmen
					// Customers count as the same when firma, vorname and name all match; quotes
					// are doubled for the DataTable filter syntax.
					string filter = string.Format("firma='{0}' AND vorname='{1}' AND name='{2}'",cols[0].Replace("'", "''"),cols[2].Replace("'", "''"),cols[3].Replace("'", "''"));
					DataRow[] rows = ct.Select(filter);	// nicht doppelt einfuegen
					if(rows.Length == 0)
					{
						DataRow row = ct.NewRow();
						for(int i=1; i<18; i++)
						{
							// CSV field i-1 goes to table column i, because column 0 is the id.
							row[i] = cols[i-1];
						}
						ct.Rows.Add(row);
					}
					else
					{	// Anrede ist nur leer wenn aus Basysoft kommt
						rows[0]["anrede"] = cols[1];
						for(int i=5; i<18; i++)
						{
							// For an existing customer only anrede and columns 5 to 17 are
							// overwritten; firma, vorname and name, which form the match key,
							// remain as they were.
							rows[0][i] = cols[i-1];
						}
					}
				}
				// All changes are written at the end, so a bad line before this point leaves the
				// database unchanged.
				customAdapter.Update(ct);
				csvReader.Close();
				return true;
			}
			catch(Exception ex)
			{
				if (csvReader != null) csvReader.Close();
				string meldung = string.Format("!!!BL.Basedata:ImportKundendaten '{0}' failed, exception: {1}",importfilename, ex.Message);
				Tracer.Current.WriteTracePoint(meldung);
				return false;
			}
		}
		/// <summary>
		/// Importiert die Daten aus einer Access-Datenbank.
		/// </summary>
		/// <param name="dbFilename"></param>
		public void ImportStammdaten(string dbFilename)
		{
			OleDbConnection connection = null;
			try
			{
				// verbinden mit Access-DB
				string connectionString = string.Format ("Provider=Microsoft.JET.OLEDB.4.0;data source={0};", dbFilename);
				// Second connection to the source database; the shared _connection is the target.
				connection = new OleDbConnection(connectionString);
				connection.Open();
					
				// lesen Tabelle Kunden
				OleDbDataAdapter dataAdapter = GetDataAdapter ("kunden");
				DataTable dt = new DataTable();
				dataAdapter.Fill(dt);
				OleDbCommand cmd = new OleDbCommand("SELECT * FROM kunden", connection);
				OleDbDataReader reader = cmd.ExecuteReader();

				while (reader.Read())
				{
					// Source columns 1, 3 and 4 must be firma, vorname and name; this duplicates
					// the match rule used by ImportKundendaten.
					string filter = string.Format ("firma='{0}' AND vorname='{1}' AND name='{2}'",reader[1].ToString().Replace("'", "''"),reader[3].ToString().Replace("'", "''"),reader[4].ToString().Replace("'", "''"));
					DataRow[] rows = dt.Select(filter);
					if (rows.Length == 0)
					{
						DataRow row = dt.NewRow();
						for (int i = 1; i < 18; i++)
						{
							// plz is copied with its original numeric type; all other columns are
							// converted to strings.
							if (reader.GetOrdinal("plz") == i) // plz ist numerisch in Datenbank
							{
								row[i] = reader[i];
							}
							else
							{
								row[i] = GetReaderString(reader, i);
							}
						}
						dt.Rows.Add(row);
					}
				}
				dataAdapter.Update(dt);

				// lesen Tabelle Sachbearbeiter
				dataAdapter = GetDataAdapter ("sachbearbeiter");
				dt = new DataTable();
				dataAdapter.Fill(dt);
				cmd = new OleDbCommand("SELECT * FROM sachbearbeiter", connection);
				reader = cmd.ExecuteReader();
				while (reader.Read())
				{
					// Caseworkers are matched by name only; existing ones are not updated.
					DataRow[] rows = dt.Select("name='"+reader[1].ToString().Replace("'", "''")+"'");
					if(rows.Length == 0)
					{
						DataRow row = dt.NewRow();
						row[1] = reader[1];
						row[2] = reader[2];
						dt.Rows.Add(row);
					}
				}
				dataAdapter.Update(dt);

				// lesen Tabelle Einstellungen
				cmd = new OleDbCommand("SELECT * FROM einstellungen" ,connection);
				reader = cmd.ExecuteReader();
				// Only keys that are whole entries of this comma list are imported, in any case.
				string toImport = "sprache,partneradresse,sachbearbeiter,defaultprinter,instpathpm500,instpathquicksales,instpathactis";
				while (reader.Read())
				{
					string key = (string)reader["key"];
					// Spaces in the key become underscores before the check and are stored that
					// way.
					key = key.Replace(' ', '_');
					if(Array.IndexOf(toImport.Split(','), key.ToLower()) >= 0)
					{
						string value = (string)reader["value"];
						if(key.ToLower() == "sprache")
						{
							// Numeric language codes map 0 to "d" and 1 to "f"; any other value
							// becomes "i".
							if(value=="0")
								value="d";
							else if(value=="1")
								value="f";
							else
								value="i";
						}
						Configuration.Current.SetEinstellung(key, value);
					}
				}
				// Adresse von Access-ID in my-ID wandeln
				cmd = new OleDbCommand("SELECT firma, name FROM kunden WHERE id = ?", connection);
				// The stored partner id belongs to the source database; it is resolved to firma
				// and name and looked up again in the target. Int32.Parse throws if the setting is
				// missing.
				cmd.Parameters.AddWithValue("@id", Int32.Parse(Configuration.Current.GetEinstellung("partneradresse")));
				reader = cmd.ExecuteReader();
				reader.Read();
				string firma = GetReaderString(reader, 0);
				string name = GetReaderString(reader, 1);
				OleDbCommand idCommand = new OleDbCommand("SELECT id FROM kunden WHERE firma = ? AND name = ?", _connection);
				idCommand.Parameters.AddWithValue("@firma", firma);
				idCommand.Parameters.AddWithValue("@name", name);
				reader = idCommand.ExecuteReader();
				reader.Read();
				// Throws if no customer in the target matches; in that case the settings already
				// written above remain in place.
				int newId = reader.GetInt32(0);
				Configuration.Current.SetEinstellung("partneradresse", newId.ToString());
				// Sachbearbeiter von Access-ID in my-ID wandeln
				cmd = new OleDbCommand("SELECT name FROM sachbearbeiter WHERE id = ?", connection);
				cmd.Parameters.AddWithValue("@id", Int32.Parse(Configuration.Current.GetEinstellung("sachbearbeiter")));
				reader = cmd.ExecuteReader();
				reader.Read();
				name = reader.GetString(0);
				idCommand = new OleDbCommand("SELECT id FROM sachbearbeiter WHERE name = ?", _connection);
				idCommand.Parameters.AddWithValue("@name", name);
				reader = idCommand.ExecuteReader();
				reader.Read();
				newId = reader.GetInt32 (0);
				Configuration.Current.SetEinstellung("sachbearbeiter", newId.ToString());

				// Aufräumen
				connection.Close();
			}
			catch(Exception ex)
			{
				if (connection != null) connection.Close();
				string meldung = string.Format("!!!BL.Basedata:ImportStammdaten from '{0}' failed, exception: {1}",dbFilename, ex.Message);
				Tracer.Current.WriteTracePoint(meldung);
			}
		}

		/// <summary>
		/// GeneriereExportListe erstellt
		/// 	Liste aus allen Artikeln die in die XML-Datei (OILIST) geschrieben werden
		/// </summary>
		/// <param name="projectId"></param>
		public void CreateExportList(int projectId)
		{
			TextWriter tw = null;
			try
			{
				// Export-Verzeichnis anlegen
				string exportFolder = Path.Combine (Configuration.Current.DataPath, "Export");
				if (! Directory.Exists(exportFolder))
				{
					Directory.CreateDirectory(exportFolder);
				}
				// GetHashTabele returns null for an unknown id, which makes the following indexer
				// throw; that exception is only traced.
				Hashtable projectEntry = GetHashTabele("Projekt", projectId.ToString());
				Hashtable kundenEntry = GetHashTabele("Kunden", (string)projectEntry["kundenId"]);

				// create xml-Document for dataexchange
				XmlDocument xmldoc = new XmlDocument();
				xmldoc.LoadXml("<CONFIGURATION></CONFIGURATION>");
				// Parentnode abholen
				XmlNode rootChild = xmldoc.DocumentElement;
				XmlElement parentChild;
				XmlElement grandParentChild;
				XmlElement newChild;

				// create xml-Document rootChild ORIGIN
				parentChild = xmldoc.CreateElement("ORIGIN");
				rootChild.AppendChild(parentChild);
				// create ORIGIN rootChild NAME
				newChild = xmldoc.CreateElement("NAME");
				// The casts rely on GetHashTabele returning only strings; a DBNull field becomes
				// "".
				newChild.InnerText = (string)projectEntry["name"];
				parentChild.AppendChild(newChild);
				// create xml-Document rootChild OFFER
				parentChild = xmldoc.CreateElement("OFFER");
				rootChild.AppendChild(parentChild);
				// create OFFER rootChild INSTALLATION_ADDRESS
				grandParentChild = xmldoc.CreateElement("INSTALLATION_ADDRESS");
				parentChild.AppendChild(grandParentChild);
				// create INSTALLATION_ADDRESS rootChild COMPANYNAME
				newChild = xmldoc.CreateElement("COMPANYNAME");
				newChild.InnerText = (string)kundenEntry["firma"];
				grandParentChild.AppendChild(newChild);
				// create INSTALLATION_ADDRESS rootChild FIRSTNAME
				newChild = xmldoc.CreateElement("FIRSTNAME");
				newChild.InnerText = (string)kundenEntry["vorname"];
				grandParentChild.AppendChild(newChild);
				// create INSTALLATION_ADDRESS rootChild SURNAME
				newChild = xmldoc.CreateElement("SURNAME");
				newChild.InnerText = (string)kundenEntry["name"];
				grandParentChild.AppendChild(newChild);
				// create INSTALLATION_ADDRESS rootChild STREET
				newChild = xmldoc.CreateElement("STREET");
				newChild.InnerText = (string)projectEntry["anlageStrasse"];
				grandParentChild.AppendChild(newChild);
				// create INSTALLATION_ADDRESS rootChild ZIPCODE
				newChild = xmldoc.CreateElement("ZIPCODE");
				newChild.InnerText = (string)projectEntry["anlagePLZ"];
				grandParentChild.AppendChild(newChild);
				// create INSTALLATION_ADDRESS rootChild CITY
				newChild = xmldoc.CreateElement("CITY");
				newChild.InnerText = (string)projectEntry["anlageOrt"];
				grandParentChild.AppendChild(newChild);
				// create INSTALLATION_ADDRESS rootChild TELEPHONE
				newChild = xmldoc.CreateElement("TELEPHONE");
				newChild.InnerText = (string)kundenEntry["telefonGeschaeft"];
				grandParentChild.AppendChild(newChild);
				// create INSTALLATION_ADDRESS rootChild CUSTOMER_ID
				newChild = xmldoc.CreateElement("CUSTOMER_ID");
				newChild.InnerText = (string)kundenEntry["debiNr"];
				grandParentChild.AppendChild(newChild);
				// create INSTALLATION_ADDRESS rootChild COMMISSIONING_DATE
				newChild = xmldoc.CreateElement("COMMISSIONING_DATE");
				newChild.InnerText = (string)projectEntry["inbetriebnahme"];
				grandParentChild.AppendChild(newChild);

				// create OFFER rootChild CONTRACT_ADDRESS
				grandParentChild = xmldoc.CreateElement("CONTRACT_ADDRESS");
				parentChild.AppendChild(grandParentChild);
				// create CONTRACT_ADDRESS rootChild COMPANYNAME
				newChild = xmldoc.CreateElement("COMPANYNAME");
				newChild.InnerText = (string)kundenEntry["firma"];
				grandParentChild.AppendChild(newChild);
				// create CONTRACT_ADDRESS rootChild FIRSTNAME
				newChild = xmldoc.CreateElement("FIRSTNAME");
				newChild.InnerText = (string)kundenEntry["vorname"];
				grandParentChild.AppendChild(newChild);
				// create CONTRACT_ADDRESS rootChild SURNAME
				newChild = xmldoc.CreateElement("SURNAME");
				newChild.InnerText = (string)kundenEntry["name"];
				grandParentChild.AppendChild(newChild);
				// create CONTRACT_ADDRESS rootChild STREET
				newChild = xmldoc.CreateElement("STREET");
				newChild.InnerText = (string)kundenEntry["strasse"];
				grandParentChild.AppendChild(newChild);
				// create CONTRACT_ADDRESS rootChild ZIPCODE
				newChild = xmldoc.CreateElement("ZIPCODE");
				newChild.InnerText = (string)kundenEntry["plz"];
				grandParentChild.AppendChild(newChild);
				// create CONTRACT_ADDRESS rootChild CITY
				newChild = xmldoc.CreateElement("CITY");
				newChild.InnerText = (string)kundenEntry["ort"];
				grandParentChild.AppendChild(newChild);
				// create CONTRACT_ADDRESS rootChild TELEPHONE
				newChild = xmldoc.CreateElement("TELEPHONE");
				newChild.InnerText = (string)kundenEntry["telefonGeschaeft"];
				grandParentChild.AppendChild(newChild);

				// create OFFER rootChild MANTAIN_IT
				grandParentChild = xmldoc.CreateElement("MANTAIN_IT");
				parentChild.AppendChild(grandParentChild);
				// create MANTAIN_IT rootChild TYPE
				string wartungsTyp = "";
				// Fields containing "0" are flag values; all other values, including "", count as
				// set.
				if ((string)projectEntry["wartung"] != "0")
				{
					// wartungTyp is zero-based while the caption keys are one-based, e.g.
					// wartungTyp "0" gives optWartung1, lblWartung11 and lblWartung12.
					int wknr = Int32.Parse((string)projectEntry["wartungTyp"]) + 1;
					wartungsTyp = Translation.Current.GetCaption("frm_project", string.Format("optWartung{0}",wknr)) + " " +
									Translation.Current.GetCaption("frm_project", string.Format("lblWartung{0}1",wknr)) + " " +
									Translation.Current.GetCaption("frm_project", string.Format("lblWartung{0}2",wknr));
					if((string)projectEntry["reduktionPostservice"] != "0")
						wartungsTyp += " / " + Translation.Current.GetCaption("frm_project", "optReduktion1");
					else
						if((string)projectEntry["WartungCRSE"] == "0") //wenn Reduktion auf CRSE
							wartungsTyp += " / " + Translation.Current.GetCaption("frm_project", "optReduktion2");
				}
				newChild = xmldoc.CreateElement("TYPE");
				newChild.InnerText = wartungsTyp;
				grandParentChild.AppendChild(newChild);
				// create MANTAIN_IT rootChild CONTRACT_START
				newChild = xmldoc.CreateElement("CONTRACT_START");
				newChild.InnerText = (string)projectEntry["ContractFrom"];
				grandParentChild.AppendChild(newChild);

				// makes filename
				string filename = (string)projectEntry["name"];
				// Cleans the project name for use as a file name; the .txt and .xml files share
				// this base name and an existing file is overwritten.
				filename = exportFolder + "\\" + RemoveSpecialCharacters(filename);

				// create txt-file
				tw = new StreamWriter(filename + ".txt");

				// create xml-Document rootChild OILIST
				parentChild = xmldoc.CreateElement("OILIST");
				rootChild.AppendChild(parentChild);

				// Same filter as CreateMaterialLists, so both exports hold the same items.
				string sqlCommand = string.Format("SELECT * FROM artikel WHERE projektid = {0} AND options = '' AND mvgr1 < '999'",projectId); // projektId
				OleDbDataReader reader = GetDataReader(sqlCommand);
				while (reader.Read())
				{
					//create OILIST rootChild OI
					grandParentChild = xmldoc.CreateElement("OI");
					parentChild.AppendChild(grandParentChild);
					// create OI rootChild ID
					newChild = xmldoc.CreateElement("ID");
					newChild.InnerText = GetReaderString(reader, "matnr");
					grandParentChild.AppendChild(newChild);
					// create OI rootChild QTY
					newChild = xmldoc.CreateElement("QTY");
					newChild.InnerText = GetReaderString(reader, "menge");
					grandParentChild.AppendChild(newChild);

					// Datei für 2. Liste
					string row = GetReaderString(reader, "menge") + "               ";
					// The quantity is padded to 15 characters, so longer values are cut off.
					row = row.Substring(0,15) + GetReaderString(reader, "idnlf");
					tw.WriteLine(row);
				}
				reader.Close();
				// save xml-Document
				xmldoc.Save(filename + ".xml");
				tw.Close();		// Datei 2 Schließen
			}
			catch(Exception ex)
			{
				if (tw != null) tw.Close();
				string meldung = string.Format("!!!BL.Basedata:CreateExportList projectId={0} failed, exception: {1}",projectId, ex.Message);
				Tracer.Current.WriteTracePoint(meldung);
			}
		}

		private string RemoveSpecialCharacters(string str)
		{
			// Only these characters are replaced; others that are invalid in file names, such as
			// "<", ">", '"' or "|", are kept.
			string sf="/\\?!;:.,&*@#%";
			for(int i = 0; i< str.Length;i++)
			{
				if(sf.IndexOf(str[i])!=-1)
				{
					// Replace changes every occurrence at once, and the length stays the same, so
					// the index stays valid.
					str=str.Replace(str[i],'_');
				}

			}
			return str;
		}
	}
}
