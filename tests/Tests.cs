/*
 * NUnit tests that run the SQL add-in end to end inside a live Excel application. SetUp replaces
 * the message box with a recorder, so tests can assert the exact error text a user would see, and
 * starts the add-in on a fresh Excel instance. Most tests build a workbook with ClosedXML, open
 * it, run a query through the editor's Run handler and read the sheet it wrote cell by cell.
 * Ribbon settings are changed before a run because they decide how the output is formatted. Some
 * checks call the worker, settings and matrix code directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;
using NUnit.Framework;
using EXCEL_SQL;
using Excel = Microsoft.Office.Interop.Excel;

namespace Tests
{
    public class AddInTests
    {
        /// <summary>
        /// Text of every message box shown during the current test, in the order shown; tests
        /// compare it whole or by index.
        /// </summary>
        List<string> messages;
        Excel.Application application;

        [SetUp]
        public void SetUp()
        {
            messages = new List<string>();
            // Records only the text and ignores caption, button and icon, so no dialog blocks the
            // run and each message can be asserted afterwards.
            System.Windows.MessageBox.Display = (text, caption, button, icon) => messages.Add(text);
            application = new Excel.Application();
            // Every test starts with a new Excel application and an empty message list, so
            // messages from one test never show up in another.
            new ThisAddIn(application).Start(new Microsoft.Office.Tools.Excel.ApplicationFactory());
        }

        /// <summary>Writes the rows to Sheet1 of a new workbook and opens it as the active one.</summary>
        string Workbook(params object[][] rows)
        {
            // A new GUID name per call means each test opens its own file and never reuses an
            // earlier one.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            using (var workbook = new XLWorkbook())
            {
                var sheet = workbook.AddWorksheet("Sheet1");
                // The arrays are zero-based but sheet cells start at 1, so rows[0][0] lands in A1,
                // which makes the first array the header row.
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        sheet.Cell(r + 1, c + 1).Value = rows[r][c];
                workbook.SaveAs(path);
            }
            application.Workbooks.Open(path);
            return path;
        }

        /// <summary>Runs the query from the editor, as its Run button does, and returns the sheet it wrote.</summary>
        Excel.Worksheet Run(string query, bool withHeaders = true)
        {
            SQLEditor editor = new SQLEditor();
            editor.queryBox.Text = query;
            editor.withHeadersCheckBox.Checked = withHeaders;
            // Calls the click handler directly with no sender, the same path a click on Run takes.
            editor.runButton_Click(null, EventArgs.Empty);
            return application.ActiveWorkbook.ActiveSheet;
        }

        /// <summary>
        /// Value2 is the raw cell value; an empty cell reads as null, which is how the tests check
        /// that nothing was written.
        /// </summary>
        static object Cell(Excel.Worksheet sheet, int row, int column) => sheet.Cells[row, column].Value2;

        [Test]
        public void RibbonBoxesFormatTheQueryResultFromTheEditor()
        {
            // Only Ann (1234.5) and Cy (31) pass age > 30, so the output has a header row plus two
            // data rows and row 4 stays empty.
            Workbook(new object[] { "name", "age", "born" },
                     new object[] { "Ann", 1234.5, new DateTime(1985, 3, 4) },
                     new object[] { "Bob", 25, new DateTime(2000, 1, 2) },
                     new object[] { "Cy", 31, new DateTime(1990, 6, 7) });
            SQLMenu menu = Globals.Ribbons.SQLMenu;
            // Load has to run before the boxes are set, because it fills the lists the boxes
            // choose from.
            menu.RaiseLoad();
            menu.thousandSeperatorCheckBox.Checked = true;
            menu.dateFormatBox.Text = "YYYY-MM-DD";
            menu.numberHorizontalAllignmentBox.Text = "Center";
            menu.generalFontSizeBox.Text = "14";
            menu.generalRowHeightBox.Text = "20";
            menu.textIndentBox.Text = "2";

            Excel.Worksheet sheet = Run("SELECT name, age, born FROM [Sheet1$] WHERE age > 30");

            Assert.That(Cell(sheet, 1, 2), Is.EqualTo("age"));
            Assert.That(sheet.Cells[1, 2].Font.Bold, Is.EqualTo(true));
            Assert.That(Cell(sheet, 2, 1), Is.EqualTo("Ann"));
            Assert.That(Cell(sheet, 3, 2), Is.EqualTo(31.0));
            Assert.That(Cell(sheet, 3, 3), Is.EqualTo(new DateTime(1990, 6, 7)));
            Assert.That(Cell(sheet, 4, 1), Is.Null);
            // 1234.5 with the thousands separator on is expected to get "#,##0.00"; the text
            // column gets "@".
            Assert.That(sheet.Cells[2, 2].NumberFormat, Is.EqualTo("#,##0.00"));
            Assert.That(sheet.Cells[3, 2].HorizontalAlignment, Is.EqualTo(Excel.XlHAlign.xlHAlignCenter));
            Assert.That(sheet.Cells[2, 3].NumberFormat, Is.EqualTo("YYYY-MM-DD"));
            Assert.That(sheet.Cells[2, 1].NumberFormat, Is.EqualTo("@"));
            Assert.That(sheet.Cells[2, 1].IndentLevel, Is.EqualTo(2));
            Assert.That(sheet.Cells[2, 1].Font.Size, Is.EqualTo(14));
            Assert.That(sheet.Cells[2, 1].RowHeight, Is.EqualTo(20));
            // A query that matches no rows, run with headers off, must leave A1 of the new sheet
            // empty and raise no message.
            Assert.That(Cell(Run("SELECT name FROM [Sheet1$] WHERE age > 9999", false), 1, 1), Is.Null);
            Assert.That(messages, Is.Empty);
        }

        [Test]
        public void RibbonLoadFillsListsAndBoxesKeepOnlyValidValues()
        {
            SQLMenu menu = Globals.Ribbons.SQLMenu;
            menu.RaiseLoad();
            // Load fills 19 font sizes, 5 row heights and one entry per installed font family.
            Assert.That(menu.generalFontSizeBox.Items.Count, Is.EqualTo(19));
            Assert.That(menu.generalRowHeightBox.Items.Count, Is.EqualTo(5));
            Assert.That(menu.generalFontBox.Items.Count, Is.EqualTo(System.Drawing.FontFamily.Families.Length));
            Assert.That(menu.openSqlEditor.Image, Is.Not.Null);
            Assert.That(menu.ButtonLogo.Image, Is.Not.Null);

            menu.generalAllignmentBox.Text = "Top";
            // Lower-case "middle" is not taken, so the alignment stays at the last valid value,
            // Top.
            menu.generalAllignmentBox.Text = "middle";
            Assert.That(CurrentSettings.CurrentVerticalAlignment, Is.EqualTo(Excel.XlVAlign.xlVAlignTop));
            menu.generalFontSizeBox.Text = "12";
            // "10.5" is rejected in the same way, so the font size stays at 12.
            menu.generalFontSizeBox.Text = "10.5";
            Assert.That(CurrentSettings.CurrentFontSize, Is.EqualTo(12));
            menu.dateHorizontalAllignmentBox.Text = "Right";
            Assert.That(CurrentSettings.CurrentDateHorizontalAlignment, Is.EqualTo(Excel.XlHAlign.xlHAlignRight));
            // CurrentSettings is read through static members, so these values carry over into any
            // test that runs after this one.
            menu.generalFontSizeBox.Text = "11";
            menu.generalAllignmentBox.Text = "Bottom";
            menu.dateHorizontalAllignmentBox.Text = "Left";
        }

        [Test]
        public void CorAndCovWriteTheirMatrices()
        {
            // b is 2 * a, so corr(a, b) = 1; c has mean 2 and deviations -1, 1, 0, so var(c) = 1
            // and corr(a, c) = 0.5 / 1 = 0.5.
            Workbook(new object[] { "a", "b", "c" }, new object[] { 1, 2, 1 }, new object[] { 2, 4, 3 }, new object[] { 3, 6, 2 });

            // With headers on, the names run across row 1 and down column 1 with A1 empty, so the
            // matrix itself starts at B2.
            Excel.Worksheet cor = Run("SELECT COR(a, b, c) FROM [Sheet1$]");
            Assert.That(Cell(cor, 1, 1), Is.Null);
            Assert.That(Cell(cor, 1, 4), Is.EqualTo("c"));
            Assert.That(Cell(cor, 3, 1), Is.EqualTo("b"));
            // Row 2 is a and column 3 is b, so this cell holds corr(a, b) = 1; row 4, column 2 is
            // corr(c, a) = 0.5.
            Assert.That((double)Cell(cor, 2, 3), Is.EqualTo(1.0).Within(1e-12));
            Assert.That((double)Cell(cor, 4, 2), Is.EqualTo(0.5).Within(1e-12));
            Assert.That(cor.Cells[2, 2].NumberFormat, Is.EqualTo("0.00%"));

            // Sample covariances: var(a) = 1, cov(a, b) = 2, var(b) = 4, cov(a, c) = 0.5, cov(b, c) = 1.
            Excel.Worksheet cov = Run("SELECT COV(a, b, c) FROM [Sheet1$]", false);
            // With headers off, the matrix starts at A1: (1,1) is var(a), (2,1) is cov(b, a), and
            // (2,3) is cov(b, c) = 2 * cov(a, c) = 1.
            Assert.That(Cell(cov, 1, 1), Is.EqualTo(1.0).Within(1e-12));
            Assert.That(Cell(cov, 2, 1), Is.EqualTo(2.0).Within(1e-12));
            Assert.That(Cell(cov, 2, 2), Is.EqualTo(4.0).Within(1e-12));
            Assert.That(Cell(cov, 3, 1), Is.EqualTo(0.5).Within(1e-12));
            Assert.That(Cell(cov, 2, 3), Is.EqualTo(1.0).Within(1e-12));
            Assert.That(messages, Is.Empty);
        }

        [Test]
        public void CorReportsATextColumn()
        {
            Workbook(new object[] { "a", "n" }, new object[] { 1, "x" }, new object[] { 2, "y" });
            Run("SELECT COR(a, n) FROM [Sheet1$]");
            // A failed custom call gives two messages: the function's own reason first, then the
            // general failure notice.
            Assert.That(messages, Is.EqualTo(new[] { "The input table to COR can only contain numbers", "The Custom Function call was unsuccessfull." }));
        }

        [Test]
        public void ChinvWritesTheInverseAndRejectsAMatrixThatIsNotPositiveDefinite()
        {
            // Rows 4,2 and 2,3 give [[4,2],[2,3]], with det 8 and inverse [[3,-2],[-2,4]] / 8;
            // columns r, s give [[1,2],[2,1]], with det -3.
            Workbook(new object[] { "p", "q", "r", "s", "t" }, new object[] { 4, 2, 1, 2, "a" }, new object[] { 2, 3, 2, 1, "b" });
            // The inverse is written from A1 even though headers are on.
            Excel.Worksheet sheet = Run("SELECT CHINV(p, q) FROM [Sheet1$]");
            Assert.That(Cell(sheet, 1, 1), Is.EqualTo(0.375).Within(1e-12));
            Assert.That(Cell(sheet, 1, 2), Is.EqualTo(-0.25).Within(1e-12));
            Assert.That(Cell(sheet, 2, 1), Is.EqualTo(-0.25).Within(1e-12));
            Assert.That(Cell(sheet, 2, 2), Is.EqualTo(0.5).Within(1e-12));
            Assert.That(messages, Is.Empty);

            Run("SELECT CHINV(r, s) FROM [Sheet1$]");
            Assert.That(messages[0], Does.Contain("not positive definite"));
            Assert.That(messages[1], Is.EqualTo("The Custom Function call was unsuccessfull."));

            messages.Clear();
            // The text column t stops the call before anything is written; messages[1] is still
            // the general failure notice.
            Assert.That(Cell(Run("SELECT CHINV(p, t) FROM [Sheet1$]"), 1, 1), Is.Null);
            Assert.That(messages[1], Is.EqualTo("The Custom Function call was unsuccessfull."));

            messages.Clear();
            // This input is not symmetric, and CholeskyInverse is expected to throw
            // ArgumentException for it.
            Assert.That(() => EXCEL_SQL.ML.Matrix.CholeskyInverse(new double[,] { { 2, 1 }, { 0, 2 } }), Throws.ArgumentException);
        }

        [Test]
        public void RegWritesWeightsAndPredictions()
        {
            // y = 1, 2, 2 over x = 1, 2, 3: slope Sxy / Sxx = 1 / 2, intercept 5/3 - 2 * 1/2 = 2/3.
            Workbook(new object[] { "x", "y", "n" }, new object[] { 1, 1, "a" }, new object[] { 2, 2, "b" }, new object[] { 3, 2, "c" });
            // The semicolon splits the features (x) from the target (y); the comma form below is
            // reported as a wrong parameter count.
            Excel.Worksheet sheet = Run("SELECT REG(x; y) FROM [Sheet1$]");
            // Row 1 holds the column labels; X0 in column 2 is a constant column of 1s, which is
            // why B3 is 1 and the first weight is the intercept.
            Assert.That(Cell(sheet, 1, 2), Is.EqualTo("X0"));
            Assert.That(Cell(sheet, 1, 5), Is.EqualTo("Y_REG"));
            Assert.That(Cell(sheet, 2, 1), Is.EqualTo("WEIGHTS: "));
            Assert.That((double)Cell(sheet, 2, 2), Is.EqualTo(2.0 / 3).Within(1e-12));
            Assert.That((double)Cell(sheet, 2, 3), Is.EqualTo(0.5).Within(1e-12));
            Assert.That(Cell(sheet, 3, 2), Is.EqualTo(1));
            // Rows 3 to 5 repeat the inputs, x in column 3 and y in column 4, followed by the
            // prediction in column 5.
            Assert.That(Cell(sheet, 5, 3), Is.EqualTo(3.0));
            Assert.That(Cell(sheet, 5, 4), Is.EqualTo(2.0));
            // Predictions are 2/3 + x/2: 7/6 at x = 1 and 13/6 at x = 3.
            Assert.That((double)Cell(sheet, 3, 5), Is.EqualTo(7.0 / 6).Within(1e-12));
            Assert.That((double)Cell(sheet, 5, 5), Is.EqualTo(13.0 / 6).Within(1e-12));

            Run("SELECT REG(x, y) FROM [Sheet1$]");
            Assert.That(messages[0], Does.StartWith("REG expects two parameter."));

            // A text column as a feature or as the target fails the call and writes nothing.
            foreach (string call in new[] { "REG(n; y)", "REG(x; n)" })
            {
                messages.Clear();
                Assert.That(Cell(Run("SELECT " + call + " FROM [Sheet1$]"), 1, 1), Is.Null);
                Assert.That(messages, Is.EqualTo(new[] { "REG requires only numbers", "The Custom Function call was unsuccessfull." }));
            }
        }

        [Test]
        public void FailuresEndInMessages()
        {
            // A path that does not exist leaves connectionWorking false, and the message includes
            // the full ACE OLEDB connection string.
            Assert.That(new SQLWorker("/no/such/book.xlsx").connectionWorking, Is.False);
            Assert.That(messages[0], Does.StartWith("cannot create connection with: Provider=Microsoft.ACE.OLEDB.12.0;Data Source=/no/such/book.xlsx;"));

            Workbook(new object[] { "a", "b" }, new object[] { 1, 2 });
            messages.Clear();
            // An unknown column fails inside the query itself and gives a detailed error followed
            // by a generic one.
            Run("SELECT nothing FROM [Sheet1$]");
            Assert.That(messages[0], Does.StartWith("An error occurred: "));
            Assert.That(messages[1], Is.EqualTo("Something went wrong"));

            messages.Clear();
            // Two custom functions in one query make RunQuery return null after a single message,
            // without the general failure notice.
            Assert.That(new SQLWorker(application.ActiveWorkbook.FullName).RunQuery("SELECT COR(a, b), COV(a, b) FROM [Sheet1$]"), Is.Null);
            Assert.That(messages, Is.EqualTo(new[] { "You can only use one Custom function." }));

            messages.Clear();
            // A query of only whitespace counts as empty.
            Run("   ");
            Assert.That(messages, Is.EqualTo(new[] { "Please enter a query." }));
        }

        [Test]
        public void ColumnsAreClassifiedAndFormattedByTheirValues()
        {
            var rows = new List<object[]>
            {
                new object[] { "n", "d", "t", "e" },
                new object[] { "12", "2020-01-02", "12", null },
                new object[] { 3.0, "3 May 2021", "abc", DBNull.Value },
            };
            // With the flag on, "12" counts as a number, both date strings as dates, a mix of "12"
            // and "abc" as text, and a column holding only null or DBNull as a number.
            Assert.That(SQLWorker.ClassifyColumns(rows, true), Is.EqualTo(new[] { "number", "date", "text", "number" }));
            // With the flag off, every column comes back as text whatever its values.
            Assert.That(SQLWorker.ClassifyColumns(rows, false), Is.EqualTo(new[] { "text", "text", "text", "text" }));

            Excel.Worksheet sheet = new Excel.Workbook().Worksheets.Add();
            sheet.Cells[1, 1].Value2 = 3.0;
            sheet.Cells[2, 1].Value2 = 1000.0;
            CurrentSettings.UseThousandSeparator = false;
            // With the thousands separator off, a number column holding whole values (3 and 1000)
            // is expected to get the plain format "0".
            SQLWorker.ApplyColumnFormats(sheet, new[] { "number" }, 2, false);
            Assert.That(sheet.Cells[2, 1].NumberFormat, Is.EqualTo("0"));
        }
    }
}
