/*
 * Modal one-line text prompt: the static Show builds a box, fills in title, prompt and starting
 * text, runs it as a dialog and, only when it ends with OK, writes the edited text back through
 * the ref argument. OK is gated by the optional validation callback, and Cancel ends the dialog
 * through the form's CancelButton without touching the value.
 */
using System;
using System.Windows.Forms;

namespace ExcelDBTools
{
    /// <summary>
    /// Modal prompt for one line of text. OK hands the text back; a validation answer that is not
    /// empty is shown and keeps the box open.
    /// </summary>
    public class InputBox : Form
    {
        private InputBoxValidation _validation;

        public InputBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// value is both the starting text and the result; on Cancel or when the box is closed it
        /// keeps what the caller passed in.
        /// </summary>
        public static DialogResult Show(string title, string promptText, ref string value, InputBoxValidation validation = null)
        {
            using (InputBox frm = new InputBox())
            {
                frm.Text = title;
                frm.LBprompt.Text = promptText;
                frm.TBvalue.Text = value;
                frm._validation = validation;
                DialogResult dialogResult = frm.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    value = frm.TBvalue.Text;
                }
                return dialogResult;
            }
        }

        /// <summary>
        /// Setting DialogResult is what ends the modal box; returning early leaves it open with the
        /// message shown under the text.
        /// </summary>
        private void BTok_Click(object sender, EventArgs e)
        {
            if (_validation != null)
            {
                string errorMessage = _validation(TBvalue.Text);
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    LBerror.Text = errorMessage;
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.LBprompt = new System.Windows.Forms.Label();
            this.TBvalue = new System.Windows.Forms.TextBox();
            this.LBerror = new System.Windows.Forms.Label();
            this.BTok = new System.Windows.Forms.Button();
            this.BTcancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LBprompt
            // 
            this.LBprompt.Location = new System.Drawing.Point(12, 9);
            this.LBprompt.Name = "LBprompt";
            this.LBprompt.Size = new System.Drawing.Size(396, 36);
            this.LBprompt.TabIndex = 0;
            // 
            // TBvalue
            // 
            this.TBvalue.Location = new System.Drawing.Point(12, 48);
            this.TBvalue.Name = "TBvalue";
            this.TBvalue.Size = new System.Drawing.Size(396, 20);
            this.TBvalue.TabIndex = 1;
            // 
            // LBerror
            // 
            this.LBerror.ForeColor = System.Drawing.Color.Red;
            this.LBerror.Location = new System.Drawing.Point(12, 74);
            this.LBerror.Name = "LBerror";
            this.LBerror.Size = new System.Drawing.Size(396, 20);
            this.LBerror.TabIndex = 2;
            // 
            // BTok
            // 
            this.BTok.Location = new System.Drawing.Point(252, 100);
            this.BTok.Name = "BTok";
            this.BTok.Size = new System.Drawing.Size(75, 23);
            this.BTok.TabIndex = 3;
            this.BTok.Text = "OK";
            this.BTok.UseVisualStyleBackColor = true;
            this.BTok.Click += new System.EventHandler(this.BTok_Click);
            // 
            // BTcancel
            // 
            this.BTcancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTcancel.Location = new System.Drawing.Point(333, 100);
            this.BTcancel.Name = "BTcancel";
            this.BTcancel.Size = new System.Drawing.Size(75, 23);
            this.BTcancel.TabIndex = 4;
            this.BTcancel.Text = "Cancel";
            this.BTcancel.UseVisualStyleBackColor = true;
            // 
            // InputBox
            // 
            this.AcceptButton = this.BTok;
            this.CancelButton = this.BTcancel;
            this.ClientSize = new System.Drawing.Size(420, 135);
            this.Controls.Add(this.LBprompt);
            this.Controls.Add(this.TBvalue);
            this.Controls.Add(this.LBerror);
            this.Controls.Add(this.BTok);
            this.Controls.Add(this.BTcancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LBprompt;
        private System.Windows.Forms.TextBox TBvalue;
        private System.Windows.Forms.Label LBerror;
        private System.Windows.Forms.Button BTok;
        private System.Windows.Forms.Button BTcancel;
    }
}
