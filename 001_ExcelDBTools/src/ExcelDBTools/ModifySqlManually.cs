/*
 * Lets the user edit the owning AddSql window's SQL as plain text. Save checks the text with the
 * owner's isSqlValid; an ERROR result lists its Messages rows and keeps the form open. Otherwise
 * the text goes into the owner's header and SQL box, manual override is switched on, and the owner
 * re-parses and refreshes before this form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ExcelDBTools
{
    /// <summary>
    /// Manual SQL editor of one AddSql window. A valid text becomes the function's SQL with manual
    /// override on; an invalid one shows its messages and is not saved.
    /// </summary>
    public class ModifySqlManually : Form
    {
        private AddSql _owner;

        public ModifySqlManually(AddSql owner)
        {
            _owner = owner;
            InitializeComponent();
            // The editor starts from whatever the owner's SQL box shows now.
            TBsql.Text = owner.TBmultilineSql.Text;
        }

        private void BTsave_Click(object sender, EventArgs e)
        {
            DataTable result = _owner.isSqlValid(TBsql.Text);
            // The list is cleared before the check so that messages from an earlier failed save do
            // not stay on screen.
            LBmessages.Items.Clear();
            if (result.TableName == "ERROR")
            {
                foreach (DataRow dr in result.Rows)
                {
                    LBmessages.Items.Add(dr["Messages"].ToString());
                }
                return;
            }
            _owner._sqlHdr.sqlCode = TBsql.Text;
            _owner._sqlHdr.manualOverride = true;
            _owner.CBmanualSql.Checked = true;
            _owner.CBmanualSql.Enabled = true;
            _owner.TBmultilineSql.Text = TBsql.Text;
            _owner.parseSql(true);
            _owner.doWork();
            Close();
        }

        private void BTcancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.TBsql = new System.Windows.Forms.TextBox();
            this.LBmessages = new System.Windows.Forms.ListBox();
            this.BTsave = new System.Windows.Forms.Button();
            this.BTcancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TBsql
            // 
            this.TBsql.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TBsql.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBsql.Location = new System.Drawing.Point(12, 12);
            this.TBsql.Multiline = true;
            this.TBsql.Name = "TBsql";
            this.TBsql.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TBsql.Size = new System.Drawing.Size(776, 300);
            this.TBsql.TabIndex = 0;
            // 
            // LBmessages
            // 
            this.LBmessages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBmessages.ForeColor = System.Drawing.Color.Red;
            this.LBmessages.Location = new System.Drawing.Point(12, 320);
            this.LBmessages.Name = "LBmessages";
            this.LBmessages.Size = new System.Drawing.Size(776, 82);
            this.LBmessages.TabIndex = 1;
            // 
            // BTsave
            // 
            this.BTsave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTsave.Location = new System.Drawing.Point(632, 410);
            this.BTsave.Name = "BTsave";
            this.BTsave.Size = new System.Drawing.Size(75, 28);
            this.BTsave.TabIndex = 2;
            this.BTsave.Text = "Save";
            this.BTsave.UseVisualStyleBackColor = true;
            this.BTsave.Click += new System.EventHandler(this.BTsave_Click);
            // 
            // BTcancel
            // 
            this.BTcancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTcancel.Location = new System.Drawing.Point(713, 410);
            this.BTcancel.Name = "BTcancel";
            this.BTcancel.Size = new System.Drawing.Size(75, 28);
            this.BTcancel.TabIndex = 3;
            this.BTcancel.Text = "Cancel";
            this.BTcancel.UseVisualStyleBackColor = true;
            this.BTcancel.Click += new System.EventHandler(this.BTcancel_Click);
            // 
            // ModifySqlManually
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.TBsql);
            this.Controls.Add(this.LBmessages);
            this.Controls.Add(this.BTsave);
            this.Controls.Add(this.BTcancel);
            this.Name = "ModifySqlManually";
            this.Text = "Modify SQL manually";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox TBsql;
        private System.Windows.Forms.ListBox LBmessages;
        private System.Windows.Forms.Button BTsave;
        private System.Windows.Forms.Button BTcancel;
    }
}
