/*
 * Reads a Jet price-list database to fill the article tree and list views, to price single
 * articles and to turn imported configurator output into rows of a caller's article DataTable. One
 * lazily created instance keeps one OleDbConnection, which GetDataReader opens on demand and
 * reuses. The tree, list and product-group methods close the connection when they finish, while
 * the lookup and import helpers leave it open for later calls. Margins and conditions come from
 * the margen table through Basedata, and every price shown passes through RoundValue. Most methods
 * catch exceptions, trace them and fall back to 0, 1, false or the view as filled so far.
 */
using System;
using System.IO;
using System.Xml;

using System.Data;
using Jet.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Twi.Tracer;

namespace WELRIVEX.BusinessLogic
{
	public class Pricedata
	{
		/// <summary>
		/// The one shared instance, created on first access to Current.
		/// </summary>
		private static Pricedata _price = null;
		/// <summary>
		/// Null while closed. OpenDB creates and opens it; CloseDB disposes it and resets it to
		/// null, so the next OpenDB reconnects.
		/// </summary>
		private OleDbConnection _connection = null;

		/// <summary>
		/// Private, so Current is the only way to get an instance.
		/// </summary>
		private Pricedata()
		{
		}

		public static Pricedata Current
		{
			get
			{
				if (_price == null)
				{
					_price = new Pricedata();
				}
				return _price;
			}
		}

		public void OpenDB()
		{
			// An open connection is reused, so the nested queries of one tree build or import
			// share it.
			if (_connection == null)
			{
				// eine Verbindung zur Datenbank wird aufgebaut
				string connStr = string.Format(@"Provider=Microsoft.JET.OLEDB.4.0;data source={0}\data\Basis_Export_ISC_Tool.mdb", Configuration.Current.DataPath);
				_connection = new OleDbConnection(connStr);
				_connection.Open();
			}
		}

		public void CloseDB()
		{
			if (_connection != null)
			{
				// Verbindung zur Datenbank wird getrennt
				_connection.Close();
				_connection.Dispose();
				_connection = null;
			}
		}

		/// <summary>
		/// Runs a query on the shared connection, opening it first if needed. On failure it traces
		/// the message and returns null instead of a reader.
		/// </summary>
		public OleDbDataReader GetDataReader(string sqlCommand)
		{
			try
			{
				OpenDB();

				// Datenbankzugriffe vorbereiten
				OleDbCommand selectCommand = new OleDbCommand(sqlCommand, _connection);

				// Lesen der gesamten Tabelle
				OleDbDataReader reader = selectCommand.ExecuteReader();
				// The reader stays open; the caller closes it, or CloseDB ends it together with
				// the connection.
				return reader;
			}
			catch (Exception e)
			{
				string errorMsg = string.Format("!!!BL.Pricedata:GetDataReader failed, exception: {0}", e.Message);
				Tracer.Current.WriteTracePoint(errorMsg);
			}
			return null;
		}

