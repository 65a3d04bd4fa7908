/*
 * Replaces the local price database with a downloaded package and shows how long the price list is
 * valid. The constructor fills the labels from configuration settings and hides the update link
 * when the versions match. A download click backs up the database file, closes the database,
 * downloads the zip, checks it and extracts it into the data folder. If the download fails or that
 * sequence throws, the backup is copied back. A timer only animates the progress bar.
 */
namespace WELRIVEX.net {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.IO;
    using WELRIVEX.BusinessLogic;
    using Twi.Tracer;
    using ICSharpCode.SharpZipLib.Zip;

    /// <summary>
    /// Download der Preisliste
    /// </summary>
    public class frm_download : System.Windows.Forms.Form {

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblValid;
        private System.Windows.Forms.TextBox tbValid;
        private System.Windows.Forms.Button bn_download;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.ProgressBar pbDownload;
        private System.Windows.Forms.Label lblSuccess;
        private System.Windows.Forms.Timer pbTimer;
        private System.Windows.Forms.LinkLabel linkUpdate;
        private System.Windows.Forms.Label lblPromotion;

        public frm_download() {
            InitializeComponent();
            //
            // Übersetzungstabelle ermitteln
            //
            BusinessLogic.Translation.Current.LoadForForm(this);
            String version = this.GetType().Assembly.GetName().Version.ToString();
            String serverVersion = Configuration.Current.GetEinstellung("partnerpricingVersion");
            linkUpdate.Text = Configuration.Current.GetEinstellung("partnerpricingUpdate");
            if (version == serverVersion) { linkUpdate.Visible = false; }
            String text = Configuration.Current.GetEinstellung("werbetext_" + Translation.Current.Language);
            // The setting stores line breaks as '|', so A|B is shown on two lines.
            lblPromotion.Text = text.Replace("|", "\n");

            // Datum des pricefile
            tbValid.Text = Configuration.Current.GetEinstellung("validthrough");
            lblSuccess.Text = "";

        }

        private void bn_download_Click(object sender, System.EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            bn_download.Enabled = false;
            pbTimer.Enabled = true;

            Tracer.Current.WriteTracePoint("!frm_download:bn_download_Click: Download start");

            // The backup is made outside the try block while the database is still open, and both
            // failure paths below copy it back over the working file.
            File.Copy(Path.Combine(Configuration.Current.DataPath, @"data\Basis_Export_ISC_Tool.mdb"),
                Path.Combine(Configuration.Current.DataPath, @"data\Basis_Export_ISC_Tool_OLD.mdb"), true);
            try {
                // die Datenbank muss weg zum Ändern
                Pricedata.Current.CloseDB();
                // laden 
                if (!Configuration.Current.DownloadFile("Basis_Export_ISC_Tool.zip")) {
                    // The database was closed above, so it is reopened after the backup is
                    // restored and before returning.
                    Tracer.Current.WriteTracePoint("!!!frm_download:bn_download_Click: Download failed: ");
                    File.Copy(Path.Combine(Configuration.Current.DataPath, @"data\Basis_Export_ISC_Tool_OLD.mdb"),
                        Path.Combine(Configuration.Current.DataPath, @"data\Basis_Export_ISC_Tool.mdb"), true);
                    Pricedata.Current.OpenDB();
                    Cursor.Current = Cursors.Default;
                    bn_download.Enabled = true;
                    System.Windows.Forms.MessageBox.Show("Download failed ");
                    return;
                }

                Tracer.Current.WriteTracePoint("   Package Downloaded");
                FastZip fz = new FastZip();
                String filename = Path.Combine(Configuration.Current.DataPath, @"data\Basis_Export_ISC_Tool.zip");
                // This runs before extraction, so a package with an entry pointing outside the
                // data folder throws into the catch below and nothing is extracted.
                CheckZipEntries(filename, Path.Combine(Configuration.Current.DataPath, @"data\"));
                fz.ExtractZip(filename, Path.Combine(Configuration.Current.DataPath, @"data\"), "");
                Tracer.Current.WriteTracePoint("   ZIP extracted");

                Configuration.Current.PackageDownloadDone();
            }
            catch (Exception exc) {
                // Catches failures from closing, downloading, checking or extracting; the backup
                // then overwrites the database file, which extraction may already have replaced.
                Tracer.Current.WriteTracePoint("!!!frm_download:bn_download_Click: Exception: " + exc.Message);
                File.Copy(Path.Combine(Configuration.Current.DataPath, @"data\Basis_Export_ISC_Tool_OLD.mdb"),
                    Path.Combine(Configuration.Current.DataPath, @"data\Basis_Export_ISC_Tool.mdb"), true);
                Cursor.Current = Cursors.Default;
                bn_download.Enabled = true;
                System.Windows.Forms.MessageBox.Show("Download failed: " + exc.Message);
                return;
            }

            // Only the caption changes; the button keeps DialogResult.Cancel from
            // InitializeComponent, so it still closes the dialog.
            cmdCancel.Text = BusinessLogic.Translation.Current.GetCaption("global","bn_back");
            lblSuccess.Text = Translation.Current.GetCaption("frm_download","mb_loadDone");

            Pricedata.Current.AdjustProductGroups();
            tbValid.Text = Configuration.Current.GetEinstellung("validthrough");
            pbDownload.Value = 100;

            Cursor.Current = Cursors.Default;
            Tracer.Current.WriteTracePoint("!frm_download:bn_download_Click: Download end: successfull");
        }

        /// <summary>
        /// Throws InvalidDataException if any entry name resolves outside targetDir, and opens the
        /// zip only for this check.
        /// </summary>
        private static void CheckZipEntries(String zipFile, String targetDir) {
            String root = Path.GetFullPath(targetDir);
            // Without the trailing separator, root C:\app\data would also accept an entry
            // resolving to C:\app\data2\x, because the prefix test would still match.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString())) {
                root += Path.DirectorySeparatorChar;
            }
            ZipFile zf = new ZipFile(zipFile);
            try {
                foreach (ZipEntry entry in zf) {
                    // With root C:\app\data\, the entry ..\x.mdb resolves to C:\app\x.mdb, which
                    // fails the prefix test and throws.
                    String full = Path.GetFullPath(Path.Combine(root, entry.Name));
                    if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase)) {
                        throw new InvalidDataException("Invalid entry in package: " + entry.Name);
                    }
                }
            }
            finally {
                // Closing in finally releases the zip file even when an entry is rejected, so
                // FastZip can open it right afterwards.
                zf.Close();
            }
        }

        private void pbTimer_Tick(object sender, EventArgs e) {
            // Ten ticks take the bar from 0 to 100, and the timer then stays off until the next
            // download click.
            if (pbDownload.Value < 100) {
                pbDownload.Value += 10;
                return;
            }
            pbTimer.Enabled = false;
        }

        private void linkUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Opens the update address in Internet Explorer by process name, using the same
            // setting that supplies the link's text.
            Process.Start("IExplore", Configuration.Current.GetEinstellung("partnerpricingUpdate"));
        }

