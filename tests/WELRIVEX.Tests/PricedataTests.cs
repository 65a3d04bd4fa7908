/*
 * Exercises Pricedata against a small price list written into the test database. It covers
 * margined article prices, rounding, maintenance factors, base and tier service prices, copying
 * articles into an article table, three text import formats, the article tree and lists, and
 * syncing product groups into the margin table. xUnit builds a new instance per test, so the
 * constructor resets the test root and loads two test articles plus service, tier and maintenance
 * rows before every test. Articles supplies the empty table that the copy and import tests fill.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRIVEX.BusinessLogic;
using Xunit;

namespace WELRIVEX.Tests
{
    public class PricedataTests
    {
        public PricedataTests()
        {
            TestRoot.Fresh(true);
            // The DELETE before each maintenance insert replaces whatever those tables held, so
            // the steps and percentages here are the only ones.
            PriceList(
                "INSERT INTO Basis_Export_ISC_Tool (matnr, idnlf, GESCH, SEG_D, SEG_F, SEG_I, TSG_D, TSG_F, TSG_I, TYP_D, TYP_F, TYP_I, MAKT_D, MAKT_F, MAKT_I, ltext_d, ltext_f, ltext_i, Preis_Shop, mvgr1, garantie, mwst, sempreis_mt_crse, sempreis_mt_crsy, sempreis_ti_smart_projecting, lg) VALUES " +
                "('000000000099990001', 'T-1001', 'N', 'Testsegment', 'Segment test', 'Segmento test', 'Aastra Plan', 'Aastra Plan', 'Aastra Plan', 'Testtyp', 'Type test', 'Tipo test', 'Testgerät', 'Appareil test', 'Apparecchio test', 'Testgerät lang', 'Appareil test long', 'Apparecchio test lungo', 100, '100', '12', 8, 3, 4, 10, 1), " +
                "('000000000099990002', 'T-1002', 'N', 'Testsegment', 'Segment test', 'Segmento test', 'Aastra Plan', 'Aastra Plan', 'Aastra Plan', 'Testtyp', 'Type test', 'Tipo test', 'Testhörer', 'Combiné test', 'Ricevitore test', 'Testhörer lang', 'Combiné test long', 'Ricevitore test lungo', 50, '100', '12', 8, 1, 2, 5, 0);",
                "INSERT INTO H_Basispreis_DL_ISC VALUES ('000000000099990001', 45.5);",
                "INSERT INTO H_DL_Preise_Staffel VALUES ('000000000099990001', 1, 10), ('000000000099990001', 10, 8), ('000000000099990001', 50, 6);",
                "DELETE FROM Wartung_Premium_Zuschlag; INSERT INTO Wartung_Premium_Zuschlag VALUES (5000, 3), (1000, 5), (20000, 2);",
                "DELETE FROM Wartung_Prozente; INSERT INTO Wartung_Prozente (wrtTyp, wrtHardware, wrtSoftware, wrtZuschlag) VALUES (1, 8, 4, 0);");
        }

        /// <summary>
        /// Joins the statements into a script and has the sqlite3 tool read it into the price-list
        /// file, so the tests edit that file directly as a SQLite database.
        /// </summary>
        internal static void PriceList(params string[] statements)
        {
            string sql = Path.Combine(TestRoot.Dir, "pricelist-test.sql");
            File.WriteAllText(sql, string.Join("\n", statements));
            TestRoot.Run("sqlite3", string.Format("\"{0}\" \".read '{1}'\"", TestRoot.Data("Basis_Export_ISC_Tool.mdb"), sql));
        }

        /// <summary>
        /// Loads project 0's rows of Artikel; the tests treat the result as empty, so it serves as
        /// a target with the real column layout.
        /// </summary>
        internal static DataTable Articles()
        {
            DataTable articles = new DataTable();
            Basedata.Current.GetCustomDataAdapter("SELECT * FROM Artikel WHERE projektid = 0").Fill(articles);
            return articles;
        }

        [Fact]
        public void ArtikelPrice_ShopPriceTimesConditionRounded()
        {
            // Short numbers match the zero-padded stored matnr. Shop price 100 gives 100 with no
            // condition, 120 with "marge" and 95 with "einkauf"; unknown or truncated numbers give
            // 0.
            Assert.Equal(100, Pricedata.Current.GetArtikelPrice("99990001", ""));
            Assert.Equal(120, Pricedata.Current.GetArtikelPrice("99990001", "marge"));
            Assert.Equal(95, Pricedata.Current.GetArtikelPrice("99990001", "einkauf"));
            Assert.Equal(0, Pricedata.Current.GetArtikelPrice("12345678901234", "marge"));
            Assert.Equal(0, Pricedata.Current.GetArtikelPrice("9999000", ""));

            // The expected values fit rounding to the nearest 0.05: 12.34 goes up to 12.35, and
            // 12.32 goes down to 12.30.
            Assert.Equal(12.35, Pricedata.Current.RoundValue(12.34));
            Assert.Equal(12.3, Pricedata.Current.RoundValue(12.32));
        }

        [Fact]
        public void WartungsFaktor_PercentOfTypeOrPremiumStep()
        {
            // Type 1 reads the wrtHardware percentage 8 as the factor 0.08; type 0 has no row and
            // yields 0.
            Assert.Equal(0.08, Pricedata.Current.GetWartungsFaktor(1, "wrtHardware", 0));
            Assert.Equal(0, Pricedata.Current.GetWartungsFaktor(0, "wrtHardware", 0));
            // Premium steps are inserted out of order as 5000, 1000 and 20000. The expected
            // factors match the first threshold at or above the amount: 500 takes the 1000 step
            // (5%), 3000 the 5000 step (3%), and 50000, above every threshold, the 20000 step
            // (2%).
            Assert.Equal(0.05, Pricedata.Current.GetWartungsFaktor(2, "wrtZuschlag", 500));
            Assert.Equal(0.03, Pricedata.Current.GetWartungsFaktor(2, "wrtZuschlag", 3000));
            Assert.Equal(0.02, Pricedata.Current.GetWartungsFaktor(2, "wrtZuschlag", 50000));
        }

        [Fact]
        public void GrundpauschaleAndStaffelPreis_BasePriceOrTierPriceOrZero()
        {
            Assert.Equal(45.5, Pricedata.Current.GetGrundpauschale("99990001"));
            Assert.Equal(0, Pricedata.Current.GetGrundpauschale("99990002"));

            // Tiers start at 1, 10 and 50: quantity 49 falls in the tier from 10 (price 8), 50
            // reaches the last tier (price 6), and 0 lies below the first tier, giving 0.
            Assert.Equal(8, Pricedata.Current.GetStaffelPreis(49, "99990001"));
            Assert.Equal(6, Pricedata.Current.GetStaffelPreis(50, "99990001"));
            Assert.Equal(0, Pricedata.Current.GetStaffelPreis(0, "99990001"));
        }

        [Fact]
        public void CopyDbArticleToTable_AddsThenSumsOrReplacesQuantity()
        {
            DataTable articles = Articles();
            // The quantity arrives as text. Adding by matnr fills the price, service and text
            // columns from the price list: pr00 is the margined 120, and montage is 8 times the
            // same factor 1.2.
            Pricedata.Current.CopyDbArticleToTable(articles, "12", "99990001", "", "", true);
            DataRow row = articles.Rows.Cast<DataRow>().Single();
            Assert.Equal("99990001", row["matnr"]);
            Assert.Equal(12, (int)row["menge"]);
            Assert.Equal(120, (double)row["pr00"], 6);
            Assert.Equal(8 * 1.2, (double)row["montage"], 6);
            Assert.Equal("T-1001", row["idnlf"]);
            Assert.Equal("Testgerät lang", row["makt_"]);

            // This call names only idnlf yet hits the same row; with the last argument true the
            // quantity is added, 12 + 3 = 15.
            Pricedata.Current.CopyDbArticleToTable(articles, "3", "", "T-1001", "", true);
            Assert.Equal(15, (int)row["menge"]);
            // With false the new quantity replaces the old one, and no second row appears.
            Pricedata.Current.CopyDbArticleToTable(articles, "2", "99990001", "", "", false);
            Assert.Equal(2, (int)row["menge"]);
            Assert.Single(articles.Rows.Cast<DataRow>());
        }

        [Fact]
        public void ImportFormats_Pm500SiemensActis()
        {
            string dir = Path.Combine(TestRoot.Dir, "imports");
            Directory.CreateDirectory(dir);

            // Lines are comma-separated idnlf, quantity and text. T-1001 occurs twice and ends
            // with 3, not 5, so a later line overwrites the earlier quantity.
            File.WriteAllLines(Path.Combine(dir, "pm500.txt"), new[] { "T-1001,2,Testgerät", "T-1002,4,Testhörer", "T-1001,3,Testgerät" });
            DataTable articles = Articles();
            Assert.True(Pricedata.Current.ImportFromPM500(articles, Path.Combine(dir, "pm500.txt")));
            Assert.Equal(3, (int)articles.Select("idnlf = 'T-1001'")[0]["menge"]);
            Assert.Equal(4, (int)articles.Select("idnlf = 'T-1002'")[0]["menge"]);

            // Lines are semicolon-separated quantity then idnlf, after a header line that is not
            // imported.
            File.WriteAllLines(Path.Combine(dir, "siemens.csv"), new[] { "Menge;Sachnummer", "5;T-1002" });
            articles = Articles();
            Assert.True(Pricedata.Current.ImportFromSiemens(articles, Path.Combine(dir, "siemens.csv")));
            Assert.Equal(5, (int)articles.Rows.Cast<DataRow>().Single()["menge"]);

            // Fields are quoted and comma-separated, with the quantity fifth and idnlf seventh;
            // only the second line becomes a row, as the single-row assertion expects.
            File.WriteAllLines(Path.Combine(dir, "actis.txt"), new[] {
                "\"1\",\"Actis export\",\"x\",\"y\",\"7\",\"z\",\"T-1002\"",
                "\"2\",\"a\",\"b\",\"Testgerät\",\"6\",\"c\",\"T-1001\"" });
            articles = Articles();
            Assert.True(Pricedata.Current.ImportFromActis(articles, Path.Combine(dir, "actis.txt")));
            Assert.Equal(6, (int)articles.Rows.Cast<DataRow>().Single()["menge"]);
            Assert.Equal("T-1001", articles.Rows[0]["idnlf"]);

            // A missing file and a line with too few fields both make the import return false.
            Assert.False(Pricedata.Current.ImportFromPM500(articles, Path.Combine(dir, "missing.txt")));
            File.WriteAllLines(Path.Combine(dir, "broken.txt"), new[] { "T-1001" });
            Assert.False(Pricedata.Current.ImportFromPM500(articles, Path.Combine(dir, "broken.txt")));
        }

        [Fact]
        public void ArticleTreeAndLists_FromThePriceList()
        {
            // A non-empty install path adds a tagged import node under one group. The finally
            // block clears it again because Configuration is shared by all tests.
            Configuration.Current.SetEinstellung("instPathPM500", "/opt/pm500");
            try
            {
                TreeView tree = new TreeView();
                Pricedata.Current.GetNodes(tree);
                TreeNode root = tree.Nodes[0];
                // The root carries the translated caption, with segment nodes below it and product
                // group nodes below those.
                Assert.Equal(Translation.Current.GetCaption("frm_artikel", "tvNeugesch"), root.Text);
                TreeNode segment = root.Nodes.Cast<TreeNode>().Single(n => n.Text == "Testsegment");
                TreeNode group = segment.Nodes.Cast<TreeNode>().Single(n => n.Text == "Aastra Plan");
                Assert.Equal("Aastra", group.Nodes.Cast<TreeNode>().Single(n => n.Tag != null).Tag);
                TreeNode ascotel = root.Nodes.Cast<TreeNode>().SelectMany(s => s.Nodes.Cast<TreeNode>()).First(n => n.Text == "ASCOTEL");
                Assert.Contains(ascotel.Nodes.Cast<TreeNode>(), n => "PM500".Equals(n.Tag));
                Assert.DoesNotContain(root.Nodes.Cast<TreeNode>().SelectMany(s => s.Nodes.Cast<TreeNode>()).SelectMany(t => t.Nodes.Cast<TreeNode>()), n => "Actis".Equals(n.Tag));

                ListView list = new ListView();
                Pricedata.Current.GetArtikels(list, "Testsegment", "Aastra Plan", "Testtyp");
                // Subitem 1 shows matnr without its leading zeros, and subitem 3 shows the
                // margined price 120 in F2 format of the current culture.
                Assert.Equal(new[] { "99990001", "99990002" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                Assert.Equal((120.0).ToString("F2"), list.Items[0].SubItems[3].Text);

                // Adds 120 articles whose long text matches the search; the text search returns
                // 100 items, so results are capped, while a number search finds exactly one.
                PriceList(string.Join("\n", Enumerable.Range(0, 120).Select(i => string.Format(
                    "INSERT INTO Basis_Export_ISC_Tool (matnr, idnlf, GESCH, TSG_D, ltext_d, Preis_Shop) VALUES ('0000000000888{0:000}', 'S-{0}', 'N', 'Aastra Plan', 'Suchtreffer {0}', 1);", i))));
                Pricedata.Current.GetArtikels(list, "Suchtreffer");
                Assert.Equal(100, list.Items.Count);
                Pricedata.Current.GetArtikels(list, "888007");
                Assert.Equal("888007", list.Items.Cast<ListViewItem>().Single().SubItems[1].Text);

                // With the price-list file moved away, GetNodes still fills the tree but the root
                // has no children. The file is moved back before asserting so a failure cannot
                // leave it missing.
                File.Move(TestRoot.Data("Basis_Export_ISC_Tool.mdb"), TestRoot.Data("moved.mdb"));
                Pricedata.Current.GetNodes(tree);
                File.Move(TestRoot.Data("moved.mdb"), TestRoot.Data("Basis_Export_ISC_Tool.mdb"));
                Assert.Empty(tree.Nodes.Cast<TreeNode>().Single().Nodes);
            }
            finally
            {
                Configuration.Current.SetEinstellung("instPathPM500", "");
            }
        }

        [Fact]
        public void AdjustProductGroups_InsertsNewDeletesVanishedKeepsRowOne()
        {
            // Renaming a group in the price list makes the old name vanish and a new one appear.
            PriceList("UPDATE Basis_Export_ISC_Tool SET TSG_D = 'Neue Gruppe', TSG_F = 'Groupe nouvelle', TSG_I = 'Gruppo nuovo' WHERE TSG_D = 'ASCOTEL';");
            // Row ID 1 keeps its fixed text. The vanished group's row is deleted, and the new
            // group's row gets an empty marge plus its French name. The margin list check fails
            // afterwards.
            Pricedata.Current.AdjustProductGroups();

            DataTable margen = new DataTable();
            Basedata.Current.GetDataAdapter("Margen").Fill(margen);
            Assert.Equal("Projektierung und Montage", margen.Select("ID = 1")[0]["TSG_D"]);
            Assert.Empty(margen.Select("TSG_D = 'ASCOTEL'"));
            DataRow added = margen.Select("TSG_D = 'Neue Gruppe'").Single();
            Assert.Equal("", added["marge"]);
            Assert.Equal("Groupe nouvelle", added["TSG_F"]);
            Assert.False(Basedata.Current.IsMargenlistOk());
        }
    }
}