		/// <summary>
		/// Rebuilds the tree in three levels below one root for new business (GESCH = 'N'):
		/// segments, product groups within each segment, and types within each group. The current
		/// language suffix picks each column, for example SEG_ plus the language. A product group
		/// whose TSG_D matches a configured setting also gets a bold configurator node, and the
		/// node's Tag names that configurator. The connection is closed at the end.
		/// </summary>
		public void GetNodes(TreeView artikelTreeView)
		{
			artikelTreeView.Nodes.Clear();

			TreeNode tnNeugeschaeft = new TreeNode(Translation.Current.GetCaption("frm_artikel", "tvNeugesch"));
			tnNeugeschaeft.Expand();

			// One bold font, shared by all configurator nodes.
			Font fnt = new Font(artikelTreeView.Font, FontStyle.Bold);

			string sqlCmd = string.Format("SELECT DISTINCT SEG_{0} FROM Basis_Export_ISC_Tool WHERE GESCH = 'N'", Translation.Current.Language);
			OleDbDataReader reader = GetDataReader(sqlCmd);
			// Without a price list (the query failed and was traced) the tree keeps only its root.
			while (reader != null && reader.Read())
			{
				string seg = reader.GetString(0);
				TreeNode tnSegment = new TreeNode(seg);
				tnNeugeschaeft.Nodes.Add(tnSegment);

				// Quotes in the segment name are doubled so the value stays one SQL string
				// literal.
				sqlCmd = string.Format("SELECT DISTINCT TSG_{0}, TSG_D FROM Basis_Export_ISC_Tool WHERE GESCH = 'N' AND SEG_{1} = '{2}'", Translation.Current.Language, Translation.Current.Language, seg.Replace("'", "''"));
				OleDbDataReader readerTsg = GetDataReader(sqlCmd);
				while (readerTsg.Read())
				{
					string tsg = readerTsg.GetString(0);
					string tsgD = readerTsg.GetString(1);
					TreeNode tnTsg = new TreeNode(tsg);
					tnSegment.Nodes.Add(tnTsg);

					// aastra konfigurator
                    if (tsgD == Configuration.Current.GetEinstellung("tsgaastraplan", "Aastra Plan"))
					{
						// This node needs only the product-group match, while the three
						// configurator nodes below also need a non-empty install-path setting.
						TreeNode tnAastra = new TreeNode(Translation.Current.GetCaption("frm_artikel", "tvKonfigAastra"));
						tnAastra.Tag = "Aastra";
						tnAastra.NodeFont = fnt;
						tnTsg.Nodes.Add(tnAastra);
					}


					// pm500 konfigurator
                    if (tsgD == Configuration.Current.GetEinstellung("tsgascotel", "ASCOTEL") && Configuration.Current.GetEinstellung("instPathPM500") != "")
					{
						TreeNode tnPM500 = new TreeNode(Translation.Current.GetCaption("frm_artikel", "tvKonfigPM500"));
						tnPM500.Tag = "PM500";
						tnPM500.NodeFont = fnt;
						tnTsg.Nodes.Add(tnPM500);
					}

					// siemens konfigurator
                    if (tsgD == Configuration.Current.GetEinstellung("tsghipath", "HiPath 3000") && Configuration.Current.GetEinstellung("instPathQuicksales") != "")
					{
						TreeNode tnSiemens = new TreeNode(Translation.Current.GetCaption("frm_artikel", "tvKonfigSiemens"));
						tnSiemens.Tag = "Siemens";
						tnSiemens.NodeFont = fnt;
						tnTsg.Nodes.Add(tnSiemens);
					}

					// alcatel konfigurator
					if (tsgD == Configuration.Current.GetEinstellung("tsgalcatel", "ALCATEL") && Configuration.Current.GetEinstellung("instPathActis") != "")
					{
						TreeNode tnAlcatel = new TreeNode(Translation.Current.GetCaption("frm_artikel", "tvKonfigAlcatel"));
						tnAlcatel.Tag = "Actis";
						tnAlcatel.NodeFont = fnt;
						tnTsg.Nodes.Add(tnAlcatel);
					}

					// Types are added as plain children of the product group, after any
					// configurator node.
					sqlCmd = "SELECT DISTINCT TYP_{0} FROM Basis_Export_ISC_Tool WHERE GESCH = 'N' AND SEG_{1} = '{2}' AND TSG_{3} = '{4}'";
					sqlCmd = string.Format(sqlCmd, Translation.Current.Language, Translation.Current.Language, seg.Replace("'", "''"), Translation.Current.Language, tsg.Replace("'", "''"));
					OleDbDataReader readerTyp = GetDataReader(sqlCmd);
					while (readerTyp.Read())
					{
						tnTsg.Nodes.Add( new TreeNode(readerTyp.GetString(0)) );
					}
				}
				tnSegment.Expand();
			}

			// The root is selected before it is added, then expanded so its segments show.
			artikelTreeView.SelectedNode = tnNeugeschaeft;
			artikelTreeView.Nodes.Add(tnNeugeschaeft);
			tnNeugeschaeft.Expand();

			// Closes the connection that all the nested readers shared.
			CloseDB();
		}

