using System.Drawing;

namespace CYLAVIK.Properties
{
    /// <summary>
    /// The images of the menus, tool bar and task panes. The art is not part of the sources, so
    /// each is a blank 16x16 placeholder.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Every property calls this on each read, so two reads give two distinct bitmaps. Nothing
        /// here caches or disposes them, and whoever takes one owns that instance.
        /// </summary>
        private static Image Blank()
        {
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// A control that keeps the image it was given keeps that one; reading the property again
        /// yields a new blank.
        /// </summary>
        internal static Image App { get { return Blank(); } }
        internal static Image BD10263_ { get { return Blank(); } }
        internal static Image BD14792_ { get { return Blank(); } }
        internal static Image BD21298_ { get { return Blank(); } }
        internal static Image CSTDetail { get { return Blank(); } }
        internal static Image ClientMaster { get { return Blank(); } }
        internal static Image Exit { get { return Blank(); } }
        internal static Image TOOLS { get { return Blank(); } }
        internal static Image VAT { get { return Blank(); } }
        internal static Image VATCST { get { return Blank(); } }
        internal static Image cst { get { return Blank(); } }
        internal static Image eIcon { get { return Blank(); } }
        internal static Image export { get { return Blank(); } }
        internal static Image help { get { return Blank(); } }
        internal static Image image029 { get { return Blank(); } }
        internal static Image import { get { return Blank(); } }
        internal static Image other { get { return Blank(); } }
        internal static Image reset { get { return Blank(); } }
        internal static Image salepu { get { return Blank(); } }
    }
}
