/*
 * Stand-in for WPF's System.Windows.MessageBox, MessageBoxButton, MessageBoxImage and
 * HorizontalAlignment (PresentationFramework, not on Mono): the box is shown through Windows
 * Forms. Display is the one place that shows it, so a test can read the text instead.
 */
using Forms = System.Windows.Forms;

namespace System.Windows
{
    public enum MessageBoxButton { OK = 0 }
    // The numbers match Windows Forms' MessageBoxIcon.
    public enum MessageBoxImage { None = 0, Hand = 16 }
    public enum HorizontalAlignment { Left, Center, Right, Stretch }

    public static class MessageBox
    {
        public static Action<string, string, MessageBoxButton, MessageBoxImage> Display =
            (text, caption, button, icon) => Forms.MessageBox.Show(text, caption, (Forms.MessageBoxButtons)button, (Forms.MessageBoxIcon)icon);

        public static void Show(string messageBoxText, string caption = "", MessageBoxButton button = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None)
            => Display(messageBoxText, caption, button, icon);
    }
}