		/// <summary>
		/// Lists the new-business articles of one segment, product group and type, sorted by the
		/// short text in the current language.
		/// </summary>
		public void GetArtikels(ListView artikelListView, string seg, string tsg, string typ)
		{
			// Basis_XML- Daten
			string sqlCmd = "SELECT * FROM Basis_Export_ISC_Tool WHERE GESCH = 'N' AND SEG_{0} = '{1}' AND TSG_{2} = '{3}' AND TYP_{4} = '{5}' ORDER BY MAKT_{6}";
			sqlCmd = string.Format(sqlCmd, Translation.Current.Language, seg.Replace("'","''"), Translation.Current.Language, tsg.Replace("'","''"), Translation.Current.Language, typ.Replace("'","''"), Translation.Current.Language);

			GetArtikelsFromDb(artikelListView, sqlCmd);
		}

		/// <summary>
		/// Matches articles whose number or long text contains the pattern, new business or not,
		/// capped at 100 rows.
		/// </summary>
		public void GetArtikels(ListView artikelListView, string seachPattern)
		{
			// Basis_XML- Daten
			string pattern = seachPattern.Replace("'", "''");
			string sqlCmd = string.Format("SELECT TOP 100 * FROM Basis_Export_ISC_Tool WHERE matnr LIKE '%{0}%' OR ltext_{1} LIKE '%{2}%'", pattern, Translation.Current.Language, pattern);

			GetArtikelsFromDb(artikelListView, sqlCmd);
		}

		/// <summary>
		/// Takes the shop price of the first article whose number ends with matnr. When
		/// withKondition names a margen column, the price is multiplied by the factor from
		/// GetKondition, then rounded. Example: a shop price of 100 with a column value of "10"
		/// gives 110 for "marge" and 90 for any other column. Returns 0 when no row matches or the
		/// lookup fails.
		/// </summary>
		public double GetArtikelPrice(string matnr, string withKondition)
		{
			double preis = 0;

			try
			{
				// A suffix match, as in CopyDbArticleToTable: a stored number with leading zeros
				// matches, one that holds matnr elsewhere than at its end does not.
				string sqlCmd = string.Format("SELECT TOP 1 * FROM Basis_Export_ISC_Tool WHERE matnr LIKE '%{0}'", matnr.Replace("'", "''"));

				OleDbDataReader readerArtikel = GetDataReader(sqlCmd);
				while (readerArtikel.Read())
				{
					preis = readerArtikel.GetDouble(readerArtikel.GetOrdinal("Preis_Shop"));
					if (withKondition != string.Empty)
					{
						double kondVal = GetKondition(withKondition, readerArtikel.GetString(readerArtikel.GetOrdinal("TSG_D")));
                        preis = preis * kondVal;
					}
					
					// Wert runden
					preis = RoundValue(preis);
				}
				readerArtikel.Close();
			}
			catch (Exception e)
			{
				string errorMsg = string.Format("!!!BL.Pricedata:GetArtikelPrice matnr='{1}' failed, exception: {0}", e.Message, matnr);
				Tracer.Current.WriteTracePoint(errorMsg);
			}
			return preis;
		}

