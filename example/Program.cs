/*
 * The example host: does Excel's part for the add-in and no more. It opens the given .xlsx in the
 * stand-in Excel as the active workbook, starts ThisAddIn, creates the SQLMenu ribbon and raises
 * its Load, and shows the ribbon's controls in a plain window wired to their events, with a grid
 * of the active sheet's cells below them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EXCEL_SQL;
using Microsoft.Office.Tools.Ribbon;
using Excel = Microsoft.Office.Interop.Excel;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Excel.Application application = new Excel.Application();
        application.Workbooks.Open(args[0]);
        new ThisAddIn(application).Start(new Microsoft.Office.Tools.Excel.ApplicationFactory());
        SQLMenu menu = new SQLMenu();
        menu.RaiseLoad();

        Form window = new Form { Text = "Excel (stand-in): " + args[0], Width = 1200, Height = 700 };
        FlowLayoutPanel ribbon = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        foreach (RibbonGroup group in menu.Tabs.SelectMany(tab => tab.Groups))
        {
            FlowLayoutPanel controls = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true };
            foreach (RibbonControl control in group.Items) controls.Controls.Add(Show(control));
            GroupBox box = new GroupBox { Text = group.Label, AutoSize = true };
            box.Controls.Add(controls);
            ribbon.Controls.Add(box);
        }

        DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, ColumnCount = 10, RowCount = 30 };
        for (int c = 0; c < 10; c++) grid.Columns[c].HeaderText = ((char)('A' + c)).ToString();
        Timer refresh = new Timer { Interval = 500 };
        refresh.Tick += (sender, e) =>
        {
            Excel.Worksheet sheet = (Excel.Worksheet)application.ActiveSheet;
            for (int r = 0; r < 30; r++)
                for (int c = 0; c < 10; c++)
                    grid[c, r].Value = sheet.Cells[r + 1, c + 1].Value2;
        };
        refresh.Start();

        window.Controls.Add(grid);
        window.Controls.Add(ribbon);
        window.Shown += (sender, e) => application.ActiveWindow = new Excel.Window { Hwnd = window.Handle.ToInt32() };
        Application.Run(window);
    }

    /// <summary>A Windows Forms control for the ribbon control, passing its changes on to it.</summary>
    static Control Show(RibbonControl control)
    {
        switch (control)
        {
            case RibbonComboBox combo:
                ComboBox comboBox = new ComboBox { Text = combo.Text, Width = 140 };
                comboBox.Items.AddRange(combo.Items.Select(item => (object)item.Label).ToArray());
                comboBox.TextChanged += (sender, e) => combo.Text = comboBox.Text;
                Panel row = new FlowLayoutPanel { AutoSize = true };
                row.Controls.Add(new Label { Text = combo.Label, AutoSize = true });
                row.Controls.Add(comboBox);
                return row;
            case RibbonCheckBox check:
                CheckBox checkBox = new CheckBox { Text = check.Label, Checked = check.Checked, AutoSize = true };
                checkBox.CheckedChanged += (sender, e) => check.Checked = checkBox.Checked;
                return checkBox;
            case RibbonButton button:
                Button formsButton = new Button { Text = button.Label, Image = button.Image, AutoSize = true };
                formsButton.Click += (sender, e) => button.PerformClick();
                return formsButton;
            default:
                return new Label { Text = control.Label, AutoSize = true };
        }
    }
}
