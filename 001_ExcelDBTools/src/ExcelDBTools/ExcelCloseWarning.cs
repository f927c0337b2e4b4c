/*
 * Dialog shown when Excel is running before a test in it: continuing closes the dialog and has the
 * owning AddSql window run testExcel anyway, while Close only dismisses it.
 */
using System;
using System.Windows.Forms;

namespace ExcelDBTools
{
    /// <summary>
    /// Warns that Excel is running. Going on tests the function in Excel all the same.
    /// </summary>
    public class ExcelCloseWarning : Form
    {
        private AddSql _owner;

        public ExcelCloseWarning(AddSql owner)
        {
            _owner = owner;
            InitializeComponent();
        }

        /// <summary>
        /// The dialog is closed before the owner's test is started.
        /// </summary>
        private void BTcontinue_Click(object sender, EventArgs e)
        {
            Close();
            _owner.testExcel();
        }

        private void BTclose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.LBwarning = new System.Windows.Forms.Label();
            this.BTcontinue = new System.Windows.Forms.Button();
            this.BTclose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LBwarning
            // 
            this.LBwarning.Location = new System.Drawing.Point(12, 9);
            this.LBwarning.Name = "LBwarning";
            this.LBwarning.Size = new System.Drawing.Size(396, 60);
            this.LBwarning.TabIndex = 0;
            this.LBwarning.Text = "Excel is running. Please close Excel before testing this function in Excel, so that it loads the saved function.";
            // 
            // BTcontinue
            // 
            this.BTcontinue.Location = new System.Drawing.Point(172, 80);
            this.BTcontinue.Name = "BTcontinue";
            this.BTcontinue.Size = new System.Drawing.Size(155, 23);
            this.BTcontinue.TabIndex = 1;
            this.BTcontinue.Text = "Test in Excel anyway";
            this.BTcontinue.UseVisualStyleBackColor = true;
            this.BTcontinue.Click += new System.EventHandler(this.BTcontinue_Click);
            // 
            // BTclose
            // 
            this.BTclose.Location = new System.Drawing.Point(333, 80);
            this.BTclose.Name = "BTclose";
            this.BTclose.Size = new System.Drawing.Size(75, 23);
            this.BTclose.TabIndex = 2;
            this.BTclose.Text = "Close";
            this.BTclose.UseVisualStyleBackColor = true;
            this.BTclose.Click += new System.EventHandler(this.BTclose_Click);
            // 
            // ExcelCloseWarning
            // 
            this.ClientSize = new System.Drawing.Size(420, 115);
            this.Controls.Add(this.LBwarning);
            this.Controls.Add(this.BTcontinue);
            this.Controls.Add(this.BTclose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExcelCloseWarning";
            this.Text = "Excel is running";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LBwarning;
        private System.Windows.Forms.Button BTcontinue;
        private System.Windows.Forms.Button BTclose;
    }
}