		/// <summary>
		/// Fills one item per row: an empty first column, the article number without leading zeros,
		/// the long text in the current language, and the shop price times the product-group
		/// margin, rounded and shown with two decimals. The view is cleared first, so after a
		/// failure it keeps the rows added so far. The connection is closed in every case.
		/// </summary>
		private void GetArtikelsFromDb(ListView artikelListView, string sqlCmd)
		{
			string artikelnummer = "";

			try
			{
				artikelListView.Items.Clear();

				OleDbDataReader readerArtikel = GetDataReader(sqlCmd);
				while (readerArtikel.Read())
				{
					artikelnummer = readerArtikel.GetString(readerArtikel.GetOrdinal("matnr"));
					// fuehrende Nullen aus MATNR loeschen
					int i = 0; while (artikelnummer[i] == '0') { i++; }
					// Example: "000012345" becomes "12345".
					artikelnummer = artikelnummer.Remove(0, i);

					ListViewItem item = new ListViewItem("");
					item.SubItems.Add(artikelnummer);

					string bezeichnung = readerArtikel.GetString(readerArtikel.GetOrdinal("ltext_" + Translation.Current.Language));
					item.SubItems.Add(bezeichnung);

					// GetMarge returns 1 when the group has no margin, so the shop price is then
					// shown only rounded.
					double marge = GetMarge(readerArtikel.GetString(readerArtikel.GetOrdinal("TSG_D")));
					double preis = readerArtikel.GetDouble(readerArtikel.GetOrdinal("Preis_Shop")) * marge;
					
					// Wert runden
					preis = RoundValue(preis);
					item.SubItems.Add(preis.ToString("F2"));

					artikelListView.Items.Add(item);
				}
				readerArtikel.Close();
			}
			catch (Exception e)
			{
				string errorMsg = string.Format("!!!BL.Pricedata:GetArtikelsFromDb matnr='{1}' failed, exception: {0}", e.Message, artikelnummer);
				Tracer.Current.WriteTracePoint(errorMsg);
			}
			CloseDB();
		}

		/// <summary>
		/// Rounds to the nearest 0.05. The value is scaled into units of 0.05 (× 0.2), rounded to
		/// two decimals, then scaled back and rounded again. Example: 12.34 → 2.468 → 2.47 → 12.35.
		/// Math.Round without a mode rounds midpoints to even.
		/// </summary>
		public double RoundValue(double value)
		{
			// Wert runden
			value = Math.Round(value * 200.0 / 1000.0, 2);
			value = Math.Round(value * 5.0, 2);
			return value;
		}

		/// <summary>
		/// Keeps the margen table in step with the product groups of the price list. Each group
		/// missing from margen is inserted with an empty margin. Every margen row above id 1 whose
		/// group no longer occurs in the price list is deleted. Margen is read and written through
		/// Basedata, the price list through this connection, which is closed at the end.
		/// </summary>
		public void AdjustProductGroups()
		{
			try
			{
				// The IN list is built as 'a','b', and then the trailing comma is replaced by the
				// closing parenthesis.
				string sqlCmd = "SELECT DISTINCT TSG_D, TSG_F, TSG_I FROM Basis_Export_ISC_Tool WHERE TSG_D NOT IN (";
				OleDbDataReader reader = Basedata.Current.GetDataReader("SELECT TSG_D FROM Margen");
				while (reader.Read())
				{
					sqlCmd += string.Format("'{0}',", reader.GetString(0).Replace("'", "''"));
				}
				reader.Close();
				sqlCmd = sqlCmd.Remove(sqlCmd.Length - 1) + ")";	// ',' am Ende entfernen und ) anhängen 

				// neue Produktgruppen einfügen
				OleDbDataReader readerNew = GetDataReader(sqlCmd);
				while (readerNew.Read())
				{
					// The new row gets an empty marge, which GetKondition counts as 0 percent.
					string sqlIns = string.Format("INSERT INTO MARGEN (marge,tsg_d,tsg_f,tsg_i) VALUES('', '{0}', '{1}', '{2}')", readerNew.GetString(readerNew.GetOrdinal("TSG_D")).Replace("'","''"), readerNew.GetString(readerNew.GetOrdinal("TSG_F")).Replace("'","''"), readerNew.GetString(readerNew.GetOrdinal("TSG_I")).Replace("'","''"));
					Basedata.Current.ExecuteCommand(sqlIns);
				}
				readerNew.Close();

				// hinfaellige Produktgruppen löschen
				sqlCmd = "DELETE FROM margen WHERE id > 1 AND tsg_d NOT IN (";
				// The id > 1 condition keeps the row with id 1 whatever its group.
				OleDbDataReader readerDel = GetDataReader("SELECT DISTINCT TSG_D FROM Basis_Export_ISC_Tool");
				while (readerDel.Read())
				{
					sqlCmd += string.Format("'{0}',", readerDel.GetString(0).Replace("'","''"));
				}
				sqlCmd = sqlCmd.Remove(sqlCmd.Length - 1) + ")";	// ',' am Ende entfernen und ) anhängen 
				Basedata.Current.ExecuteCommand(sqlCmd);
			}
			catch (Exception e)
			{
				string errorMsg = string.Format("!!!BL.Pricedata:AdjustProductGroups failed, exception: {0}", e.Message);
				Tracer.Current.WriteTracePoint(errorMsg);
			}
			CloseDB();
		}

