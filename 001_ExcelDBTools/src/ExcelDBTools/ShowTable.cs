/*
 * Read-only grid window that binds a DataTable from the caller below a bold caption naming where
 * the rows came from. In the grid, rows can be neither added nor edited.
 */
using System.Data;
using System.Windows.Forms;

namespace ExcelDBTools
{
    /// <summary>
    /// Shows the rows of one table in a grid, under a caption saying where they came from.
    /// </summary>
    public class ShowTable : Form
    {
        public ShowTable(DataTable table, string caption)
        {
            InitializeComponent();
            LBcaption.Text = caption;
            DGVdata.DataSource = table;
        }

        private void InitializeComponent()
        {
            this.LBcaption = new System.Windows.Forms.Label();
            this.DGVdata = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.DGVdata)).BeginInit();
            this.SuspendLayout();
            // 
            // LBcaption
            // 
            this.LBcaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBcaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBcaption.Name = "LBcaption";
            this.LBcaption.Size = new System.Drawing.Size(800, 30);
            this.LBcaption.TabIndex = 0;
            this.LBcaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DGVdata
            // 
            this.DGVdata.AllowUserToAddRows = false;
            this.DGVdata.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVdata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVdata.Name = "DGVdata";
            this.DGVdata.ReadOnly = true;
            this.DGVdata.TabIndex = 1;
            // 
            // ShowTable
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.DGVdata);
            this.Controls.Add(this.LBcaption);
            this.Name = "ShowTable";
            this.Text = "Data";
            ((System.ComponentModel.ISupportInitialize)(this.DGVdata)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LBcaption;
        private System.Windows.Forms.DataGridView DGVdata;
    }
}
