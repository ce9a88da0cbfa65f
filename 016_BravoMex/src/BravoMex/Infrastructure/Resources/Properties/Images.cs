/*
 * Loads bitmaps from an embedded resource table on demand. Each property asks a lazily created
 * ResourceManager for the object stored under its own name in Culture and casts it to Bitmap.
 */
namespace BravoMex.Infrastructure.Resources.Properties
{
    /// <summary>
    /// The shared images the other parts read (Images.resx).
    /// </summary>
    public class Images
    {
        private static System.Resources.ResourceManager resourceMan;

        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("BravoMex.Infrastructure.Resources.Properties.Images", typeof(Images).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Null by default, which makes lookups use the current UI culture.
        /// </summary>
        public static System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>
        /// The cast throws InvalidCastException if the stored object is not a Bitmap, and a missing
        /// name gives null.
        /// </summary>
        public static System.Drawing.Bitmap kopieren => (System.Drawing.Bitmap)ResourceManager.GetObject("kopieren", Culture);

        public static System.Drawing.Bitmap netz_strommast => (System.Drawing.Bitmap)ResourceManager.GetObject("netz_strommast", Culture);
    }
}
