/*
 * Keeps the application settings in two XML files in a data folder whose path comes from the app
 * settings: a writable local file, created with default elements when it is missing, and a data
 * config file that is only read here. Lookups search the data config first and then the local
 * file, matching element names without regard to case, while writes change only the local file and
 * save it at once. The same single instance also checks and records the state of the download
 * package, downloads files and posts form data over HTTP, and builds a login form that submits
 * itself. The last form it builds is kept for the web server, which sends it back to the browser.
 */
using System;
using System.IO;
using System.Xml;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Twi.Tracer;
using System.Data;
using System.Configuration;


namespace WELRIVEX.BusinessLogic
{
    /// <summary>
    /// Reached only through Current, because the constructor is private; the first access loads
    /// both XML files.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// singleton
        /// </summary>
        private static Configuration _conf;
        /// <summary>
        /// Writable settings from PartnerPricing.xml; SetEinstellung changes its elements and saves
        /// it.
        /// </summary>
        private XmlDocument _xmllocaldoc = new XmlDocument();
        /// <summary>
        /// Settings from config.xml; GetEinstellung searches it first, so its values win over the
        /// local file, and ReloadDataConfig can replace it.
        /// </summary>
        private XmlDocument _xmldatadoc = new XmlDocument();
        /// <summary>
        /// Holds the last form built by CreateAastraLoginForm; it is empty until then, so
        /// AastraLoginForm returns an empty string before the first call.
        /// </summary>
        private StringBuilder _aastraLogin = new StringBuilder();
        /// <summary>
        /// Any failure, including a missing DataPath setting, is only traced, so the documents can
        /// stay without a root element; GetEinstellung then catches the error and returns its
        /// default.
        /// </summary>
        private Configuration()
        {
            try
            {
                string localConfigFile = System.IO.Path.Combine(DataPath, Path.Combine("data", "PartnerPricing.xml"));
                if (System.IO.File.Exists(localConfigFile))
                {
                    _xmllocaldoc.Load(localConfigFile);
                    // config.xml is loaded in both branches, so it must already exist under the
                    // data folder.
                    _xmldatadoc.Load(System.IO.Path.Combine(DataPath, @"data\config.xml"));
                }
                else
                {
                    // The seven default elements matter because SetEinstellung can only change
                    // elements that already exist, so these names are the local keys that can be
                    // set later.
                    _xmllocaldoc.LoadXml("<config></config>");
                    XmlNode root = _xmllocaldoc.DocumentElement;
                    XmlElement xmlelem;

                    xmlelem = _xmllocaldoc.CreateElement("sprache");
                    xmlelem.InnerText = "d";
                    root.AppendChild(xmlelem);

                    xmlelem = _xmllocaldoc.CreateElement("partneradresse");
                    xmlelem.InnerText = "0";
                    root.AppendChild(xmlelem);

                    xmlelem = _xmllocaldoc.CreateElement("sachbearbeiter");
                    xmlelem.InnerText = "0";
                    root.AppendChild(xmlelem);

                    xmlelem = _xmllocaldoc.CreateElement("defaultprinter");
                    xmlelem.InnerText = "";
                    root.AppendChild(xmlelem);

                    xmlelem = _xmllocaldoc.CreateElement("instpathpm500");
                    xmlelem.InnerText = "";
                    root.AppendChild(xmlelem);

                    xmlelem = _xmllocaldoc.CreateElement("instpathquicksales");
                    xmlelem.InnerText = "";
                    root.AppendChild(xmlelem);

                    xmlelem = _xmllocaldoc.CreateElement("instpathactis");
                    xmlelem.InnerText = "";
                    root.AppendChild(xmlelem);


                    // The new local file is saved before config.xml is loaded, so it exists on the
                    // next start even if that load fails.
                    _xmllocaldoc.Save(localConfigFile);
                    Tracer.Current.WriteTracePoint(String.Format("!BL.Configuration:Configuration configfile '{0}' created", localConfigFile));

                    _xmldatadoc.Load(System.IO.Path.Combine(DataPath, @"data\config.xml"));
                }
                
            }
            catch (Exception ex)
            {
                Tracer.Current.WriteTracePoint(String.Format("!!!Configuration:Configuration failed: Exception: {0}", ex.Message));
            }

        }

