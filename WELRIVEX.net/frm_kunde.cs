/*
 * Edits one customer record in a fixed dialog. On load it fetches the row for the given id through
 * the adapter that Basedata supplies and adds a blank row if none comes back. It then checks the
 * language radio button that matches the stored value and binds text boxes 1 to 17 to table
 * columns 1 to 17. On save it checks the required fields, writes the chosen language into the row,
 * commits the bound edits and sends the table back through the same adapter. It then reads the
 * row's ID and closes. The save handler uses the adapter and table created in the load handler, so
 * it needs the Load event to have run first.
 */
namespace WELRIVEX.net
{
    using WELRIVEX.BusinessLogic;
    using System;
    using System.ComponentModel;
    using System.Data;
    using Jet.OleDb;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog that loads one customer row, binds it to text boxes 1 to 17 and saves it. Read
    /// KundenId after it closes.
    /// </summary>
    public class frm_kunde : Form
    {
        private IContainer components;
        private Button cmdClose;
        private Button cmdUpdate;
        /// <summary>
        /// Created in frm_kunde_Load for the "kunden" table and this id. Reused by cmdUpdate_Click
        /// so that Update goes through the same adapter that filled the table.
        /// </summary>
        private OleDbDataAdapter _da;
        /// <summary>
        /// Holds the single row being edited. Both handlers read and write only Rows[0].
        /// </summary>
        private DataTable _dt;
        /// <summary>
        /// Starts as the constructor's id and is overwritten with the saved row's ID.
        /// </summary>
        private int _kundenId;
        private TextBox _txtFields_1;
        private TextBox _txtFields_10;
        private TextBox _txtFields_11;
        private TextBox _txtFields_12;
        private TextBox _txtFields_13;
        private TextBox _txtFields_14;
        private TextBox _txtFields_15;
        private TextBox _txtFields_16;
        private TextBox _txtFields_17;
        private TextBox _txtFields_2;
        private TextBox _txtFields_3;
        private TextBox _txtFields_4;
        private TextBox _txtFields_5;
        private TextBox _txtFields_6;
        private TextBox _txtFields_7;
        private TextBox _txtFields_8;
        private TextBox _txtFields_9;
        private Label lblLabels_1;
        private Label lblLabels_10;
        private Label lblLabels_11;
        private Label lblLabels_12;
        private Label lblLabels_13;
        private Label lblLabels_14;
        private Label lblLabels_15;
        private Label lblLabels_16;
        private Label lblLabels_17;
        private Label lblLabels_2;
        private Label lblLabels_3;
        private Label lblLabels_4;
        private Label lblLabels_5;
        private Label lblLabels_6;
        private Label lblLabels_7;
        private Label lblLabels_8;
        private Label lblLabels_9;
        private RadioButton opt_sprache_0;
        private RadioButton opt_sprache_1;
        private RadioButton opt_sprache_2;

