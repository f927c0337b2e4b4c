// Example: does Excel's part for the add-in, and no more. It reads the add-in's .dna file, loads
// the library it names, opens the add-in, presses the ribbon's button, keeps the window loop while
// a window is open, then closes the add-in.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using ExcelDna.Integration;
using ExcelDna.Integration.CustomUI;

namespace ExcelHost
{
    static class Program
    {
        class PressedButton : IRibbonControl
        {
            public string Id { get; set; }
        }

        [STAThread]
        static void Main()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            XDocument dna = XDocument.Load(Path.Combine(folder, "RalroRo-AddIn.dna"));
            Assembly library = Assembly.LoadFrom(Path.Combine(folder, dna.Root.Element("ExternalLibrary").Attribute("Path").Value));

            var addIn = (IExcelAddIn)Activator.CreateInstance(library.GetTypes().Single(t => typeof(IExcelAddIn).IsAssignableFrom(t)));
            addIn.AutoOpen();

            object ribbon = Activator.CreateInstance(library.GetTypes().Single(t => typeof(ExcelRibbon).IsAssignableFrom(t)));
            XElement button = dna.Descendants().First(e => e.Name.LocalName == "button");
            ribbon.GetType().GetMethod(button.Attribute("onAction").Value)
                .Invoke(ribbon, new object[] { new PressedButton { Id = button.Attribute("id").Value } });

            while (Application.OpenForms.Count > 0)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            addIn.AutoClose();
        }
    }
}
