/*
 * A window that lists the messages in MMDerros.errorlist, one per line. The list is filled once,
 * in the constructor.
 */
using System.Windows.Forms;

namespace ValvoLor
{
    /// <summary>
    /// Lists the messages that the add-in has collected in MMDerros.errorlist.
    /// </summary>
    public class ErrorViewer : Form
    {
        public ErrorViewer()
        {
            InitializeComponent();
            LBmessages.Items.AddRange(MMDerros.errorlist.ToArray());
        }

        private void InitializeComponent()
        {
            this.LBmessages = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // LBmessages
            // 
            this.LBmessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBmessages.HorizontalScrollbar = true;
            this.LBmessages.Name = "LBmessages";
            this.LBmessages.TabIndex = 0;
            // 
            // ErrorViewer
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.LBmessages);
            this.Name = "ErrorViewer";
            this.Text = "Messages";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox LBmessages;
    }
}
