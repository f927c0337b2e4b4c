using System.Runtime.InteropServices;
using ExcelDna.Integration;
using ExcelDna.Integration.CustomUI;

namespace ValvoLor
{
    /// <summary>
    /// The add-in that Excel-DNA creates when Excel loads RalroRo-AddIn.
    /// </summary>
    public class AddIn : IExcelAddIn
    {
        public void AutoOpen()
        {
        }

        public void AutoClose()
        {
            CTPManager.DeleteCTP();
        }
    }

    /// <summary>
    /// The add-in's ribbon (RalroRo-AddIn.dna); its button shows the error viewer.
    /// </summary>
    [ComVisible(true)]
    public class Ribbon : ExcelRibbon
    {
        public void OnShowErrorViewer(IRibbonControl control)
        {
            CTPManager.ShowCTP();
        }
    }
}