        #region PC-Ablauf
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lblValid = new System.Windows.Forms.Label();
            this.tbValid = new System.Windows.Forms.TextBox();
            this.bn_download = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.pbDownload = new System.Windows.Forms.ProgressBar();
            this.lblSuccess = new System.Windows.Forms.Label();
            this.pbTimer = new System.Windows.Forms.Timer(this.components);
            this.linkUpdate = new System.Windows.Forms.LinkLabel();
            this.lblPromotion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblValid
            // 
            this.lblValid.AutoSize = true;
            this.lblValid.Location = new System.Drawing.Point(37, 21);
            this.lblValid.Name = "lblValid";
            this.lblValid.Size = new System.Drawing.Size(106, 13);
            this.lblValid.TabIndex = 0;
            this.lblValid.Text = "pricelist valid through";
            // 
            // tbValid
            // 
            this.tbValid.Location = new System.Drawing.Point(271, 14);
            this.tbValid.Name = "tbValid";
            this.tbValid.Size = new System.Drawing.Size(75, 20);
            this.tbValid.TabIndex = 1;
            // 
            // bn_download
            // 
            this.bn_download.Location = new System.Drawing.Point(40, 201);
            this.bn_download.Name = "bn_download";
            this.bn_download.Size = new System.Drawing.Size(100, 28);
            this.bn_download.TabIndex = 3;
            this.bn_download.Text = "download";
            this.bn_download.UseVisualStyleBackColor = true;
            this.bn_download.Click += new System.EventHandler(this.bn_download_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(246, 201);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(100, 28);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // pbDownload
            // 
            this.pbDownload.Location = new System.Drawing.Point(40, 158);
            this.pbDownload.Name = "pbDownload";
            this.pbDownload.Size = new System.Drawing.Size(306, 15);
            this.pbDownload.TabIndex = 5;
            // 
            // lblSuccess
            // 
            this.lblSuccess.AutoSize = true;
            this.lblSuccess.Location = new System.Drawing.Point(37, 176);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(46, 13);
            this.lblSuccess.TabIndex = 6;
            this.lblSuccess.Text = "success";
            // 
            // pbTimer
            // 
            this.pbTimer.Tick += new System.EventHandler(this.pbTimer_Tick);
            // 
            // linkUpdate
            // 
            this.linkUpdate.AutoSize = true;
            this.linkUpdate.Location = new System.Drawing.Point(37, 134);
            this.linkUpdate.Name = "linkUpdate";
            this.linkUpdate.Size = new System.Drawing.Size(55, 13);
            this.linkUpdate.TabIndex = 7;
            this.linkUpdate.TabStop = true;
            this.linkUpdate.Text = "linkLabel1";
            this.linkUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkUpdate_LinkClicked);
            // 
            // lblPromotion
            // 
            this.lblPromotion.AutoSize = true;
            this.lblPromotion.Location = new System.Drawing.Point(37, 43);
            this.lblPromotion.Name = "lblPromotion";
            this.lblPromotion.Size = new System.Drawing.Size(53, 13);
            this.lblPromotion.TabIndex = 8;
            this.lblPromotion.Text = "werbetext";
            // 
            // frm_download
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(377, 242);
            this.Controls.Add(this.lblPromotion);
            this.Controls.Add(this.linkUpdate);
            this.Controls.Add(this.lblSuccess);
            this.Controls.Add(this.pbDownload);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.bn_download);
            this.Controls.Add(this.tbValid);
            this.Controls.Add(this.lblValid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_download";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "download pricelist";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
