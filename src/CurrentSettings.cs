/*
 * The formatting values that the ribbon's boxes write (SQLMenu) and that SQLWorker and the custom
 * functions read when they write a result to a sheet. They start at the ribbon designer's
 * defaults, so a result written before any box is changed looks as the ribbon shows.
 */
using Excel = Microsoft.Office.Interop.Excel;

namespace EXCEL_SQL
{
    static class CurrentSettings
    {
        public static Excel.XlVAlign CurrentVerticalAlignment = Excel.XlVAlign.xlVAlignBottom;
        public static Excel.XlHAlign CurrentTextHorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
        public static Excel.XlHAlign CurrentNumericHorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
        public static Excel.XlHAlign CurrentDateHorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
        public static string CurrentFont = "Calibri";
        public static int CurrentFontSize = 11;
        public static int CurrentRowHeight = 15;
        public static int CurrentNumericIndent = 0;
        public static int CurrentDateIndent = 0;
        public static int CurrentTextIndent = 0;
        public static bool UseThousandSeparator = false;
        public static string CurrentDateFormat = "DD.MM.YYYY";
    }
}
