/*
 * The window that the ribbon's "SQL Editor" button opens. The person types a query on the active
 * workbook's sheets, for example "SELECT COR(a, b) FROM [Sheet1$]", chooses whether the first row
 * holds headers and whether the result is transposed, and runs it. Each run opens a SQLWorker on
 * the active workbook's file and writes the result into a new worksheet, as the custom functions
 * do, so the sheets that the query reads stay as they are.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace EXCEL_SQL
{
    public class SQLEditor : Form
    {
        internal TextBox queryBox;
        internal CheckBox withHeadersCheckBox;
        internal CheckBox transposeCheckBox;
        internal Button runButton;

        public SQLEditor()
        {
            Text = "SQL Editor";
            Width = 800;
            Height = 500;
            queryBox = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 11) };
            withHeadersCheckBox = new CheckBox { Text = "with headers", Checked = true, AutoSize = true };
            transposeCheckBox = new CheckBox { Text = "transpose", AutoSize = true };
            runButton = new Button { Text = "Run", AutoSize = true };
            runButton.Click += runButton_Click;
            FlowLayoutPanel options = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            options.Controls.AddRange(new Control[] { withHeadersCheckBox, transposeCheckBox, runButton });
            Controls.Add(queryBox);
            Controls.Add(options);
        }

        /// <summary>
        /// Runs the query on the active workbook's file and writes its rows into a new worksheet.
        /// </summary>
        internal void runButton_Click(object sender, EventArgs e)
        {
            string query = queryBox.Text.Trim();
            if (query.Length == 0)
            {
                System.Windows.MessageBox.Show("Please enter a query.");
                return;
            }

            Excel.Workbook workbook = Globals.ThisAddIn.Application.ActiveWorkbook;
            SQLWorker worker = new SQLWorker(workbook.FullName);
            if (!worker.connectionWorking)
                return;

            System.Data.OleDb.OleDbDataReader reader = worker.RunQuery(query);
            Excel.Worksheet worksheet = (Excel.Worksheet)workbook.Worksheets.Add();
            worker.WriteResultToSheet(reader, worksheet, withHeadersCheckBox.Checked, transposeCheckBox.Checked);
            worker.Close();
        }
    }
}
