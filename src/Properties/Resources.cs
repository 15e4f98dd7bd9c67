/*
 * The ribbon buttons' images. The add-in's own art is not in this repository, so each is a blank
 * placeholder of a large ribbon button's size.
 */
using System.Drawing;

namespace EXCEL_SQL.Properties
{
    internal static class Resources
    {
        internal static Bitmap sql_code_icon1 => new Bitmap(32, 32);

        internal static Bitmap LogoSchriftSquare1 => new Bitmap(32, 32);
    }
}
