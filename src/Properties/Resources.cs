/*
 * Loads the three status-light bitmaps from PNG streams embedded in the assembly, building a new
 * Bitmap on every property read, so each caller gets its own image.
 */
using System.Drawing;

namespace RealyBoard.Properties
{
    /// <summary>
    /// The status-light images, embedded from the Resources folder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap StatusGreen { get { return Load("StatusGreen"); } }

        internal static Bitmap StatusGray { get { return Load("StatusGray"); } }

        internal static Bitmap StatusRed { get { return Load("StatusRed"); } }

        private static Bitmap Load(string name)
        {
            // The manifest name must match the embedded file exactly, resource folder and
            // extension included.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("RealyBoard.Resources." + name + ".png"));
        }
    }
}
