using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Twi.Tracer;
using WELRIVEX.BusinessLogic;
using WELRIVEX.net;
using Xunit;

namespace WELRIVEX.Tests
{
    /// <summary>The program's forms driven as the program joins them: controls set, private handlers invoked.</summary>
    public class FormTests
    {
        /// <summary>
        /// Controls and handlers are private instance members of the forms.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        public FormTests()
        {
            // xUnit builds a new instance for every test, so each test starts on a fresh test
            // root.
            TestRoot.Fresh(true);
        }

        private static T Ctl<T>(object form, string name)
        {
            // GetField returns null for an unknown name, so a renamed control fails here with a
            // NullReferenceException.
            return (T)form.GetType().GetField(name, Private).GetValue(form);
        }

        private static object Call(object form, string method, params object[] args)
        {
            try
            {
                return form.GetType().GetMethod(method, Private).Invoke(form, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception with its original stack trace, so a failing
                // test reports the handler's error rather than reflection's
                // TargetInvocationException wrapper.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                // Never reached, because Throw() does not return, but C# still needs this path to
                // end in a throw or a return.
                throw;
            }
        }

        private static void Click(object form, string handler)
        {
            // Handlers get the form as sender and empty event args.
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>Clicks as Click does and closes each message box the click shows; returns the last one's text.</summary>
        private static string ClickAnswering(object form, string handler)
        {
            string message = null;
            // This is a Windows Forms timer, so Tick runs on this thread inside the message box's
            // modal loop. That loop pumps messages while the handler is still blocked in the
            // click.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                // ToArray takes a snapshot first, because closing a form changes
                // Application.OpenForms while it is being enumerated. A message box is any open
                // form with a private msgbox_text field.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().GetField("msgbox_text", Private) != null).ToArray())
                {
                    message = (string)box.GetType().GetField("msgbox_text", Private).GetValue(box);
                    box.Close();
                }
            };
            closer.Start();
            Click(form, handler);
            // Stops the closer so it cannot close boxes shown later. If the click showed no box,
            // the method returns null.
            closer.Dispose();
            return message;
        }

        private static int Scalar(string sql)
        {
            IDataReader reader = Basedata.Current.GetDataReader(sql);
            // Read's result is not checked, so an empty result fails on reader[0].
            reader.Read();
            int value = Convert.ToInt32(reader[0]);
            reader.Close();
            return value;
        }

        private static DataTable Table(string sql)
        {
            DataTable table = new DataTable();
            Basedata.Current.GetCustomDataAdapter(sql).Fill(table);
            return table;
        }