        /// <summary>
        /// Id is only stored here. The row is fetched in frm_kunde_Load.
        /// </summary>
        public frm_kunde(int Id)
        {
            this.InitializeComponent();
            this._kundenId = Id;
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            // Closes without calling Update, so any edits held in _dt are dropped with the form.
            base.Close();
        }

        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            // Either company (box 1) or last name (box 4) is enough.
            if ((this._txtFields_1.Text == string.Empty) && (this._txtFields_4.Text == string.Empty))
            {
                // The text joins a prefix, the captions of labels 1 and 4 separated by " | ", and
                // a suffix. The dialog stays open and nothing is saved.
                MessageBox.Show(this, Translation.Current.GetCaption("global", "mb_required") + Translation.Current.GetCaption("frm_kunde", "lblLabels_1") + " | " + Translation.Current.GetCaption("frm_kunde", "lblLabels_4") + Translation.Current.GetTag("global", "mb_required"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Boxes 5 to 7 (street, postcode, town) are required. A lone "0" counts as empty.
                for (int i = 5; i < 8; i++)
                {
                    // With searchAllChildren false, Find only searches the form's own controls,
                    // which is where InitializeComponent adds every box. The comparison is exact,
                    // so a single space counts as filled.
                    if ((this.Controls.Find("_txtFields_" + i.ToString(), false)[0].Text == string.Empty) || (this.Controls.Find("_txtFields_" + i.ToString(), false)[0].Text == "0"))
                    {
                        MessageBox.Show(this, Translation.Current.GetCaption("global", "mb_required") + Translation.Current.GetCaption("frm_kunde", "lblLabels_" + i.ToString()) + Translation.Current.GetTag("global", "mb_required"));
                        // Returning here stops at the first empty field, so only one message
                        // appears even if boxes 6 and 7 are both empty.
                        return;
                    }
                }
                // opt_sprache_0 starts checked, so a new record gets "0".
                if (this.opt_sprache_0.Checked)
                {
                    this._dt.Rows[0]["sprache"] = "0";
                }
                else if (this.opt_sprache_1.Checked)
                {
                    this._dt.Rows[0]["sprache"] = "1";
                }
                else if (this.opt_sprache_2.Checked)
                {
                    this._dt.Rows[0]["sprache"] = "2";
                }
                // Pushes pending text box edits into the row so Update writes them.
                base.BindingContext[this._dt].EndCurrentEdit();
                // The adapter chooses insert or update from the row's state, so the blank row
                // added in the load handler is inserted.
                this._da.Update(this._dt);
                // KundenId changes only here. Closing without saving leaves the constructor's Id.
                this._kundenId = Convert.ToInt32(this._dt.Rows[0]["ID"].ToString());
                base.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frm_kunde_Load(object sender, EventArgs e)
        {
            Translation.Current.LoadForForm(this);
            this._da = Basedata.Current.GetDataAdapter("kunden", this._kundenId);
            this._dt = new DataTable();
            this._da.Fill(this._dt);
            // With no row found, a blank row is added so that Rows[0] and the bindings have a
            // target. A stored language must be 0, 1 or 2 to match an opt_sprache_ button.
            if (this._dt.Rows.Count < 1)
            {
                // An empty value array gives every column its default value. The row is in the
                // Added state, which makes Update insert it.
                this._dt.Rows.Add(new object[0]);
            }
            else if (this._dt.Rows[0]["sprache"].ToString() != string.Empty)
            {
                ((RadioButton) this.Controls.Find("opt_sprache_" + this._dt.Rows[0]["sprache"].ToString(), false)[0]).Checked = true;
            }
            // Text box i binds to column i for i = 1..17, so column 0 stays unbound and the column
            // order must match the box numbers. Box 15 is hidden and holds the language column.
            for (int i = 1; i < 18; i++)
            {
                // Columns[i] throws if the table has fewer than 18 columns, and [0] throws if a
                // box with that name is missing.
                this.Controls.Find("_txtFields_" + i.ToString(), false)[0].DataBindings.Add("Text", this._dt, this._dt.Columns[i].ColumnName);
            }
        }

        /// <summary>
        /// Box 15 is hidden beside the radio buttons, and opt_sprache_0 starts checked. cmdClose is
        /// set as CancelButton, so Esc closes the form like the Close button.
        /// </summary>
        private void InitializeComponent()
        {
            this._txtFields_1 = new TextBox();
            this._txtFields_2 = new TextBox();
            this._txtFields_3 = new TextBox();
            this._txtFields_4 = new TextBox();
            this._txtFields_5 = new TextBox();
            this._txtFields_6 = new TextBox();
            this._txtFields_7 = new TextBox();
            this._txtFields_8 = new TextBox();
            this._txtFields_9 = new TextBox();
            this._txtFields_10 = new TextBox();
            this._txtFields_11 = new TextBox();
            this._txtFields_12 = new TextBox();
            this._txtFields_13 = new TextBox();
            this._txtFields_14 = new TextBox();
            this._txtFields_16 = new TextBox();
            this._txtFields_17 = new TextBox();
            this.opt_sprache_0 = new RadioButton();
            this.lblLabels_1 = new Label();
            this.lblLabels_2 = new Label();
            this.lblLabels_3 = new Label();
            this.lblLabels_4 = new Label();
            this.lblLabels_5 = new Label();
            this.lblLabels_6 = new Label();
            this.lblLabels_7 = new Label();
            this.lblLabels_8 = new Label();
            this.lblLabels_9 = new Label();
            this.lblLabels_10 = new Label();
            this.lblLabels_11 = new Label();
            this.lblLabels_12 = new Label();
            this.lblLabels_13 = new Label();
            this.lblLabels_14 = new Label();
            this.lblLabels_16 = new Label();
            this.lblLabels_17 = new Label();
            this.lblLabels_15 = new Label();
            this.cmdUpdate = new Button();
            this.cmdClose = new Button();
            this.opt_sprache_1 = new RadioButton();
            this.opt_sprache_2 = new RadioButton();
            this._txtFields_15 = new TextBox();
            base.SuspendLayout();
            this._txtFields_1.Location = new Point(131, 12);
            this._txtFields_1.Name = "_txtFields_1";
            this._txtFields_1.Size = new Size(236, 20);
            this._txtFields_1.TabIndex = 2;
            this._txtFields_2.Location = new Point(131, 38);
            this._txtFields_2.Name = "_txtFields_2";
            this._txtFields_2.Size = new Size(236, 20);
            this._txtFields_2.TabIndex = 3;
            this._txtFields_3.Location = new Point(131, 64);
            this._txtFields_3.Name = "_txtFields_3";
            this._txtFields_3.Size = new Size(236, 20);
            this._txtFields_3.TabIndex = 4;
            this._txtFields_4.Location = new Point(131, 90);
            this._txtFields_4.Name = "_txtFields_4";
            this._txtFields_4.Size = new Size(236, 20);
            this._txtFields_4.TabIndex = 5;
            this._txtFields_5.Location = new Point(131, 116);
            this._txtFields_5.Name = "_txtFields_5";
            this._txtFields_5.Size = new Size(236, 20);
            this._txtFields_5.TabIndex = 6;
            this._txtFields_6.Location = new Point(131, 142);
            this._txtFields_6.Name = "_txtFields_6";
            this._txtFields_6.Size = new Size(236, 20);
            this._txtFields_6.TabIndex = 7;
            this._txtFields_7.Location = new Point(131, 168);
            this._txtFields_7.Name = "_txtFields_7";
            this._txtFields_7.Size = new Size(236, 20);
            this._txtFields_7.TabIndex = 8;
            this._txtFields_8.Location = new Point(131, 194);
            this._txtFields_8.Name = "_txtFields_8";
            this._txtFields_8.Size = new Size(236, 20);
            this._txtFields_8.TabIndex = 9;
            this._txtFields_9.Location = new Point(131, 220);
            this._txtFields_9.Name = "_txtFields_9";
            this._txtFields_9.Size = new Size(236, 20);
            this._txtFields_9.TabIndex = 10;
            this._txtFields_10.Location = new Point(131, 246);
            this._txtFields_10.Name = "_txtFields_10";
            this._txtFields_10.Size = new Size(236, 20);
            this._txtFields_10.TabIndex = 11;
            this._txtFields_11.Location = new Point(131, 272);
            this._txtFields_11.Name = "_txtFields_11";
            this._txtFields_11.Size = new Size(236, 20);
            this._txtFields_11.TabIndex = 12;
            this._txtFields_12.Location = new Point(131, 298);
            this._txtFields_12.Name = "_txtFields_12";
            this._txtFields_12.Size = new Size(236, 20);
            this._txtFields_12.TabIndex = 13;
            this._txtFields_13.Location = new Point(131, 325);
            this._txtFields_13.Name = "_txtFields_13";
            this._txtFields_13.Size = new Size(236, 20);
            this._txtFields_13.TabIndex = 14;
            this._txtFields_14.Location = new Point(131, 352);
            this._txtFields_14.Name = "_txtFields_14";
            this._txtFields_14.Size = new Size(236, 20);
            this._txtFields_14.TabIndex = 15;
            this._txtFields_16.Location = new Point(131, 379);
            this._txtFields_16.Name = "_txtFields_16";
            this._txtFields_16.Size = new Size(236, 20);
            this._txtFields_16.TabIndex = 16;
            this._txtFields_17.Location = new Point(131, 406);
            this._txtFields_17.Name = "_txtFields_17";
            this._txtFields_17.Size = new Size(236, 20);
            this._txtFields_17.TabIndex = 17;
            this.opt_sprache_0.AutoSize = true;
            this.opt_sprache_0.Checked = true;
            this.opt_sprache_0.Location = new Point(131, 433);
            this.opt_sprache_0.Name = "opt_sprache_0";
            this.opt_sprache_0.Size = new Size(60, 17);
            this.opt_sprache_0.TabIndex = 18;
            this.opt_sprache_0.TabStop = true;
            this.opt_sprache_0.Text = "german";
            this.opt_sprache_0.UseVisualStyleBackColor = true;
            this.lblLabels_1.AutoSize = true;
            this.lblLabels_1.Location = new Point(13, 15);
            this.lblLabels_1.Name = "lblLabels_1";
            this.lblLabels_1.Size = new Size(32, 13);
            this.lblLabels_1.TabIndex = 19;
            this.lblLabels_1.Text = "firma:";
            this.lblLabels_2.AutoSize = true;
            this.lblLabels_2.Location = new Point(13, 41);
            this.lblLabels_2.Name = "lblLabels_2";
            this.lblLabels_2.Size = new Size(43, 13);
            this.lblLabels_2.TabIndex = 20;
            this.lblLabels_2.Text = "anrede:";
            this.lblLabels_3.AutoSize = true;
            this.lblLabels_3.Location = new Point(13, 67);
            this.lblLabels_3.Name = "lblLabels_3";
            this.lblLabels_3.Size = new Size(51, 13);
            this.lblLabels_3.TabIndex = 21;
            this.lblLabels_3.Text = "vorname:";
            this.lblLabels_4.AutoSize = true;
            this.lblLabels_4.Location = new Point(13, 93);
            this.lblLabels_4.Name = "lblLabels_4";
            this.lblLabels_4.Size = new Size(36, 13);
            this.lblLabels_4.TabIndex = 22;
            this.lblLabels_4.Text = "name:";
            this.lblLabels_5.AutoSize = true;
            this.lblLabels_5.Location = new Point(13, 119);
            this.lblLabels_5.Name = "lblLabels_5";
            this.lblLabels_5.Size = new Size(43, 13);
            this.lblLabels_5.TabIndex = 23;
            this.lblLabels_5.Text = "strasse:";
            this.lblLabels_6.AutoSize = true;
            this.lblLabels_6.Location = new Point(13, 145);
            this.lblLabels_6.Name = "lblLabels_6";
            this.lblLabels_6.Size = new Size(23, 13);
            this.lblLabels_6.TabIndex = 24;
            this.lblLabels_6.Text = "plz:";
            this.lblLabels_7.AutoSize = true;
            this.lblLabels_7.Location = new Point(13, 171);
            this.lblLabels_7.Name = "lblLabels_7";
            this.lblLabels_7.Size = new Size(22, 13);
            this.lblLabels_7.TabIndex = 25;
            this.lblLabels_7.Text = "ort:";
            this.lblLabels_8.AutoSize = true;
            this.lblLabels_8.Location = new Point(13, 197);
            this.lblLabels_8.Name = "lblLabels_8";
            this.lblLabels_8.Size = new Size(69, 13);
            this.lblLabels_8.TabIndex = 26;
            this.lblLabels_8.Text = "telefonPrivat:";
            this.lblLabels_9.AutoSize = true;
            this.lblLabels_9.Location = new Point(13, 223);
            this.lblLabels_9.Name = "lblLabels_9";
            this.lblLabels_9.Size = new Size(91, 13);
            this.lblLabels_9.TabIndex = 27;
            this.lblLabels_9.Text = "telefonGeschaeft:";
            this.lblLabels_10.AutoSize = true;
            this.lblLabels_10.Location = new Point(13, 249);
            this.lblLabels_10.Name = "lblLabels_10";
            this.lblLabels_10.Size = new Size(24, 13);
            this.lblLabels_10.TabIndex = 28;
            this.lblLabels_10.Text = "fax:";
            this.lblLabels_11.AutoSize = true;
            this.lblLabels_11.Location = new Point(13, 275);
            this.lblLabels_11.Name = "lblLabels_11";
            this.lblLabels_11.Size = new Size(34, 13);
            this.lblLabels_11.TabIndex = 29;
            this.lblLabels_11.Text = "email:";
            this.lblLabels_12.AutoSize = true;
            this.lblLabels_12.Location = new Point(13, 301);
            this.lblLabels_12.Name = "lblLabels_12";
            this.lblLabels_12.Size = new Size(75, 13);
            this.lblLabels_12.TabIndex = 30;
            this.lblLabels_12.Text = "bemerkungen:";
            this.lblLabels_13.AutoSize = true;
            this.lblLabels_13.Location = new Point(13, 328);
            this.lblLabels_13.Name = "lblLabels_13";
            this.lblLabels_13.Size = new Size(54, 13);
            this.lblLabels_13.TabIndex = 31;
            this.lblLabels_13.Text = "partnerNr:";
            this.lblLabels_14.AutoSize = true;
            this.lblLabels_14.Location = new Point(13, 355);
            this.lblLabels_14.Name = "lblLabels_14";
            this.lblLabels_14.Size = new Size(79, 13);
            this.lblLabels_14.TabIndex = 32;
            this.lblLabels_14.Text = "konzessionsNr:";
            this.lblLabels_16.AutoSize = true;
            this.lblLabels_16.Location = new Point(13, 382);
            this.lblLabels_16.Name = "lblLabels_16";
            this.lblLabels_16.Size = new Size(41, 13);
            this.lblLabels_16.TabIndex = 33;
            this.lblLabels_16.Text = "debiNr:";
            this.lblLabels_17.AutoSize = true;
            this.lblLabels_17.Location = new Point(13, 409);
            this.lblLabels_17.Name = "lblLabels_17";
            this.lblLabels_17.Size = new Size(51, 13);
            this.lblLabels_17.TabIndex = 34;
            this.lblLabels_17.Text = "mwst. Nr:";
            this.lblLabels_15.AutoSize = true;
            this.lblLabels_15.Location = new Point(13, 435);
            this.lblLabels_15.Name = "lblLabels_15";
            this.lblLabels_15.Size = new Size(48, 13);
            this.lblLabels_15.TabIndex = 35;
            this.lblLabels_15.Text = "sprache:";
            this.cmdUpdate.Location = new Point(12, 500);
            this.cmdUpdate.Name = "cmdUpdate";
            this.cmdUpdate.Size = new Size(75, 23);
            this.cmdUpdate.TabIndex = 36;
            this.cmdUpdate.Text = "cmdUpdate";
            this.cmdUpdate.UseVisualStyleBackColor = true;
            this.cmdUpdate.Click += new EventHandler(this.cmdUpdate_Click);
            this.cmdClose.DialogResult = DialogResult.Cancel;
            this.cmdClose.Location = new Point(292, 500);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new Size(75, 23);
            this.cmdClose.TabIndex = 37;
            this.cmdClose.Text = "cmdClose";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
            this.opt_sprache_1.AutoSize = true;
            this.opt_sprache_1.Location = new Point(131, 456);
            this.opt_sprache_1.Name = "opt_sprache_1";
            this.opt_sprache_1.Size = new Size(55, 17);
            this.opt_sprache_1.TabIndex = 40;
            this.opt_sprache_1.Text = "french";
            this.opt_sprache_1.UseVisualStyleBackColor = true;
            this.opt_sprache_2.AutoSize = true;
            this.opt_sprache_2.Location = new Point(131, 481);
            this.opt_sprache_2.Name = "opt_sprache_2";
            this.opt_sprache_2.Size = new Size(52, 17);
            this.opt_sprache_2.TabIndex = 41;
            this.opt_sprache_2.Text = "italian";
            this.opt_sprache_2.UseVisualStyleBackColor = true;
            this._txtFields_15.Location = new Point(198, 435);
            this._txtFields_15.Name = "_txtFields_15";
            this._txtFields_15.Size = new Size(48, 20);
            this._txtFields_15.TabIndex = 42;
            this._txtFields_15.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.cmdClose;
            base.ClientSize = new Size(379, 532);
            base.Controls.Add(this._txtFields_15);
            base.Controls.Add(this.opt_sprache_2);
            base.Controls.Add(this.opt_sprache_1);
            base.Controls.Add(this.cmdClose);
            base.Controls.Add(this.cmdUpdate);
            base.Controls.Add(this.lblLabels_15);
            base.Controls.Add(this.lblLabels_17);
            base.Controls.Add(this.lblLabels_16);
            base.Controls.Add(this.lblLabels_14);
            base.Controls.Add(this.lblLabels_13);
            base.Controls.Add(this.lblLabels_12);
            base.Controls.Add(this.lblLabels_11);
            base.Controls.Add(this.lblLabels_10);
            base.Controls.Add(this.lblLabels_9);
            base.Controls.Add(this.lblLabels_8);
            base.Controls.Add(this.lblLabels_7);
            base.Controls.Add(this.lblLabels_6);
            base.Controls.Add(this.lblLabels_5);
            base.Controls.Add(this.lblLabels_4);
            base.Controls.Add(this.lblLabels_3);
            base.Controls.Add(this.lblLabels_2);
            base.Controls.Add(this.lblLabels_1);
            base.Controls.Add(this.opt_sprache_0);
            base.Controls.Add(this._txtFields_17);
            base.Controls.Add(this._txtFields_16);
            base.Controls.Add(this._txtFields_14);
            base.Controls.Add(this._txtFields_13);
            base.Controls.Add(this._txtFields_12);
            base.Controls.Add(this._txtFields_11);
            base.Controls.Add(this._txtFields_10);
            base.Controls.Add(this._txtFields_9);
            base.Controls.Add(this._txtFields_8);
            base.Controls.Add(this._txtFields_7);
            base.Controls.Add(this._txtFields_6);
            base.Controls.Add(this._txtFields_5);
            base.Controls.Add(this._txtFields_4);
            base.Controls.Add(this._txtFields_3);
            base.Controls.Add(this._txtFields_2);
            base.Controls.Add(this._txtFields_1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frm_kunde";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frm_kunde";
            base.Load += new EventHandler(this.frm_kunde_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Equals the constructor's id unless a save succeeded, in which case it holds the ID read
        /// back from the saved row.
        /// </summary>
        public int KundenId
        {
            get
            {
                return this._kundenId;
            }
        }
    }
}
