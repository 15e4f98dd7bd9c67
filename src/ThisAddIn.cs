/*
 * The add-in's start. The host (Excel, here the stand-in) hands it its Application and its
 * factory; Start makes both reachable through Globals and sets up the ribbon collection, so that
 * SQLMenu can be created and the editor can read the active window, workbook and sheet.
 */
using Excel = Microsoft.Office.Interop.Excel;

namespace EXCEL_SQL
{
    public class ThisAddIn
    {
        public Excel.Application Application { get; private set; }

        public ThisAddIn(Excel.Application application)
        {
            Application = application;
        }

        public void Start(Microsoft.Office.Tools.Excel.ApplicationFactory factory)
        {
            Globals.ThisAddIn = this;
            Globals.Factory = factory;
            Globals.Ribbons = new ThisRibbonCollection(factory.GetRibbonFactory());
        }
    }
}