        public static Configuration Current
        {
            get
            {
                // The instance is created lazily on first access and reused afterwards.
                if (_conf == null)
                {
                    _conf = new Configuration();
                }
                return _conf;
            }

        }
        public string DataPath
        {
            get
            {
                // Read from the app settings on each access; a null or empty value throws, and
                // callers here do not catch it.
                string path = ConfigurationManager.AppSettings["DataPath"];
                if (String.IsNullOrEmpty(path))
                {
                    throw new Exception("no Datapath defined in app.conig");
                }
                return path;
            }
        }

        public int WebPort
        {
            get
            {
                // 80 is the default when the setting is empty or missing, and the web server does
                // not start on that port; a value that is not a number makes int.Parse throw.
                int webPort = 80;
                if (!String.IsNullOrEmpty(ConfigurationManager.AppSettings["WebPort"]))
                {
                    webPort = int.Parse(ConfigurationManager.AppSettings["WebPort"]);

                }
                return webPort;
            }
        }

        public string GetEinstellung(string key, string defaultValue)
        {
            try
            {
                // Names are compared in lower case, so the key "Sprache" finds the element
                // sprache; a key present in both files returns the config.xml value.
                foreach (XmlNode node in _xmldatadoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToLower() == key.ToLower())
                    {
                        return node.InnerText;
                    }
                }

                foreach (XmlNode node in _xmllocaldoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToLower() == key.ToLower())
                    {
                        return node.InnerText;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure, such as a null key or a document without a root, ends the search
                // and returns defaultValue, even if the other document holds the key.
                Tracer.Current.WriteTracePoint(String.Format("!!!Configuration:GetEinstellung key='{0}' failed: Exception: {1}", key, ex.Message));
            }

            return defaultValue;
        }
        public string GetEinstellung(string key)
        {
            return GetEinstellung(key, "");
        }

        /// <summary>
        /// Blanks become underscores only here, not in GetEinstellung, so the key "my key" updates
        /// the element my_key; with an unknown key nothing changes, but the file is still saved.
        /// </summary>
        public void SetEinstellung(string key, string value)
        {
            // replace Blanks with underlines
            foreach (XmlNode node in _xmllocaldoc.DocumentElement.ChildNodes)
            {
                if (node.Name.ToLower() == key.Replace(' ', '_').ToLower())
                {
                    node.InnerText = value;
                    break;
                }
            }
            _xmllocaldoc.Save(System.IO.Path.Combine(DataPath, @"data\PartnerPricing.xml"));
        }

        public bool IsDownloadPackageUptodate
        {
            get
            {
                // DateTime.Parse uses the current culture, and an empty or missing validthrough
                // setting throws FormatException to the caller; once that date has passed, the
                // result is always false.
                DateTime euroValidThrough = DateTime.Parse(GetEinstellung("validthrough"));
                if (System.DateTime.Now > euroValidThrough)
                {
                    return false;
                }

                string fileDownload = System.IO.Path.Combine(DataPath, Path.Combine("data", "download.xml"));
                if (System.IO.File.Exists(fileDownload))
                {
                    XmlDocument docDownload = new XmlDocument();
                    docDownload.Load(fileDownload);
                    XmlNode node = docDownload.DocumentElement;

                    // The package counts as current only when the root text of download.xml equals
                    // the DownloadPackage setting exactly.
                    return GetEinstellung("DownloadPackage") == node.InnerText;
                }
                return false;
            }
        }