		#region Aastra

		/// <summary>
		/// Fetches the configuration stored under guid from the Aastra web service, with URL and
		/// credentials from the settings. The XML answer is saved to data\aastraImport.xml. Each
		/// hleipo/component adds its count of the article whose idnlf is its localLeipoNrBuy.
		/// calcSum is true, so components that repeat an article add up. Returns false if the
		/// request, parsing or saving throws.
		/// </summary>
		public bool ImportFromAastra(DataTable artikel, string guid)
		{
			try
			{
				string tpassURL = Configuration.Current.GetEinstellung("URLAastra");
				string par = string.Format("saplogin=true&username={0}&password={1}&changeMode=getConfig&sapoffer={2}", Configuration.Current.GetEinstellung("AastraUser"), Configuration.Current.GetEinstellung("AastraPw"), guid);

				string strRet = Configuration.Current.HttpPost(tpassURL, par);
				XmlDocument postResponse = new XmlDocument();
				// Without a resolver, the document loads without fetching external entities or
				// DTDs.
				postResponse.XmlResolver = null;
				postResponse.LoadXml(strRet);
				postResponse.Save(Path.Combine(Configuration.Current.DataPath, Path.Combine("data", "aastraImport.xml")));

				XmlNodeList nodes = postResponse.DocumentElement.SelectNodes("//hleipo/component");
				foreach (XmlNode node in nodes)
				{
					XmlNode rootnode = node.SelectSingleNode("localLeipoNrBuy");
					string idnlf = rootnode.InnerText;
					rootnode = node.SelectSingleNode("count");
					string menge = rootnode.InnerText;

					CopyDbArticleToTable(artikel, menge, "", idnlf, "", true);
				}
				return true;
			}
			catch (Exception e)
			{
				string errorMsg = string.Format("!!!BL.Pricedata:ImportFromAastra failed, exception: {0}", e.Message);
				Tracer.Current.WriteTracePoint(errorMsg);
				return false;
			}
		}

		#endregion

		#region PM 500

		/// <summary>
		/// Each line holds idnlf, quantity and description, separated by commas. calcSum is false,
		/// so a repeated article keeps the quantity of its last line. A line with fewer than three
		/// fields ends the import with false, and the articles of earlier lines stay added.
		/// </summary>
		public bool ImportFromPM500(DataTable artikel, string importFilename)
		{
			StreamReader file = null;
			try
			{
				file = File.OpenText(importFilename);
				string line;
				while ((line = file.ReadLine()) != null) 
				{
					string[] values = line.Split(new char[] {','});
					CopyDbArticleToTable(artikel, values[1], "", values[0], values[2], false);
				}
				file.Close();
                return true;
			}
			catch (Exception e)
			{
				if (file != null) file.Close();
				string errorMsg = string.Format("!!!BL.Pricedata:ImportFromPM500 '{0}' failed, exception: {1}", importFilename, e.Message);
				Tracer.Current.WriteTracePoint(errorMsg);
				return false;
			}
		}

		#endregion

		#region Siemens

		/// <summary>
		/// Each line holds the quantity first and the idnlf second, separated by semicolons.
		/// </summary>
		public bool ImportFromSiemens(DataTable artikel, string importFilename)
		{
			StreamReader file = null;
			try
			{
				file = File.OpenText(importFilename);
				// This first line is read and dropped as a header.
				string line = file.ReadLine();
				while ((line = file.ReadLine()) != null) 
				{
					string[] values = line.Split(new char[] {';'});
					CopyDbArticleToTable(artikel, values[0], "", values[1], "", false);
				}
				file.Close();
				return true;
			}
			catch (Exception e)
			{
				if (file != null) file.Close();
				string errorMsg = string.Format("!!!BL.Pricedata:ImportFromSiemens '{0}' failed, exception: {1}", importFilename, e.Message);
				Tracer.Current.WriteTracePoint(errorMsg);
				return false;
			}
		}

