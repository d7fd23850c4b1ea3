/*
 * Exposes the images the forms use as static properties of Resources. Every getter calls Blank, so
 * each read builds a new 16 by 16 Bitmap instead of returning a shared cached image.
 */
using System.Drawing;

namespace PublicRelations.Properties
{
    /// <summary>
    /// The images that the forms use. The art is missing, so each one is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Each call allocates a separate Bitmap, so two reads of the same property give two
        /// different objects. Each object holds a GDI+ handle until it is disposed.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// All eighteen properties have the same shape and differ only in name, so reading one
        /// inside a loop or paint handler creates a new image every time.
        /// </summary>
        internal static Bitmap add_book { get { return Blank(); } }
        internal static Bitmap title { get { return Blank(); } }
        internal static Bitmap book { get { return Blank(); } }
        internal static Bitmap add_b { get { return Blank(); } }
        internal static Bitmap show_orders { get { return Blank(); } }
        internal static Bitmap add_order { get { return Blank(); } }
        internal static Bitmap search { get { return Blank(); } }
        internal static Bitmap list_event { get { return Blank(); } }
        internal static Bitmap add_event { get { return Blank(); } }
        internal static Bitmap foreas { get { return Blank(); } }
        internal static Bitmap add_fo { get { return Blank(); } }
        internal static Bitmap add_fot { get { return Blank(); } }
        internal static Bitmap section { get { return Blank(); } }
        internal static Bitmap add_fosec { get { return Blank(); } }
        internal static Bitmap contact { get { return Blank(); } }
        internal static Bitmap add_c { get { return Blank(); } }
        internal static Bitmap icon_excel_16x16 { get { return Blank(); } }
        internal static Bitmap icon_printer { get { return Blank(); } }
    }
}
