using System.Drawing;
using System.Globalization;
using System.Resources;

namespace BlackListsNET.Properties
{
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("BlackListsNET.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string ProgramName => ResourceManager.GetString("ProgramName", Culture);
        internal static Bitmap attachment_12x12 => (Bitmap)ResourceManager.GetObject("attachment_12x12", Culture);
        internal static Bitmap Disable => (Bitmap)ResourceManager.GetObject("Disable", Culture);
        internal static Bitmap icon_attachment => (Bitmap)ResourceManager.GetObject("icon_attachment", Culture);
        internal static Bitmap Symbol_Check => (Bitmap)ResourceManager.GetObject("Symbol_Check", Culture);
        internal static Bitmap Symbol_CheckDisable => (Bitmap)ResourceManager.GetObject("Symbol_CheckDisable", Culture);
    }
}
