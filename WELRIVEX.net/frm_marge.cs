/*
 * Edits the margin and purchase discount of one DataRow passed in by the caller, and shows a
 * language-dependent column read-only. On load, translated captions are applied and the three text
 * boxes are filled from the row. The update button checks both numbers and writes them back as
 * text before closing, and the row is written only when both pass. The close button only dismisses
 * the dialog through its Cancel result, which leaves the row untouched.
 */
namespace WELRIVEX.net
{
    using WELRIVEX.BusinessLogic;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frm_marge : Form
    {
        private Button cmdClose;
        private Button cmdUpdate;
        private IContainer components;
        /// <summary>
        /// The constructor sets this before the form can load, and both the load and update
        /// handlers read it.
        /// </summary>
        private DataRow _row;
        private Label lblEinkauf;
        private Label lblMarge;
        private Label lblTSG;
        private TextBox txtEinkauf;
        private TextBox txtMarge;
        private TextBox txtTSG;

        /// <summary>
        /// The row is edited in place, so the caller sees any accepted values without reading them
        /// back from the form.
        /// </summary>
        public frm_marge(DataRow Row)
        {
            this.InitializeComponent();
            this._row = Row;
        }

        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            double value;
            // Parsing follows the current culture. Zero is accepted and only negatives are
            // refused.
            if (!double.TryParse(this.txtMarge.Text, out value) || (value < 0.0))
            {
                MessageBox.Show(Translation.Current.GetCaption("frm_margenlist", "mb_margeNumber"));
                this.txtMarge.Focus();
            }
            else
            {
                // The margin is kept until the discount is checked too, so the row only changes
                // when both values are accepted.
                string marge = value.ToString();
                if (!double.TryParse(this.txtEinkauf.Text, out value) || (value < 0.0))
                {
                    MessageBox.Show(Translation.Current.GetCaption("frm_margenlist", "mb_einkaufNumber"));
                    this.txtEinkauf.Focus();
                }
                else
                {
                    // The stored text comes from the parsed number, not the raw input, so input is
                    // normalised: "07.50" is written as "7.5" in a culture that uses a dot
                    // separator.
                    this._row["marge"] = marge;
                    this._row["einkauf"] = value.ToString();
                    // No DialogResult is set before closing, so the dialog result does not tell
                    // this path apart from the close button.
                    base.Close();
                }
            }
        }

        /// <summary>
        /// This runs when the form is first shown, after the constructor has stored the row.
        /// </summary>
        private void frm_marge_Load(object sender, EventArgs e)
        {
            Translation.Current.LoadForForm(this);
            // The column name depends on the active language. If the row has no matching "TSG_"
            // column, the DataRow indexer throws.
            this.txtTSG.Text = this._row["TSG_" + Translation.Current.Language].ToString();
            this.txtMarge.Text = this._row["marge"].ToString();
            this.txtEinkauf.Text = this._row["einkauf"].ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Load handler is attached here, which is how the text boxes get filled from the row.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdClose = new Button();
            this.cmdUpdate = new Button();
            this.txtEinkauf = new TextBox();
            this.txtMarge = new TextBox();
            this.lblEinkauf = new Label();
            this.lblMarge = new Label();
            this.txtTSG = new TextBox();
            this.lblTSG = new Label();
            base.SuspendLayout();
            this.cmdClose.DialogResult = DialogResult.Cancel;
            this.cmdClose.Location = new Point(299, 105);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new Size(75, 23);
            this.cmdClose.TabIndex = 19;
            this.cmdClose.Text = "cmdClose";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdUpdate.Location = new Point(25, 105);
            this.cmdUpdate.Name = "cmdUpdate";
            this.cmdUpdate.Size = new Size(75, 23);
            this.cmdUpdate.TabIndex = 18;
            this.cmdUpdate.Text = "cmdUpdate";
            this.cmdUpdate.UseVisualStyleBackColor = true;
            this.cmdUpdate.Click += new EventHandler(this.cmdUpdate_Click);
            this.txtEinkauf.Location = new Point(132, 72);
            this.txtEinkauf.Name = "txtEinkauf";
            this.txtEinkauf.Size = new Size(91, 20);
            this.txtEinkauf.TabIndex = 17;
            this.txtMarge.Location = new Point(132, 46);
            this.txtMarge.Name = "txtMarge";
            this.txtMarge.Size = new Size(91, 20);
            this.txtMarge.TabIndex = 16;
            this.lblEinkauf.AutoSize = true;
            this.lblEinkauf.Location = new Point(22, 75);
            this.lblEinkauf.Name = "lblEinkauf";
            this.lblEinkauf.Size = new Size(77, 13);
            this.lblEinkauf.TabIndex = 15;
            this.lblEinkauf.Text = "einkaufsrabatt:";
            this.lblMarge.AutoSize = true;
            this.lblMarge.Location = new Point(22, 49);
            this.lblMarge.Name = "lblMarge";
            this.lblMarge.Size = new Size(39, 13);
            this.lblMarge.TabIndex = 14;
            this.lblMarge.Text = "marge:";
            this.txtTSG.Location = new Point(132, 17);
            this.txtTSG.Name = "txtTSG";
            this.txtTSG.ReadOnly = true;
            this.txtTSG.Size = new Size(242, 20);
            this.txtTSG.TabIndex = 21;
            this.lblTSG.AutoSize = true;
            this.lblTSG.Location = new Point(22, 19);
            this.lblTSG.Name = "lblTSG";
            this.lblTSG.Size = new Size(24, 13);
            this.lblTSG.TabIndex = 20;
            this.lblTSG.Text = "tsg:";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(397, 138);
            base.Controls.Add(this.txtTSG);
            base.Controls.Add(this.lblTSG);
            base.Controls.Add(this.cmdClose);
            base.Controls.Add(this.cmdUpdate);
            base.Controls.Add(this.txtEinkauf);
            base.Controls.Add(this.txtMarge);
            base.Controls.Add(this.lblEinkauf);
            base.Controls.Add(this.lblMarge);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frm_marge";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frm_marge";
            base.Load += new EventHandler(this.frm_marge_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