        /// <summary>
        /// Records the current DownloadPackage value in download.xml, so IsDownloadPackageUptodate
        /// returns true until that setting changes or validthrough passes; the value is inserted as
        /// markup, so LoadXml throws if it is not well-formed.
        /// </summary>
        public void PackageDownloadDone()
        {
            string download = GetEinstellung("DownloadPackage"); ;
            XmlDocument docDownload = new XmlDocument();
            docDownload.LoadXml(String.Format("<config>{0}</config>", download));
            docDownload.Save(System.IO.Path.Combine(DataPath, @"data\download.xml"));
        }
        /// <summary>
        /// Returns the full path of the matching file with the newest LastWriteTime, or an empty
        /// string when none match; because the comparison is strict, the first file found wins a
        /// tie.
        /// </summary>
        public string GetLatestFilename(string path, string pattern)
        {
            string latestFile = "";
            DateTime latestDatum = new DateTime(1900, 1, 1);
            DirectoryInfo di = new DirectoryInfo(path);
            FileInfo[] rgFiles = di.GetFiles(pattern);
            foreach (FileInfo fi in rgFiles)
            {
                if (fi.LastWriteTime > latestDatum)
                {
                    latestFile = fi.FullName;
                    latestDatum = fi.LastWriteTime;
                }
            }
            return latestFile;
        }