		#endregion

		#region Alcatel

		/// <summary>
		/// calcSum is false, so a repeated article keeps the last quantity read.
		/// </summary>
		public bool ImportFromActis(DataTable artikel, string importFilename)
		{
			StreamReader file = null;
			try
			{
				file = File.OpenText(importFilename);
				string line;
				while ((line = file.ReadLine()) != null)
				{
					// Only lines whose second character is '2' are article lines. Splitting on '"'
					// puts the quoted fields at odd indexes: 7 is the description, 9 the quantity
					// and 13 the idnlf. A shorter line, such as a blank one, is no article line.
					if (line.Length > 1 && line.Substring(1,1) == "2")
					{
						string[] values = line.Split(new char[] {'"'});
						CopyDbArticleToTable(artikel, values[9], "", values[13], values[7], false);
					}
				}
				file.Close();
				return true;
			}
			catch (Exception e)
			{
				if (file != null) file.Close();
				string errorMsg = string.Format("!!!BL.Pricedata:ImportFromActis '{0}' failed, exception: {1}", importFilename, e.Message);
				Tracer.Current.WriteTracePoint(errorMsg);
				return false;
			}
		}

		#endregion

		#region allgemein

		/// <summary>
		/// Looks an article up by a suffix match on matNr when one is given, else by exact idnlf.
		/// An article missing from the price list is shown in a message box and traced, and nothing
		/// is added. A new article gets its texts, VAT and the shop price times its product-group
		/// margin. Its assembly and planning prices are multiplied by the margin of the group
		/// "Projektierung und Montage". If the table already holds that number, calcSum chooses
		/// between adding the quantity and replacing it.
		/// </summary>
		public void CopyDbArticleToTable(DataTable artikel, string menge, string matNr, string idnlf, string bezeichnung, bool calcSum)
		{
			try
			{
				// MATNR kann, muss aber nicht gefüllt sein
				string sqlCmd;
				string missingArtikel;
				if (matNr != "")
				{
					sqlCmd = string.Format("SELECT * FROM Basis_Export_ISC_Tool WHERE matnr LIKE '%{0}'", matNr.Replace("'", "''"));
					missingArtikel = matNr;
				}
				else
				{
					sqlCmd = string.Format("SELECT * FROM Basis_Export_ISC_Tool WHERE idnlf = '{0}'", idnlf.Replace("'", "''"));
					missingArtikel = idnlf;
				}
				missingArtikel = missingArtikel + ", " + bezeichnung;
			
				// Example: idnlf "A1" with description "Phone" is reported as "A1, Phone".
				OleDbDataReader reader = GetDataReader(sqlCmd);
				if (!reader.HasRows)
				{
					// fehlenden Artikel anzeigen
					MessageBox.Show(missingArtikel, Translation.Current.GetCaption("frm_project", "frArtikel"), MessageBoxButtons.OK, MessageBoxIcon.Question);
					Tracer.Current.WriteTracePoint(string.Format("!!BL.Pricedata:CopyDbArticleToTable {0} missing", missingArtikel));
					reader.Close();
					return;
				}
				// Only the first matching row is used.
				reader.Read();

				// fuehrende Nullen aus MATNR loeschen
				matNr = reader.GetString(reader.GetOrdinal("MATNR"));
				int i = 0; while (matNr[i] == '0') { i++; }
				matNr = matNr.Remove(0, i);

				// besondere Preise für Montagezeit setzen
				double marge = GetMarge("Projektierung und Montage");
				// A quantity that is not an integer throws here and is traced, so nothing is added
				// or changed.
				int iMenge = int.Parse(menge);

				// pruefen, ob Datensatz schon bekannt ist
				DataRow[] rows = artikel.Select(string.Format("MATNR='{0}'", matNr));
				// The lookup uses the number after zero stripping, the same form stored in rows
				// added here.
				if (rows.Length == 0)
				{
					double marge2 = GetMarge(reader.GetString(reader.GetOrdinal("tsg_d")));

					DataRow dr = artikel.NewRow();
					dr["matnr"] = matNr;
					dr["menge"] = iMenge;
					string artikelBezeichnung = reader.GetString(reader.GetOrdinal("ltext_" + Translation.Current.Language));
                    if (artikelBezeichnung.Length > 255)
                    {
                        // Limit of 255 chars
                        artikelBezeichnung = artikelBezeichnung.Substring(0, 255);
                    }
					dr["makt_"] = artikelBezeichnung;
					dr["ltext_d"] = reader.GetString(reader.GetOrdinal("ltext_d"));
					dr["ltext_f"] = reader.GetString(reader.GetOrdinal("ltext_f"));
					dr["ltext_i"] = reader.GetString(reader.GetOrdinal("ltext_i"));
					dr["mvgr1"] = reader.GetString(reader.GetOrdinal("mvgr1"));
					dr["garantie"] = Basedata.Current.GetReaderString(reader, "garantie");
					dr["mwst"] = reader.GetDouble(reader.GetOrdinal("mwst"));
					dr["pr00"] = reader.GetDouble(reader.GetOrdinal("Preis_Shop")) * marge2;
					dr["sempreis_mt_crse"] = reader.GetDouble(reader.GetOrdinal("sempreis_mt_crse"));
					dr["sempreis_mt_crsy"] = reader.GetDouble(reader.GetOrdinal("sempreis_mt_crsy"));
					// Tier price for the imported quantity, which is 0 when no tier fits.
					dr["montage"] = GetStaffelPreis(iMenge, matNr) * marge;
					dr["sempreis_ti_plan"] = reader.GetDouble(reader.GetOrdinal("sempreis_ti_smart_projecting")) * marge;
					dr["lg"] = reader.GetInt32(reader.GetOrdinal("lg"));
					dr["idnlf"] = reader.GetString(reader.GetOrdinal("idnlf"));
					dr["options"] = "";
					artikel.Rows.Add(dr);
				}
				else
				{
					// Example: an existing quantity of 2 and menge "3" give 5 with calcSum,
					// otherwise 3.
					if (calcSum)
                        rows[0]["menge"] = (int)rows[0]["menge"] + int.Parse(menge);
					else
                        rows[0]["menge"] = int.Parse(menge);
				}
				reader.Close();
			}
			catch (Exception e)
			{
				string errorMsg = string.Format("!!!BL.Pricedata:CopyDbArticleToTable failed, exception: {0}", e.Message);
				Tracer.Current.WriteTracePoint(errorMsg);
			}
		}

