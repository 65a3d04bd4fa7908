using System;
using System.Data;
using System.IO;
using System.Linq;
using Jet.OleDb;
using WELRIVEX.BusinessLogic;
using Xunit;

namespace WELRIVEX.Tests
{
    public class CustomerTests
    {
        public CustomerTests()
        {
            TestRoot.Fresh();
        }

        private static DataTable Kunden()
        {
            DataTable table = new DataTable();
            Basedata.Current.GetDataAdapter("kunden").Fill(table);
            return table;
        }

        [Fact]
        public void ExportThenImport_RecreatesCustomersAndUpdatesExistingOnes()
        {
            Basedata.Current.ExecuteCommand("INSERT INTO Kunden (firma, anrede, vorname, name, strasse, plz, ort, partnerNr, sprache) VALUES ('Filler AG', 'Herr', 'Urs', 'Filler', 'Weg 1', 8000, 'Zürich', 'P-1', 0)");
            Basedata.Current.ExecuteCommand("INSERT INTO Kunden (firma, anrede, vorname, name, strasse, plz, ort, sprache, debiNr) VALUES ('', 'Frau', 'Eva', 'Keller', 'Gasse 2', 3000, 'Bern', 1, '4711')");
            string csv = Path.Combine(TestRoot.Dir, "data", "kunden.csv");
            Basedata.Current.ExportKundendaten(csv);
            string[] lines = File.ReadAllLines(csv);
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("firma;anrede;vorname;name;strasse;plz;ort;", lines[0]);
            Assert.StartsWith("Filler AG;Herr;Urs;Filler;Weg 1;8000;Zürich;", lines[1]);

            Basedata.Current.ExecuteCommand("DELETE FROM Kunden");
            Assert.True(Basedata.Current.ImportKundendaten(csv));
            DataTable kunden = Kunden();
            Assert.Equal(2, kunden.Rows.Count);
            DataRow keller = kunden.Select("name = 'Keller'")[0];
            Assert.Equal(3000, (int)keller["plz"]);
            Assert.Equal("4711", keller["debiNr"]);

            File.WriteAllLines(csv, new[] { lines[0], lines[1].Replace("Weg 1", "Weg 99") });
            Assert.True(Basedata.Current.ImportKundendaten(csv));
            kunden = Kunden();
            Assert.Equal(2, kunden.Rows.Count);
            Assert.Equal("Weg 99", kunden.Select("name = 'Filler'")[0]["strasse"]);

            File.WriteAllLines(csv, new[] { lines[0], "short;line" });
            Assert.False(Basedata.Current.ImportKundendaten(csv));
        }

        [Fact]
        public void ImportStammdaten_From97File_TranslatesLanguageAndIds()
        {
            Basedata.Current.ExecuteCommand("INSERT INTO Kunden (firma, vorname, name) VALUES ('Filler AG', 'Urs', 'Filler')");
            try
            {
                Basedata.Current.ImportStammdaten(Old97Database.Make());

                DataTable kunden = Kunden();
                Assert.Equal(2, kunden.Rows.Count);
                int partnerId = (int)kunden.Select("firma = 'Partner GmbH'")[0]["ID"];
                Assert.Equal(partnerId.ToString(), Configuration.Current.GetEinstellung("partneradresse"));
                Assert.Equal("f", Configuration.Current.GetEinstellung("sprache"));
                Assert.Equal("C:\\PM500", Configuration.Current.GetEinstellung("instPathPM500"));
                OleDbDataReader reader = Basedata.Current.GetDataReader("SELECT ID FROM Sachbearbeiter WHERE name = 'Second'");
                Assert.True(reader.Read());
                Assert.Equal(reader.GetInt32(0).ToString(), Configuration.Current.GetEinstellung("sachbearbeiter"));
                reader.Close();

                foreach (string[] language in new[] { new[] { "0", "d" }, new[] { "7", "i" } })
                {
                    TestRoot.Run("sqlite3", string.Format("\"{0}\" \"UPDATE Einstellungen SET [value] = '{1}' WHERE [key] = 'sprache'\"", Path.Combine(TestRoot.Dir, "archive", "welrivex97.mdb"), language[0]));
                    Basedata.Current.ImportStammdaten(Path.Combine(TestRoot.Dir, "archive", "welrivex97.mdb"));
                    Assert.Equal(language[1], Configuration.Current.GetEinstellung("sprache"));
                }
                Assert.Equal(2, Kunden().Rows.Count);
            }
            finally
            {
                Translation.Current.Language = "d";
                Configuration.Current.SetEinstellung("instPathPM500", "");
            }
        }

        [Fact]
        public void Einstellungen_ConfigXmlBeforePartnerPricingAndDefaults()
        {
            string config = File.ReadAllText(TestRoot.Data("config.xml"));
            try
            {
                File.WriteAllText(TestRoot.Data("config.xml"), config.Replace("</config>", "<sachbearbeiter>42</sachbearbeiter></config>"));
                Configuration.Current.ReloadDataConfig();
                Configuration.Current.SetEinstellung("sachbearbeiter", "5");
                Assert.Equal("42", Configuration.Current.GetEinstellung("Sachbearbeiter"));

                Configuration.Current.SetEinstellung("instPathPM500", "/opt/pm500");
                Assert.Equal("/opt/pm500", Configuration.Current.GetEinstellung("instpathpm500"));
                Assert.Contains("<instpathpm500>/opt/pm500</instpathpm500>", File.ReadAllText(TestRoot.Data("PartnerPricing.xml")));

                Assert.Equal("7.6", Configuration.Current.GetEinstellung("noSuchKey", "7.6"));
                Assert.Equal("", Configuration.Current.GetEinstellung("noSuchKey"));
            }
            finally
            {
                File.WriteAllText(TestRoot.Data("config.xml"), config);
                Configuration.Current.ReloadDataConfig();
                Configuration.Current.SetEinstellung("instPathPM500", "");
                Configuration.Current.SetEinstellung("sachbearbeiter", "0");
            }
        }
    }
}
