using System;
using System.Collections.Generic;
using ClosedXML.Excel;
using NUnit.Framework;
using EXCEL_SQL;

namespace Tests
{
    public class Smoke
    {
        [Test]
        public void Query()
        {
            string path = "/tmp/t/a.xlsx";
            using (var wb = new XLWorkbook())
            {
                var ws = wb.AddWorksheet("Sheet1");
                ws.Cell(1, 1).Value = "name"; ws.Cell(1, 2).Value = "age"; ws.Cell(1, 3).Value = "born";
                ws.Cell(2, 1).Value = "Ann"; ws.Cell(2, 2).Value = 41; ws.Cell(2, 3).Value = new DateTime(1985, 3, 4);
                ws.Cell(3, 1).Value = "Bob"; ws.Cell(3, 2).Value = 25.5; ws.Cell(3, 3).Value = new DateTime(2000, 1, 2);
                wb.SaveAs(path);
            }
            var msgs = new List<string>();
            System.Windows.MessageBox.Display = (t, c, b, i) => msgs.Add(t);
            var w = new SQLWorker(path);
            var r = w.RunQuery("SELECT name, age, born FROM [Sheet1$] WHERE age > 1");
            var app = new Microsoft.Office.Interop.Excel.Application();
            var book = app.Workbooks.Open(path);
            w.WriteResultToSheet(r, book.ActiveSheet, true, false);
            for (int i = 1; i <= 3; i++) for (int j = 1; j <= 3; j++) { var v = book.ActiveSheet.Cells[i, j].Value2; Console.WriteLine($"{i},{j}: {v} ({v?.GetType().Name}) {book.ActiveSheet.Cells[i, j].NumberFormat}"); }
            Console.WriteLine(string.Join("|", msgs));
        }
    }
}
