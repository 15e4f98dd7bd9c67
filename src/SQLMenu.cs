/*
 * Connects the ribbon controls to the shared formatting values in CurrentSettings and opens the
 * editor and the website. On load it fills the font, size and row-height lists. Each format box's
 * TextChanged handler reads the box text and writes the matching CurrentSettings value, so the
 * last edit made on the ribbon is what the stored default holds. The editor button builds a new
 * SQLEditor on every click and centres it on the monitor that shows Excel's active window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Office.Tools.Ribbon;
using Excel = Microsoft.Office.Interop.Excel;
using System.Linq;

namespace EXCEL_SQL
{
    public partial class SQLMenu
    {
        /// <summary>
        /// Runs when the ribbon loads and appends items to the three boxes that the designer leaves
        /// without items. Every font family installed on the machine becomes a choice in the font
        /// box.
        /// </summary>
        private void SQLMenu_Load(object sender, RibbonUIEventArgs e)
        {
            foreach (FontFamily font in System.Drawing.FontFamily.Families)
            {
                RibbonDropDownItem fontItem = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                fontItem.Label = font.Name;
                generalFontBox.Items.Add(fontItem);
            }

            // These are only suggestions: the boxes are combo boxes, so a typed value still
            // reaches the TextChanged handlers.
            int[] fontsizes = { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 28, 32, 36, 40, 48, 56, 64, 72 };

            foreach (int fontsize in fontsizes)
            {
                RibbonDropDownItem sizeItem = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                sizeItem.Label = fontsize.ToString();
                generalFontSizeBox.Items.Add(sizeItem);
            }

            // The designer's default of 15 is not in this list, but it still parses as a valid row
            // height.
            int[] rowHeights = { 12, 14, 16, 18, 20 };

            foreach (int rowHeight in rowHeights)
            {
                RibbonDropDownItem rowHeightItem = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                rowHeightItem.Label = rowHeight.ToString();
                generalRowHeightBox.Items.Add(rowHeightItem);
            }
        }

        /// <summary>
        /// Opens sql editor
        /// </summary>
        private void openSqlEditor_Click(object sender, RibbonControlEventArgs e)
        {
            // Each click opens another independent window, because Show returns at once and leaves
            // Excel usable.
            SQLEditor sqlEditor = new SQLEditor();

            // ActiveWindow can be null when no workbook window is open, and then the form keeps
            // its own start position.
            var activeWindow = Globals.ThisAddIn.Application.ActiveWindow; // this object is a Microsoft.Office.Interop.Excel.Window
            if (activeWindow != null)
            {
                var screen = System.Windows.Forms.Screen.FromHandle(new System.IntPtr(activeWindow.Hwnd));
                // Centring example: with a working area of Left 0 and Width 1920 and an editor 800
                // wide, x = 0 + (1920 - 800) / 2 = 560.
                int x = screen.WorkingArea.Left + (screen.WorkingArea.Width - sqlEditor.Width) / 2;
                int y = screen.WorkingArea.Top + (screen.WorkingArea.Height - sqlEditor.Height) / 2;

                // Adjust the position if it's outside the screen bounds
                if (x < screen.WorkingArea.Left) x = screen.WorkingArea.Left;
                if (y < screen.WorkingArea.Top) y = screen.WorkingArea.Top;
                // The right and bottom checks run after the left and top ones, so when the editor
                // is larger than the working area the right or bottom edge decides the position.
                if (x + sqlEditor.Width > screen.WorkingArea.Right) x = screen.WorkingArea.Right - sqlEditor.Width;
                if (y + sqlEditor.Height > screen.WorkingArea.Bottom) y = screen.WorkingArea.Bottom - sqlEditor.Height;

                // Without Manual, the form would ignore Location and use its default start
                // position.
                sqlEditor.StartPosition = FormStartPosition.Manual;
                sqlEditor.Location = new System.Drawing.Point(x, y);
            }

            sqlEditor.Show();
        }
        private void ButtonLogo_Click(object sender, RibbonControlEventArgs e)
        {
            // Starts default web browser with URL
            Process.Start("https://www.vendor.example/");
        }

        private void ButtonGarrazo_Click(object sender, RibbonControlEventArgs e)
        {
            // The caption reuses the logo handler, so both controls open the same page.
            ButtonLogo_Click(sender, e);
        }
        /// <summary>
        /// Sets the vertical alignment from the selected value
        /// </summary>
        private void generalAllignmentBox_TextChanged(object sender, RibbonControlEventArgs e)
        {

            // Matching is exact and case-sensitive, so typed text such as "top" or "middle"
            // matches no case and leaves the previous alignment in place.
            string textBoxValue = generalAllignmentBox.Text;
            switch (textBoxValue)
            {
                case "Top":
                    CurrentSettings.CurrentVerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                    break;
                case "Bottom":
                    CurrentSettings.CurrentVerticalAlignment = Excel.XlVAlign.xlVAlignBottom;
                    break;
                case "Center":
                    CurrentSettings.CurrentVerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    break;
            }
        }
        private void textHorizontalAllignmentBox_TextChanged(object sender, RibbonControlEventArgs e)
        {

            // Same mapping as the vertical box, here from Left, Right or Center to the XlHAlign
            // value used for text.
            string textBoxValue = textHorizontalAllignmentBox.Text;
            switch (textBoxValue)
            {
                case "Left":
                    CurrentSettings.CurrentTextHorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    break;
                case "Right":
                    CurrentSettings.CurrentTextHorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                    break;
                case "Center":
                    CurrentSettings.CurrentTextHorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    break;
            }
        }


        private void generalFontBox_TextChanged(object sender, RibbonControlEventArgs e)
        {
            // The name is stored as typed and is not checked against the installed fonts.
            CurrentSettings.CurrentFont = generalFontBox.Text;
        }
        private void generalFontSizeBox_TextChanged(object sender, RibbonControlEventArgs e)
        {
            // "12" becomes 12, while "10.5", an empty box or letters fail to parse and keep the
            // previous size.
            if (int.TryParse(generalFontSizeBox.Text, out int result))
            {
                CurrentSettings.CurrentFontSize = result;
            }
        }
        private void generalRowHeightBox_TextChanged(object sender, RibbonControlEventArgs e)
        {
            // Only whole numbers are accepted, so a height such as "15.75" is ignored.
            if (int.TryParse(generalRowHeightBox.Text, out int result))
            {
                CurrentSettings.CurrentRowHeight = result;
            }
        }
        private void thousandSeperatorCheckBox_Click(object sender, RibbonControlEventArgs e)
        {
            // This handler is wired only to the checkbox, so the cast holds, and Checked already
            // shows the state after the click.
            RibbonCheckBox checkbox = (RibbonCheckBox)sender;
            CurrentSettings.UseThousandSeparator = checkbox.Checked;
        }
        private void dateFormatBox_TextChanged(object sender, RibbonControlEventArgs e)
        {
            // The chosen label, such as "DD.MM.YYYY", is stored unchanged as a string.
            CurrentSettings.CurrentDateFormat = dateFormatBox.Text;
        }
        private void numberHorizontalAllignmentBox_TextChanged(object sender, RibbonControlEventArgs e)
        {

            // Numeric cells get their own alignment, separate from the text and date ones.
            string textBoxValue = numberHorizontalAllignmentBox.Text;
            switch (textBoxValue)
            {
                case "Left":
                    CurrentSettings.CurrentNumericHorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    break;
                case "Right":
                    CurrentSettings.CurrentNumericHorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                    break;
                case "Center":
                    CurrentSettings.CurrentNumericHorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    break;
            }
        }
        private void numberIndentBox_TextChanged(object sender, RibbonControlEventArgs e)
        {
            // The list offers 0 to 2, but any typed integer, including a negative one, is stored
            // as it stands.
            if (int.TryParse(numberIndentBox.Text, out int result))
            {
                CurrentSettings.CurrentNumericIndent = result;
            }
        }

        private void dateIndentBox_TextChanged(object sender, RibbonControlEventArgs e)
        {
            // Same parsing rule as the other indent boxes: text that isn't an integer leaves the
            // date indent unchanged.
            if (int.TryParse(dateIndentBox.Text, out int result))
            {
                CurrentSettings.CurrentDateIndent = result;
            }
        }
        private void textIndentBox_TextChanged(object sender, RibbonControlEventArgs e)
        {
            // Text indent follows the same integer-only rule.
            if (int.TryParse(textIndentBox.Text, out int result))
            {
                CurrentSettings.CurrentTextIndent = result;
            }
        }
        private void dateHorizontalAllignmentBox_TextChanged(object sender, RibbonControlEventArgs e)
        {

            // Date cells keep their own horizontal alignment.
            string textBoxValue = dateHorizontalAllignmentBox.Text;
            switch (textBoxValue)
            {
                case "Left":
                    CurrentSettings.CurrentDateHorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    break;
                case "Right":
                    CurrentSettings.CurrentDateHorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                    break;
                case "Center":
                    CurrentSettings.CurrentDateHorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    break;
            }
        }
    }
}
