/*
 * What the add-in's code reaches from anywhere: the running add-in, the factory that the host
 * hands it and its ribbons. ThisAddIn.Start sets them, before any ribbon is created.
 */
namespace EXCEL_SQL
{
    internal static class Globals
    {
        internal static ThisAddIn ThisAddIn { get; set; }

        internal static Microsoft.Office.Tools.Excel.ApplicationFactory Factory { get; set; }

        internal static ThisRibbonCollection Ribbons { get; set; }
    }
}
