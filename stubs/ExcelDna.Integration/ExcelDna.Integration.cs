// Stand-in for the Excel-DNA library, which loads the add-in into Excel and which no registry
// serves here. It holds only the types that the add-in uses; Excel's part (loading the add-in,
// calling its open and close, pressing a ribbon button) is done by 002_ValvoLor/example.
namespace ExcelDna.Integration
{
    /// <summary>
    /// An add-in class: Excel-DNA creates it, calls AutoOpen when the add-in loads and AutoClose
    /// when it is removed.
    /// </summary>
    public interface IExcelAddIn
    {
        void AutoOpen();

        void AutoClose();
    }
}

namespace ExcelDna.Integration.CustomUI
{
    /// <summary>
    /// Base class of a ribbon; its public methods are the callbacks that the ribbon's buttons name
    /// in the add-in's .dna file.
    /// </summary>
    public abstract class ExcelRibbon
    {
    }

    /// <summary>
    /// The ribbon control passed to a callback.
    /// </summary>
    public interface IRibbonControl
    {
        string Id { get; }
    }

    /// <summary>
    /// A task pane that shows a user control beside the workbook.
    /// </summary>
    public interface CustomTaskPane
    {
        object ContentControl { get; }

        bool Visible { get; set; }

        MsoCTPDockPosition DockPosition { get; set; }

        void Delete();
    }

    public enum MsoCTPDockPosition
    {
        msoCTPDockPositionLeft = 0,
        msoCTPDockPositionTop = 1,
        msoCTPDockPositionRight = 2,
        msoCTPDockPositionBottom = 3,
        msoCTPDockPositionFloating = 4
    }
}
