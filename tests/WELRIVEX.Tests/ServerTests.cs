/*
 * Covers configuration download from a local HTTP server, tracking of the downloaded package, zip
 * entry checks, newest-file lookup, the built-in web server's login page, and importing a stored
 * offer from a local server. Tests rewrite config.xml, so the constructor keeps its text. Dispose,
 * which xUnit calls after each test, writes that text back and reloads the configuration. PointAt
 * redirects one configured URL to a local server.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using WELRIVEX.BusinessLogic;
using Xunit;

namespace WELRIVEX.Tests
{
    public class ServerTests : IDisposable
    {
        private readonly string _config;

        public ServerTests()
        {
            TestRoot.Fresh(true);
            _config = File.ReadAllText(TestRoot.Data("config.xml"));
        }

        public void Dispose()
        {
            File.WriteAllText(TestRoot.Data("config.xml"), _config);
            Configuration.Current.ReloadDataConfig();
        }

        /// <summary>
        /// Replaces the text between &lt;key&gt; and &lt;/key&gt;, and the start skips the opening
        /// tag: for the nine-character "URLAastra" tag at index 100, the URL begins at 100 + 9 + 2
        /// = 111. The reload makes the change visible.
        /// </summary>
        private static void PointAt(string key, string url)
        {
            string config = File.ReadAllText(TestRoot.Data("config.xml"));
            int start = config.IndexOf("<" + key + ">") + key.Length + 2;
            int end = config.IndexOf("</" + key + ">");
            File.WriteAllText(TestRoot.Data("config.xml"), config.Substring(0, start) + url + config.Substring(end));
            Configuration.Current.ReloadDataConfig();
        }

        [Fact]
        public void PriceListServer_DownloadConfigThenPackageDone()
        {
            string served = Path.Combine(TestRoot.Dir, "served");
            Directory.CreateDirectory(served);
            // The served copy is valid until ten days ahead and names package-7, while the local
            // one carries the old date and "none".
            File.WriteAllText(Path.Combine(served, "config.xml"), _config
                .Replace("<validthrough>2000-01-01</validthrough>", "<validthrough>" + DateTime.Today.AddDays(10).ToString("yyyy-MM-dd") + "</validthrough>")
                .Replace("<DownloadPackage>none</DownloadPackage>", "<DownloadPackage>package-7</DownloadPackage>"));
            // Deleting download.xml leaves no package recorded as done.
            File.Delete(TestRoot.Data("download.xml"));

            // {0} takes the port, and server.Url gives the base address of the python http.server
            // bound to the loopback address.
            using (StandIn server = new StandIn("-m http.server --bind 127.0.0.1 {0} --directory \"" + served + "\""))
            {
                PointAt("URLPreisliste", server.Url);
                // Before the download the package is not current. After config.xml is fetched it
                // names package-7, but it stays not current until PackageDownloadDone records it.
                Assert.False(Configuration.Current.IsDownloadPackageUptodate);
                Assert.True(Configuration.Current.DownloadFile("config.xml"));
                Configuration.Current.ReloadDataConfig();
                Assert.Equal("package-7", Configuration.Current.GetEinstellung("DownloadPackage"));
                Assert.False(Configuration.Current.IsDownloadPackageUptodate);
                Configuration.Current.PackageDownloadDone();
                Assert.True(Configuration.Current.IsDownloadPackageUptodate);

                // The zip is not in the served folder, so its download fails.
                Assert.False(Configuration.Current.DownloadFile("Basis_Export_ISC_Tool.zip"));
            }
            // Once the server is gone, a download returns false instead of throwing.
            Assert.False(Configuration.Current.DownloadFile("config.xml"));

            // Moving the validity date to yesterday makes the recorded package stale again.
            File.WriteAllText(TestRoot.Data("config.xml"), File.ReadAllText(TestRoot.Data("config.xml"))
                .Replace(DateTime.Today.AddDays(10).ToString("yyyy-MM-dd"), DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd")));
            Configuration.Current.ReloadDataConfig();
            Assert.False(Configuration.Current.IsDownloadPackageUptodate);
        }

        [Fact]
        public void PricelistPackage_EntryOutsideDataIsRefused()
        {
            MethodInfo check = typeof(WELRIVEX.net.frm_download).GetMethod("CheckZipEntries", BindingFlags.Static | BindingFlags.NonPublic);
            string good = Path.Combine(TestRoot.Dir, "good.zip");
            string bad = Path.Combine(TestRoot.Dir, "bad.zip");
            // Python's zipfile builds one archive holding only the database entry, and one that
            // adds an entry pointing one level above the data folder.
            TestRoot.Run("python3", string.Format("-c \"import zipfile; zipfile.ZipFile('{0}', 'w').writestr('Basis_Export_ISC_Tool.mdb', 'x'); z = zipfile.ZipFile('{1}', 'w'); z.writestr('Basis_Export_ISC_Tool.mdb', 'x'); z.writestr('../welrivex.mdb', 'x'); z.close()\"", good, bad));

            check.Invoke(null, new object[] { good, TestRoot.Data("") });
            // Reflection wraps the thrown exception, so the test unwraps it and expects
            // InvalidDataException.
            TargetInvocationException refused = Assert.Throws<TargetInvocationException>(() => check.Invoke(null, new object[] { bad, TestRoot.Data("") }));
            Assert.IsType<InvalidDataException>(refused.InnerException);
        }

        [Fact]
        public void LatestFilename_NewestFileOrEmpty()
        {
            string dir = Path.Combine(TestRoot.Dir, "pm500");
            Directory.CreateDirectory(dir);
            foreach (string name in new[] { "b.txt", "a.txt", "c.txt" })
            {
                File.WriteAllText(Path.Combine(dir, name), name);
            }
            // Write times differ from both creation order and name order, so only picking the
            // newest, a.txt one minute ahead, passes.
            File.SetLastWriteTime(Path.Combine(dir, "b.txt"), DateTime.Now.AddHours(-1));
            File.SetLastWriteTime(Path.Combine(dir, "a.txt"), DateTime.Now.AddMinutes(1));
            File.SetLastWriteTime(Path.Combine(dir, "c.txt"), DateTime.Now.AddDays(-3));
            Assert.Equal(Path.Combine(dir, "a.txt"), Configuration.Current.GetLatestFilename(dir, "*.*"));

            Directory.CreateDirectory(Path.Combine(dir, "empty"));
            // An empty folder yields an empty string.
            Assert.Equal("", Configuration.Current.GetLatestFilename(Path.Combine(dir, "empty"), "*.*"));
        }

        [Fact]
        public void WebServer_AnswersAastraLoginWithTheLastForm()
        {
            string form = Configuration.Current.CreateAastraLoginForm("guid-1234");
            Assert.Contains("value=\"guid-1234\"", form);
            Assert.Contains("value=\"" + Configuration.Current.GetEinstellung("AastraUser") + "\"", form);
            // The server answers below without any start call, so constructing it is enough to
            // listen on WebPort; the loop waits for it.
            WebServer server = new WebServer();
            Func<string, string> ask = text =>
            {
                // The client half-closes its sending side after the request so the server sees the
                // end, then reads until the server closes. ReceiveTimeout 5000 bounds a stalled
                // read.
                using (TcpClient client = new TcpClient("127.0.0.1", Configuration.Current.WebPort))
                {
                    client.ReceiveTimeout = 5000;
                    NetworkStream stream = client.GetStream();
                    byte[] request = Encoding.ASCII.GetBytes(text);
                    stream.Write(request, 0, request.Length);
                    client.Client.Shutdown(SocketShutdown.Send);
                    return new StreamReader(stream).ReadToEnd();
                }
            };
            const string get = "GET /AastraLogin HTTP/1.1\r\nHost: localhost\r\n\r\n";
            try
            {
                string answer = "";
                // Up to 50 attempts 100 ms apart give about five seconds, and the loop retries
                // only while the connection is refused.
                for (int i = 0; i < 50 && answer == ""; i++)
                {
                    try
                    {
                        answer = ask(get);
                    }
                    catch (SocketException)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                }
                Assert.StartsWith("HTTP/1.1 200 OK", answer);
                // The body is the form created last, here the one holding guid-1234.
                Assert.EndsWith(form, answer);

                // No request, another method, no protocol: each ends only its own connection.
                foreach (string bad in new[] { "", "POST /AastraLogin HTTP/1.1\r\n\r\n", "GET /AastraLogin\r\n\r\n" })
                {
                    Assert.Equal("", ask(bad));
                }
                // After the bad requests the server still answers a valid one.
                Assert.EndsWith(form, ask(get));
            }
            finally
            {
                // Stopping in finally keeps a failed assertion from leaving the port bound.
                server.Stop();
            }
        }

        [Fact]
        public void ImportFromAastra_AddsTheStoredComponents()
        {
            // Takes two idnlf values of one group from the price list; trimming and dropping \r
            // handle CRLF output from the tool.
            string idnlf = TestRoot.Run("sqlite3", "\"" + TestRoot.Data("Basis_Export_ISC_Tool.mdb") + "\" \"SELECT idnlf FROM Basis_Export_ISC_Tool WHERE TSG_D = 'Aastra Plan' LIMIT 2\"").Trim().Replace("\r", "");
            string[] ids = idnlf.Split('\n');
            // The local server script keeps posted offers in the given folder.
            using (StandIn server = new StandIn("\"" + Path.Combine(TestRoot.Seed, "stubs", "server.py") + "\" --port {0} --store \"" + Path.Combine(TestRoot.Dir, "aastra") + "\""))
            {
                PointAt("URLAastra", server.Url + "/aastra");
                using (WebClient browser = new WebClient())
                {
                    NameValueCollection form = new NameValueCollection();
                    form["saplogin"] = "true";
                    form["changeMode"] = "save";
                    form["sapoffer"] = "offer-42";
                    // Components are lines of idnlf and quantity separated by CRLF, saved under
                    // offer-42.
                    form["components"] = ids[0] + " 2\r\n" + ids[1] + " 1";
                    browser.UploadValues(server.Url + "/aastra", form);
                }
                DataTable articles = PricedataTests.Articles();
                Assert.True(Pricedata.Current.ImportFromAastra(articles, "offer-42"));
                Assert.Equal(2, (int)articles.Select("idnlf = '" + ids[0] + "'")[0]["menge"]);
                // Importing the same offer again adds to the quantities: 2 + 2 = 4 and 1 + 1 = 2.
                Assert.True(Pricedata.Current.ImportFromAastra(articles, "offer-42"));
                Assert.Equal(4, (int)articles.Select("idnlf = '" + ids[0] + "'")[0]["menge"]);
                Assert.Equal(2, (int)articles.Select("idnlf = '" + ids[1] + "'")[0]["menge"]);

                // An unknown offer returns true and adds no rows.
                Assert.True(Pricedata.Current.ImportFromAastra(articles, "unknown-offer"));
                Assert.Equal(2, articles.Rows.Count);
            }
        }
    }
}