		/// <summary>
		/// Returns kbetr of the first row whose matnr ends with matNr, or 0 when none matches.
		/// </summary>
		public double GetGrundpauschale(string matNr)
		{
			double grundpausch = 0;
			string sqlCmd = string.Format("SELECT kbetr FROM H_Basispreis_DL_ISC WHERE matnr LIKE '%{0}'", matNr.Replace("'", "''"));
			OleDbDataReader reader = GetDataReader(sqlCmd);
			if (reader.HasRows)
			{
				reader.Read();
				grundpausch = reader.GetDouble(0);
			}
			reader.Close();
			return grundpausch;
		}

		/// <summary>
		/// Tiers are read from the largest quantity down, and the first tier not above menge gives
		/// the price. Example: with tiers 1, 10 and 50, menge 12 skips 50 and takes the price of
		/// tier 10. Menge 0 matches no tier and returns 0.
		/// </summary>
		public double GetStaffelPreis(int menge, string matNr)
		{
			double preis = 0;
			string sqlCmd = string.Format("SELECT menge, montage_neu FROM H_DL_Preise_Staffel WHERE matnr LIKE '%{0}' ORDER BY menge DESC", matNr.Replace("'", "''"));
			OleDbDataReader reader = GetDataReader(sqlCmd);
			while (reader.Read())
			{
				// nächstliegende Menge suchen
				double staffelMenge = reader.GetDouble(0);
				if (menge >= staffelMenge)
				{
					preis = reader.GetDouble(1);
					break;
				}
			}
			reader.Close();
			return preis;
		}