        /// <summary>
        /// Fetches base/filename, where base is the URLPreisliste setting, into the data folder
        /// under the same name, overwriting any existing file; it returns true on success, and any
        /// failure is traced and returns false.
        /// </summary>
        public bool DownloadFile(string filename)
        {
            System.Net.WebResponse webResponse = null;
            System.IO.FileStream streamFile = null;
            try
            {
                string uri = String.Format("{0}/{1}", Configuration.Current.GetEinstellung("URLPreisliste"), filename);
                string destination = System.IO.Path.Combine(DataPath, @"data\") + filename;

                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(uri);
                if (webRequest.Proxy != null)
                {
                    // Sets the default credentials on the proxy so the download can pass a proxy
                    // that requires authentication.
                    webRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
                }
                webResponse = webRequest.GetResponse();
                long fileSize = webResponse.ContentLength;

                System.IO.Stream streamResponse = webResponse.GetResponseStream();
                System.IO.BinaryReader readerResponse = new BinaryReader(streamResponse);
                streamFile = System.IO.File.Create(destination);
                System.IO.BinaryWriter writeFile = new BinaryWriter(streamFile);

                byte[] buffer = new byte[4096];
                int read;
                long iRead = 0;
                // The body is copied in 4096-byte chunks until Read returns 0 at the end of the
                // stream.
                while ((read = readerResponse.Read(buffer, 0, 4096)) > 0)
                {
                    writeFile.Write(buffer, 0, read);
                    iRead += read;
                }

                readerResponse.Close();
                webResponse.Close();
                writeFile.Close();
                streamFile.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Closes whatever was opened before the failure so that the file handle and the
                // connection are released.
                if (streamFile != null) streamFile.Close();
                if (webResponse != null) webResponse.Close();
                Tracer.Current.WriteTracePoint(String.Format("!!!Configuration:DownloadFile '{0}' failed: Exception: {1}", filename, ex.Message));
                return false;
            }

        }
        /// <summary>
        /// RemoveAll clears the old content first; if the load then fails, the exception goes to
        /// the caller and the document stays empty, so lookups return their defaults.
        /// </summary>
        public void ReloadDataConfig()
        {
            _xmldatadoc.RemoveAll();
            _xmldatadoc.Load(System.IO.Path.Combine(DataPath, @"data\config.xml"));
        }

        /// <summary>
        /// The parameters are sent ASCII-encoded as a form body, and WebExceptions are shown in a
        /// message box instead of being thrown; the result is the trimmed response body, or null.
        /// </summary>
        public string HttpPost(string uri, string parameters)
        {
            // parameters: name1=value1&name2=value2	
            WebRequest webRequest = WebRequest.Create(uri);
            if (webRequest.Proxy != null)
            {
                webRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
            }
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.Method = "POST";
            byte[] bytes = Encoding.ASCII.GetBytes(parameters);
            System.IO.Stream os = null;

            try
            {
                webRequest.ContentLength = bytes.Length;
                os = webRequest.GetRequestStream();
                os.Write(bytes, 0, bytes.Length);
            }
            catch (WebException ex)
            {
                MessageBox.Show(ex.Message, "HttpPost: Request error",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                if (os != null)
                {
                    os.Close();
                }
            }

            // This step runs even when writing the request failed, so a second message box can
            // follow the first.
            try
            {
                WebResponse webResponse = webRequest.GetResponse();

                if (webResponse == null)
                {
                    return null;
                }

                using (System.IO.StreamReader sr =
                    new System.IO.StreamReader(webResponse.GetResponseStream()))
                {
                    return sr.ReadToEnd().Trim();
                }
            }
            catch (WebException ex)
            {
                MessageBox.Show(ex.Message, "HttpPost: Response error",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return null;
        }
        /// <summary>
        /// Writes the login form to aastra.html in the data folder as UTF-8, replacing any earlier
        /// file, and returns its path; unlike CreateAastraLoginForm, this form is sent only when
        /// the user clicks its button.
        /// </summary>
        public string CreateAastraLoginFormFile(string guid)
        {
            string filename = Path.Combine(Configuration.Current.DataPath, Path.Combine("data", "aastra.html"));
            TextWriter tw = new StreamWriter(filename, false, Encoding.UTF8);
            tw.WriteLine("<html>");
            tw.WriteLine(@"<link rel=""stylesheet"" href=""style.css"" />");
            tw.WriteLine("<body>");
            tw.WriteLine(String.Format(@"   <form action=""{0}"" method=""post"" name=""loginform"" >",
                GetEinstellung("URLAastra")));
            tw.WriteLine(@"      <input type=""hidden"" name=""saplogin"" value=""true"" >");
            tw.WriteLine(String.Format(@"      <input type=""hidden"" name=""username"" value=""{0}"" >", GetEinstellung("AastraUser")));
            tw.WriteLine(String.Format(@"      <input type=""hidden"" name=""password"" value=""{0}"" >", GetEinstellung("AastraPw")));
            tw.WriteLine(@"      <input type=""hidden"" name=""changeMode"" value=""new"" >");
            tw.WriteLine(String.Format(@"      <input type=""hidden"" name=""sapoffer"" value=""{0}"" >", guid));
            tw.WriteLine(@"      <input type=""submit"" value=""Start Aastra Plan Online"" ></td></tr>");
            tw.WriteLine(@"   </form>");
            tw.WriteLine("</body></html>");
            tw.Close();
            return filename;
        }
        /// <summary>
        /// create Html content for launching Aastra with guid
        /// use Webserver --> http://localhost:port/AastraLogin with port defined in app.conig
        /// </summary>
        /// <param name="guid">Guid for PEP to learn</param>
        /// <returns>the html content of the login form, also available through AastraLoginForm</returns>
        public string CreateAastraLoginForm(string guid)
        {
            // A new builder replaces the previous form, so AastraLoginForm always returns the most
            // recent one.
            _aastraLogin = new StringBuilder();
            _aastraLogin.AppendLine("<html>");
            // the Javascript script starts the form submit
            _aastraLogin.AppendLine(@"<script type=""text/javascript"">");
            _aastraLogin.AppendLine(@"	function send() { document.loginform.submit(); }");
            _aastraLogin.AppendLine(@"</script>");
            // The form is submitted onload.
            _aastraLogin.AppendLine(@"<body onload=""send()"">");
            _aastraLogin.AppendLine(String.Format(@"   <form action=""{0}"" method=""post"" name=""loginform"" >",
                GetEinstellung("URLAastra")));
            _aastraLogin.AppendLine(@"		<input type=""hidden"" name=""saplogin"" value=""true"" >");
            _aastraLogin.AppendLine(String.Format(@"		<input type=""hidden"" name=""username"" value=""{0}"" >", GetEinstellung("AastraUser")));
            _aastraLogin.AppendLine(String.Format(@"		<input type=""hidden"" name=""password"" value=""{0}"" >", GetEinstellung("AastraPw")));
            _aastraLogin.AppendLine(@"		<input type=""hidden"" name=""changeMode"" value=""new"" >");
            _aastraLogin.AppendLine(String.Format(@"		<input type=""hidden"" name=""sapoffer"" value=""{0}"" >", guid));
            _aastraLogin.AppendLine(@"	</form>");
            _aastraLogin.AppendLine(@"</body></html>");
            return _aastraLogin.ToString();
        }
        /// <summary>
        /// The web server sends this text to any GET request that contains the path text
        /// AastraLogin.
        /// </summary>
        public string AastraLoginForm
        {
            get
            {
                return _aastraLogin.ToString();
            }
        }
   
    }
}