        private static string ReadShared(string file)
        {
            // The log is read with FileShare.ReadWrite because the tracer may still hold it open
            // for writing.
            using (StreamReader reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }

        private static bool Listening(int port)
        {
            try
            {
                // Only a listener accepts the connection; a refused connect throws
                // SocketException.
                using (new TcpClient("127.0.0.1", port))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>Customer 1, operator 1 and an offer with two price-list articles and one partner article (mvgr1 999).</summary>
        private static int Offer(string sprache, int flags, string contractCreated)
        {
            Basedata.Current.ExecuteCommand("INSERT INTO Kunden (firma, vorname, name, strasse, plz, ort) VALUES ('Filler AG', 'Urs', 'Filler', 'Weg 1', 8000, 'Zürich')");
            Basedata.Current.ExecuteCommand("INSERT INTO Sachbearbeiter (name, telefon) VALUES ('Muster', '031 000 00 00')");
            // flags must be 0 or 1. With 1, kauf, wartung, wartungTyp and installationOhne are 1
            // and WartungCRSE is 0; with 0 it is the reverse.
            Basedata.Current.ExecuteCommand(string.Format(
                "INSERT INTO Projekt (name, kundenId, sachbearbeiterId, erstellt, sprache, anlageStrasse, anlagePLZ, anlageOrt, wartung, wartungTyp, reduktionPostservice, WartungCRSE, kauf, projektierungOhne, installationOhne, ContractCreated, guid, montage, showDetails) " +
                "VALUES ('Zentrale Bern', 1, 1, '01.01.2020', '{0}', 'Bahnhofplatz 3', '3011', 'Bern', {1}, {1}, 0, 1 - {1}, {1}, 0, {1}, '{2}', 'guid-original', 0, 0)", sprache, flags, contractCreated));
            // Taken as MAX(ID) right after the insert. Customer and operator ID 1 are hard-coded,
            // which fits the first rows of a fresh database.
            int id = Scalar("SELECT MAX(ID) FROM Projekt");
            Basedata.Current.ExecuteCommand(string.Format(
                "INSERT INTO Artikel (projektid, menge, matnr, idnlf, makt_, mvgr1, pr00, options) VALUES " +
                "({0}, 3, '10012345', '20350101', 'Aastra 415', '100', 2268, ''), ({0}, 2, '10050101', '20710101', 'Schnurlos', '100', 150, ''), ({0}, 1, 'P-1', '', 'Partnerkabel', '999', 40, '')", id));
            return id;
        }

        [Fact]
        public void Main_StartTracesCaptionsListsProjectsAndServesUntilClosed()
        {
            int id = Offer("0", 0, "");
            string log = Path.Combine(TestRoot.Dir, "Log", string.Format("PP_{0:yyyyMMdd}.log", DateTime.Now));
            string old = Path.Combine(TestRoot.Dir, "Log", "PP_20000101.log");
            File.WriteAllText(old, "old");
            // Back-dated by 31 days, so the load's cleanup must delete it.
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-31));
            // Only text written after this length is checked, so lines left by earlier tests
            // cannot satisfy the asserts.
            int logged = ReadShared(log).Length;
            frm_main main = new frm_main();
            try
            {
                Click(main, "frm_main_Load");
                Assert.True(Ctl<System.Windows.Forms.Timer>(main, "checkTimer").Enabled);
                // Stopped so its ticks cannot run during the rest of the test.
                Ctl<System.Windows.Forms.Timer>(main, "checkTimer").Enabled = false;
                Assert.Contains("Program start", ReadShared(log).Substring(logged));
                Assert.False(File.Exists(old));

                Assert.Equal(Translation.Current.GetCaption("frm_main", "frmTitle"), main.Text);
                Assert.Equal("Datei", Ctl<ToolStripMenuItem>(main, "mnu_file").Text);
                ListView list = Ctl<ListView>(main, "lvProject");
                Assert.Equal(Translation.Current.GetCaption("frm_main", "lvhProject"), list.Columns[1].Text);
                MenuStrip menu = main.Controls.OfType<MenuStrip>().Single();
                string[] captions = menu.Items.Cast<ToolStripMenuItem>().SelectMany(m => new[] { m }.Concat(m.DropDownItems.OfType<ToolStripMenuItem>())).Select(m => m.Text)
                    .Concat(list.Columns.Cast<ColumnHeader>().Skip(1).Select(c => c.Text)).ToArray();
                // Covers the top-level menus, their direct items, and every list column but the
                // first.
                Assert.DoesNotContain(captions, c => c.StartsWith("?"));

                ListViewItem item = list.Items.Cast<ListViewItem>().Single();
                Assert.Equal(new[] { id.ToString(), "Zentrale Bern", "Muster", "01.01.2020", "", "Filler AG", "Filler" }, item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                Assert.True(item.Selected);
                Assert.True(Ctl<ToolStripMenuItem>(main, "mnu_modify").Enabled);

                Basedata.Current.ExecuteCommand("INSERT INTO Projekt (ID, name) VALUES (10, 'Filiale')");
                Assert.NotEqual(IntPtr.Zero, list.Handle); // the shown window's list has one; only then does it sort
                Call(list, "OnColumnClick", new ColumnClickEventArgs(0));
                // The reload must pick up row 10, keep the order chosen by the header click, and
                // reselect the project passed in.
                Call(main, "RefreschProjectList", id);
                Assert.Equal(new[] { "10", id.ToString() }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(id.ToString(), list.SelectedItems.Cast<ListViewItem>().Single().Text);

                // The web server may come up after the load returns, so this polls for up to 50 ×
                // 50 ms = 2.5 s.
                for (int i = 0; i < 50 && !Listening(Configuration.Current.WebPort); i++)
                {
                    Thread.Sleep(50);
                }
                Assert.True(Listening(Configuration.Current.WebPort), "web server");
                // Closing must stop the web server and trace the program exit.
                Call(main, "frm_main_FormClosed", main, new FormClosedEventArgs(CloseReason.UserClosing));
                Assert.False(Listening(Configuration.Current.WebPort), "web server stopped");
                Assert.Contains("Program exit", ReadShared(log).Substring(logged));
            }
            finally
            {
                // Runs even when an assertion fails, so later tests again get a tracer writing to
                // the test root's Log folder.
                Tracer.Current.Create(true, false, Path.Combine(TestRoot.Dir, "Log"), "PP", "tests");
                main.Dispose();
            }
        }

        [Fact]
        public void Project_NewOfferWithArticles_WritesProjectArticlesAndView()
        {
            Basedata.Current.ExecuteCommand("INSERT INTO Kunden (firma, vorname, name) VALUES ('Filler AG', 'Urs', 'Filler')");
            Basedata.Current.ExecuteCommand("INSERT INTO Sachbearbeiter (name) VALUES ('Muster')");
            frm_project form = new frm_project("", false);
            // Shown first, because a data-bound combo box only accepts SelectedValue once it has a
            // binding context.
            form.Show();
            Ctl<TextBox>(form, "txtName").Text = "Zentrale Bern";
            Ctl<ComboBox>(form, "cboKunde").SelectedValue = 1;
            Ctl<ComboBox>(form, "cboSachbearbeiter").SelectedValue = 1;
            foreach (string[] article in new[] { new[] { "10012345", "3" }, new[] { "10050101", "2" } })
            {
                Ctl<TextBox>(form, "txtSuche").Text = article[0];
                Click(form, "cmdSuche_Click");
                // The search must find exactly one article, and it has to be selected before the
                // add.
                Ctl<ListView>(form, "lvArtikel").Items.Cast<ListViewItem>().Single().Selected = true;
                Ctl<TextBox>(form, "txtMenge").Text = article[1];
                Click(form, "cmdAdd_Click");
            }
            Ctl<CheckBox>(form, "chkKauf").Checked = true;
            Ctl<CheckBox>(form, "chkWartung").Checked = true;
            Ctl<RadioButton>(form, "optWartung2").Checked = true;
            Ctl<RadioButton>(form, "optReduktion2").Checked = true;
            Click(form, "cmdUpdate_Click");

            // A successful save closes the form. ProjectId is still read afterwards.
            Assert.True(form.IsDisposed, "closed after saving");
            int id = form.ProjectId;
            Assert.True(id > 0);
            Hashtable project = Basedata.Current.GetHashTabele("Projekt", id.ToString());
            Assert.Equal("Zentrale Bern", project["name"]);
            Assert.Equal("1", project["kundenId"]);
            Assert.Equal("1", project["sachbearbeiterId"]);
            // These are the values the checked boxes and options above must store; the unchecked
            // ones stay 0.
            foreach (string[] field in new[] { new[] { "kauf", "1" }, new[] { "wartung", "1" }, new[] { "wartungTyp", "1" }, new[] { "WartungCRSE", "0" },
                new[] { "reduktionPostservice", "0" }, new[] { "projektierungOhne", "0" }, new[] { "sprache", "0" }, new[] { "ContractCreated", "" } })
            {
                Assert.True(field[1] == (string)project[field[0]], field[0] + ": " + project[field[0]]);
            }
            // Stored as today's short date in the current culture.
            Assert.Equal(DateTime.Today.ToShortDateString(), project["erstellt"]);
            Guid guid;
            Assert.True(Guid.TryParse((string)project["guid"], out guid));

            DataTable articles = Table("SELECT * FROM Artikel ORDER BY matnr");
            Assert.Equal(new[] { "10012345", "10050101" }, articles.Rows.Cast<DataRow>().Select(r => (string)r["matnr"]));
            Assert.Equal(new[] { 3, 2 }, articles.Rows.Cast<DataRow>().Select(r => (int)r["menge"]));
            Assert.All(articles.Rows.Cast<DataRow>(), r => Assert.Equal(id, (int)r["projektid"]));
            Assert.All(articles.Rows.Cast<DataRow>(), r => Assert.True((int)r["ID"] > 0));

            DataTable view = Table("SELECT * FROM projectview WHERE id = " + id);
            Assert.Equal("Filler AG", view.Rows[0]["firma"]);
            Assert.Equal("Zentrale Bern", view.Rows[0]["projekt.name"]);
            Assert.Equal("Muster", view.Rows[0]["sachbearbeiter.name"]);
        }

        [Fact]
        public void Project_CopyWritesANewOfferAndModifyShowsAndRewritesTheStoredOne()
        {
            // Language 1, all flags set and a contract date, so the copy has something to reset.
            int id = Offer("1", 1, "01.02.2020");
            frm_project copy = new frm_project(id.ToString(), true);
            copy.Show();
            Click(copy, "cmdUpdate_Click");

            int copyId = copy.ProjectId;
            Assert.NotEqual(id, copyId);
            Hashtable original = Basedata.Current.GetHashTabele("Projekt", id.ToString());
            Hashtable copied = Basedata.Current.GetHashTabele("Projekt", copyId.ToString());
            Assert.Equal("Zentrale Bern", copied["name"]);
            Assert.Equal("1", copied["kauf"]);
            Assert.Equal("1", copied["sprache"]);
            // A copy gets today's date, no contract date and a new GUID, and the original keeps
            // its own values.
            Assert.Equal(DateTime.Today.ToShortDateString(), copied["erstellt"]);
            Assert.Equal("", copied["ContractCreated"]);
            Assert.NotEqual("guid-original", copied["guid"]);
            Assert.NotEqual("", copied["guid"]);
            Assert.Equal("01.01.2020", original["erstellt"]);
            Assert.Equal("01.02.2020", original["ContractCreated"]);
            Assert.Equal("guid-original", original["guid"]);
            Func<int, string[]> articles = project => Table("SELECT * FROM Artikel WHERE projektid = " + project + " ORDER BY matnr")
                .Rows.Cast<DataRow>().Select(r => r["matnr"] + " x" + r["menge"]).ToArray();
            Assert.Equal(new[] { "10012345 x3", "10050101 x2", "P-1 x1" }, articles(id));
            Assert.Equal(articles(id), articles(copyId));
            // Three articles in each project, including the partner article.
            Assert.Equal(6, Scalar("SELECT COUNT(*) FROM Artikel"));

            frm_project modify = new frm_project(id.ToString(), false);
            modify.Show();
            Assert.Equal("Zentrale Bern", Ctl<TextBox>(modify, "txtName").Text);
            Assert.Equal("Bahnhofplatz 3", Ctl<TextBox>(modify, "txtAnlageStrasse").Text);
            Assert.True(Ctl<RadioButton>(modify, "opt_sprache_1").Checked);
            Assert.True(Ctl<CheckBox>(modify, "chkKauf").Checked);
            Assert.True(Ctl<CheckBox>(modify, "chkWartung").Checked);
            Assert.True(Ctl<RadioButton>(modify, "optWartung2").Checked);
            Assert.True(Ctl<CheckBox>(modify, "chkInstallationOhne").Checked);
            Assert.False(Ctl<CheckBox>(modify, "chkProjektierungOhne").Checked);
            Assert.True(Ctl<CheckBox>(modify, "chkContractCreated").Checked);
            Assert.Equal(3, Ctl<DataGridView>(modify, "dgArtikel").Rows.Count);
            Ctl<TextBox>(modify, "txtName").Text = "Zentrale Thun";
            Click(modify, "cmdUpdate_Click");
            Assert.Equal(id, modify.ProjectId);
            Assert.Equal(2, Scalar("SELECT COUNT(*) FROM Projekt"));
            Assert.Equal("Zentrale Thun", Basedata.Current.GetHashTabele("Projekt", id.ToString())["name"]);
            // Modify keeps the contract date that a copy clears.
            Assert.Equal("01.02.2020", Basedata.Current.GetHashTabele("Projekt", id.ToString())["ContractCreated"]);
        }

        [Fact]
        public void Project_ExportAndMaterialLists_OneEntryPerPriceListArticle()
        {
            int id = Offer("0", 0, "");
            string exported = Path.Combine(TestRoot.Dir, "Export", "Zentrale Bern.xml");
            // Deleted first, so a file left by an earlier run cannot pass the test.
            File.Delete(exported);
            frm_project form = new frm_project(id.ToString(), false);
            form.Show();
            Click(form, "cmdExport_Click");
            form.Dispose();

            XmlDocument export = new XmlDocument();
            export.Load(exported);
            Assert.Equal("Filler AG", export.SelectSingleNode("CONFIGURATION/OFFER/INSTALLATION_ADDRESS/COMPANYNAME").InnerText);
            Assert.Equal("Bahnhofplatz 3", export.SelectSingleNode("CONFIGURATION/OFFER/INSTALLATION_ADDRESS/STREET").InnerText);
            // Only the mvgr1 100 articles are exported; partner article P-1 is left out. The order
            // is sorted because the export fixes none.
            Assert.Equal(new[] { "10012345:3", "10050101:2" }, export.SelectNodes("CONFIGURATION/OILIST/OI").Cast<XmlNode>()
                .Select(oi => oi["ID"].InnerText + ":" + oi["QTY"].InnerText).OrderBy(s => s));

            string material = Path.Combine(TestRoot.Dir, "Export", "material");
            Basedata.Current.CreateMaterialLists(material, id.ToString());
            Assert.Equal(new[] { "\"2\",\"10050101\",\"20710101\",\"Schnurlos\"", "\"3\",\"10012345\",\"20350101\",\"Aastra 415\"" }, File.ReadAllLines(material + ".csv").OrderBy(s => s));
            // Each .txt line pads the quantity to 15 characters and the material number to 35.
            Assert.Equal(new[] { "2".PadRight(15) + "10050101".PadRight(35), "3".PadRight(15) + "10012345".PadRight(35) }, File.ReadAllLines(material + ".txt").OrderBy(s => s));
        }

        [Fact]
        public void Operators_GridAddedChangedAndDeletedRowsWrittenOnlyWhenEveryRowHasAName()
        {
            Basedata.Current.ExecuteCommand("INSERT INTO Sachbearbeiter (name, telefon) VALUES ('Muster', '031'), ('Weg', '032')");
            frm_sbList form = new frm_sbList();
            form.Show();
            DataGridView grid = Ctl<DataGridView>(form, "dgSachbearbeiter");
            grid.Rows[0].Cells[0].Value = "Meier";
            grid.Rows.RemoveAt(1);
            int added = grid.Rows.Add(null, "044");
            // Row "added" has no name, so the save is refused with one message. The database and
            // the form stay as they were.
            string message = ClickAnswering(form, "cmdUpdate_Click");
            Assert.Equal(Translation.Current.GetCaption("global", "mb_required") + Translation.Current.GetCaption("frm_sbList", "colName") + Translation.Current.GetTag("global", "mb_required"), message);
            Assert.False(form.IsDisposed);
            Assert.Equal(new[] { "Muster", "Weg" }, Table("SELECT * FROM Sachbearbeiter ORDER BY ID").Rows.Cast<DataRow>().Select(r => r["name"]));
            grid.Rows[added].Cells[0].Value = "Neu";
            // Saving twice checks that a row already written is not inserted again. The two rows
            // at the end prove it.
            Click(form, "cmdUpdate_Click");
            Click(form, "cmdUpdate_Click");
            // The Tag holds the written DataRow. The new row gets ID 3, not 2, because the deleted
            // row's ID is not reused.
            Assert.Equal(3, (int)((DataRow)grid.Rows[added].Tag)["ID"]);
            form.Dispose();

            DataTable table = Table("SELECT * FROM Sachbearbeiter ORDER BY ID");
            Assert.Equal(new[] { "1 Meier 031", "3 Neu 044" }, table.Rows.Cast<DataRow>().Select(r => r["ID"] + " " + r["name"] + " " + r["telefon"]));
            Assert.Null(Basedata.Current.GetHashTabele("Sachbearbeiter", "2"));
        }

        [Fact]
        public void Margins_EditedRowWrittenThroughTheListAndMarginListComplete()
        {
            Basedata.Current.ExecuteCommand("UPDATE Margen SET marge = '', einkauf = '' WHERE TSG_D = 'ASCOTEL'");
            Assert.False(Basedata.Current.IsMargenlistOk());
            frm_margenList list = new frm_margenList();
            list.Show();
            DataTable table = Ctl<DataTable>(list, "_dt");
            DataRow row = table.Select("TSG_D = 'ASCOTEL'").Single();

            // frm_marge writes into the DataRow itself; the database changes only with the adapter
            // update below.
            frm_marge edit = new frm_marge(row);
            edit.Show();
            Assert.Equal("ASCOTEL", Ctl<TextBox>(edit, "txtTSG").Text);
            Assert.Equal("", Ctl<TextBox>(edit, "txtMarge").Text);
            Ctl<TextBox>(edit, "txtMarge").Text = "20";
            Ctl<TextBox>(edit, "txtEinkauf").Text = "5";
            Click(edit, "cmdUpdate_Click");
            Assert.True(edit.IsDisposed, "closed after update");
            Assert.Equal("20", row["marge"]);
            Assert.Equal("5", row["einkauf"]);

            edit = new frm_marge(row);
            edit.Show();
            Ctl<TextBox>(edit, "txtMarge").Text = "30";
            Ctl<TextBox>(edit, "txtEinkauf").Text = "x";
            // A non-numeric purchase value is refused with this message, and the row keeps 20.
            Assert.Equal(Translation.Current.GetCaption("frm_margenlist", "mb_einkaufNumber"), ClickAnswering(edit, "cmdUpdate_Click"));
            edit.Dispose(); // cancelled
            Assert.Equal("20", row["marge"]);

            // cmdEdit_Click's steps after frm_marge's ShowDialog returns.
            Ctl<Jet.OleDb.OleDbDataAdapter>(list, "_da").Update(table);
            Call(list, "RefreshListview", row);
            ListViewItem item = Ctl<ListView>(list, "lvMargen").SelectedItems.Cast<ListViewItem>().Single();
            Assert.Equal(new[] { "ASCOTEL", "20", "5" }, item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            list.Dispose();
            Assert.Equal("20", Basedata.Current.GetHashTabele("Margen", row["ID"].ToString())["marge"]);
            Assert.True(Basedata.Current.IsMargenlistOk());
        }

        [Fact]
        public void Customers_EditAndDeleteWithNoRowSelectedDoNothing()
        {
            Basedata.Current.ExecuteCommand("INSERT INTO Kunden (firma, vorname, name) VALUES ('Filler AG', 'Urs', 'Filler')");
            frm_kundenList form = new frm_kundenList();
            form.Show();
            ListView list = Ctl<ListView>(form, "lvKunden");
            Assert.True(list.Items[0].Selected);
            list.SelectedItems.Clear();
            Click(form, "bn_edit_Click");
            // Plain Click is used here: nothing would close a message box, so a box shown by
            // either handler would block the test.
            Click(form, "cmdDelete_Click");
            form.Dispose();
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM Kunden"));
        }

        private static string[] Tags(TreeNode node)
        {
            return node.Nodes.Cast<TreeNode>().Select(n => (string)n.Tag).ToArray();
        }

        [Fact]
        public void Print_TreeFromFlagsAndLanguage_PrintsEachCheckedReportOnce()
        {
            int plain = Offer("0", 0, "");
            frm_print form = new frm_print(plain.ToString());
            form.Show();
            TreeView tree = Ctl<TreeView>(form, "tvReports");
            Assert.Equal(new[] { @"\TitelSeite_d.rpt", @"\Angebot_d.rpt;true" }, Tags(tree.Nodes[0].Nodes[0]));
            Assert.Equal(new[] { null, @"\Material_d.rpt", @"\Protokoll_d.rpt" }, Tags(tree.Nodes[0]));
            form.Dispose();

            int id = Offer("1", 1, "01.02.2020");
            form = new frm_print(id.ToString());
            form.Show();
            tree = Ctl<TreeView>(form, "tvReports");
            Assert.Equal(2, tree.Nodes.Count);
            TreeNode offer = tree.Nodes[0].Nodes[0], contract = tree.Nodes[0].Nodes[1];
            Assert.Equal(Translation.Current.GetCaption("frm_print", "optProject_0"), offer.Text);
            Assert.Equal(new[] { @"\TitelSeite_f.rpt", @"\Angebot_f.rpt;true", @"\Kauf_f.rpt;true", @"\Montage_f.rpt;true", @"\Wartung_f.rpt" }, Tags(offer));
            Assert.Equal(Translation.Current.GetCaption("frm_print", "optProject_1"), contract.Text);
            Assert.Equal(new[] { @"\TitelSeite_f.rpt", @"\Angebot_f.rpt;false", @"\Kauf_f.rpt;false", @"\Montage_f.rpt;false", @"\Wartung_f.rpt" }, Tags(contract));
            Assert.Equal(new[] { null, null, @"\Material_f.rpt", @"\Protokoll_f.rpt" }, Tags(tree.Nodes[0]));
            Assert.Equal(new[] { @"\LEB_f.pdf", @"\factsheet_f.pdf" }, Tags(tree.Nodes[1]));

            // Checking one report group checks all its children and unchecks the other group and
            // its children.
            contract.Checked = true;
            Assert.True(contract.Nodes.Cast<TreeNode>().All(n => n.Checked));
            offer.Checked = true;
            Assert.True(offer.Nodes.Cast<TreeNode>().All(n => n.Checked));
            Assert.False(contract.Checked || contract.Nodes.Cast<TreeNode>().Any(n => n.Checked));
            // Nodes[2] is the material report.
            tree.Nodes[0].Nodes[2].Checked = true;
            Ctl<TextBox>(form, "tbCopies").Text = "2";
            TextWriter console = Console.Out;
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            // Printing is observed through the lines it writes to standard output. The writer is
            // restored even if the click throws.
            try
            {
                Click(form, "bn_print_Click");
            }
            finally
            {
                Console.SetOut(console);
                form.Dispose();
            }
            string[] lines = printed.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).ToArray();
            // Five offer reports plus the material report give 6 lines, one per checked report.
            // Only the three tags ending in ";true" print isAngebot=true.
            Assert.Equal(6, lines.Length);
            Assert.All(lines, l => Assert.StartsWith("PrintToPrinter", l));
            Assert.All(lines, l => Assert.Contains("copies=2", l));
            Assert.All(lines, l => Assert.Contains("selection={Projekt.ID} = " + id, l));
            Assert.Equal(new[] { "TitelSeite_f.rpt", "Angebot_f.rpt", "Kauf_f.rpt", "Montage_f.rpt", "Wartung_f.rpt", "Material_f.rpt" },
                lines.Select(l => l.Substring(0, l.IndexOf(".rpt") + 4).Split('\\', '/').Last()));
            Assert.Equal(3, lines.Count(l => l.EndsWith("isAngebot=true")));
            Assert.DoesNotContain(lines, l => l.Contains("isAngebot=false"));
        }
    }
}