		/// <summary>
		/// For type 2 with wrtZuschlag, walks the surcharge rows by ascending basis and returns the
		/// percentage of the first row whose basis exceeds crSY, or of the last row if none does.
		/// Example: rows (1000, 5) and (5000, 3) with crSY 4000 give 0.03. Any other combination
		/// reads column field of Wartung_Prozente for typ. Percentages are divided by 100; no row
		/// or a failure gives 0.
		/// </summary>
		public double GetWartungsFaktor(int typ, string field, double crSY)
		{
			double val = 0;

			try
			{
				if (typ == 2 && field == "wrtZuschlag")
				{
					string sqlCmd = "SELECT * FROM Wartung_Premium_Zuschlag ORDER BY wrtBasis";
					OleDbDataReader reader = GetDataReader(sqlCmd);
					while (reader.Read())
					{
						double crvalue = reader.GetDouble(0);
						val = reader.GetDouble(1) / 100;
						if (crvalue > crSY)
						{
							break;
						}
					}
					reader.Close();
				}
				else
				{
					string sqlCmd = string.Format("SELECT {0} FROM Wartung_Prozente WHERE wrtTyp = {1}", field, typ);
					OleDbDataReader reader = GetDataReader(sqlCmd);
					if (reader.HasRows)
					{
						reader.Read();
						val = reader.GetDouble(0) / 100;
					}
					reader.Close();
				}
			}
			catch (Exception e)
			{
				string errorMsg = string.Format("!!!BL.Pricedata:GetWartungsFaktor failed, exception: {0}", e.Message);
				Tracer.Current.WriteTracePoint(errorMsg);
			}
			return val;
		}

		/// <summary>
		/// Turns the group's margin percentage into a factor: "15" gives 1.15. A group without a
		/// margen row gives 1. A value that fails to parse is traced and also gives 1, since val
		/// changes only after a successful parse.
		/// </summary>
		public double GetMarge(string tsg)
		{
			double val = 1;
			OleDbDataReader reader = null;
			
			try
			{
				string sqlCmd = string.Format("SELECT marge FROM margen WHERE TSG_D = '{0}'", tsg.Replace("'", "''"));
				reader = Basedata.Current.GetDataReader(sqlCmd);
				if (reader.HasRows)
				{
					reader.Read();
					string marge = reader.GetString(0);
                    val += double.Parse(marge) / 100;
				}
				reader.Close();
			}
			catch (Exception e)
			{
				if (reader != null) reader.Close();
				string errorMsg = string.Format("!!!BL.Pricedata:GetMarge failed, exception: {0}", e.Message);
				Tracer.Current.WriteTracePoint(errorMsg);
			}
			return val;
		}

		/// <summary>
		/// Reads the column named by kondition for the group. For "marge" the percentage raises the
		/// factor; for any other column it lowers it. An empty value counts as 0. Example: "10"
		/// gives 1.10 for marge and 0.90 otherwise. No row or a failure gives 1.
		/// </summary>
		private double GetKondition(string kondition, string tsg)
		{
			double val = 1;

			string sqlCmd = string.Format("SELECT {0} FROM margen WHERE TSG_D = '{1}'", kondition, tsg.Replace("'", "''"));
			try
			{
				OleDbDataReader reader = Basedata.Current.GetDataReader(sqlCmd);
				if (reader.HasRows)
				{
					reader.Read();
					string prozent = reader.GetString(0);
					if (prozent == string.Empty)
						prozent = "0";
					if (kondition == "marge")
					{
                        val += double.Parse(prozent) / 100;
					}
					else
					{
                        val -= double.Parse(prozent) / 100;
					}
				}
				reader.Close();
			}
			catch (Exception e)
			{
				string errorMsg = string.Format("!!!BL.Pricedata:GetKondition {1} failed, exception: {0}", e.Message, sqlCmd);
				Tracer.Current.WriteTracePoint(errorMsg);
			}
			return val;
		}

		#endregion
	}
}
