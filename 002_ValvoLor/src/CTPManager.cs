/*
 * Shows an error-viewer form and holds a custom task pane that can be deleted. ShowCTP refreshes a
 * shared-database setting from the registry on every call, opens the settings database connection
 * only once, and reuses one ErrorViewer form until it is disposed. DeleteCTP and the two pane
 * event handlers work on the static ctp field, whose content is expected to be a MyUserControl.
 */
using System.Linq;
using System.Windows.Forms;
using ExcelDna.Integration.CustomUI;
using System.Runtime.InteropServices;
using ValvoLor;

namespace ValvoLor
{
    static class CTPManager
    {
        static CustomTaskPane ctp = null;

        static private string _sharedDatabase = "";

        static SeltevanExcelDBEntities _excelDb = null;

        const string CNSTregistrysubdir = "";

        private static ErrorViewer ErrorViewer;

        public static void ShowCTP()  // needs to be public so it can be called from the Ribbon
        {
            // This is re-read on every call, but the connection below is built only on the first
            // call, so a later registry value does not change _excelDb.
            _sharedDatabase = registry.read_registry_value(CNSTregistrysubdir, "_seltevan5", "", true);
            if (_excelDb == null)
            {
                _excelDb = util.getSettingsDatabaseConnection(writeLog: true, sharedDatabase: _sharedDatabase);
            }

            // A closed modeless form is disposed and cannot be shown again, so a new instance is
            // created in that case.
            if (ErrorViewer == null || ErrorViewer.IsDisposed)
            {
                ErrorViewer = new ErrorViewer();
                ErrorViewer.Visible = true;
            }
            else
            {
                ErrorViewer.Visible = true;
            }
        }

        public static void DeleteCTP()  // Needs to be public so it chan be called from ThisAddIn
        {
            if (ctp != null)
            {
                ctp.Delete();
                // Clearing the field makes a second DeleteCTP call do nothing.
                ctp = null;
            }
        }

        static void ctp_VisibleStateChange(CustomTaskPane CustomTaskPaneInst)
        {
            MessageBox.Show("Visibility changed to " + CustomTaskPaneInst.Visible.ToString());
        }

        /// <summary>
        /// The cast throws if the pane's content is not a MyUserControl.
        /// </summary>
        static void ctp_DockPositionStateChange(CustomTaskPane CustomTaskPaneInst)
        {
            ((MyUserControl)ctp.ContentControl).TheLabel.Text =
                "Moved to " + CustomTaskPaneInst.DockPosition.ToString();
        }

        // Your UserControl
        [ComVisible(true)]
        public class MyUserControl : UserControl
        {
            public Label TheLabel;
            public MyUserControl()
            {
                MessageBox.Show("hi");

                TheLabel = new Label();
                TheLabel.Text = "My First CTP!";
                TheLabel.Location = new System.Drawing.Point(20, 20);
                TheLabel.Size = new System.Drawing.Size(200, 60);
                Controls.Add(TheLabel);
            }
        }
    }
}
