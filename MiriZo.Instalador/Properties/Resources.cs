/*
 * Typed access to the assembly's embedded resources. Each property fetches one named object
 * through a single shared ResourceManager, using Culture for the lookup, and casts it to a bitmap
 * or a byte array.
 */
namespace MiriZo.Instalador.Properties {
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    
    /// <summary>
    /// Recursos de la aplicación (imágenes y estilo) guardados en Resources.resx.
    /// </summary>
    internal class Resources {
        
        private static ResourceManager resourceMan;
        
        internal static ResourceManager ResourceManager {
            get {
                // Created on the first property read and reused after that; the base name must
                // match the name of the embedded resource.
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("MiriZo.Instalador.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// While left null, the ResourceManager looks up resources for the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }
        
        internal static Bitmap okGreen => (Bitmap)ResourceManager.GetObject("okGreen", Culture);
        
        internal static Bitmap stop => (Bitmap)ResourceManager.GetObject("stop", Culture);
        
        internal static Bitmap warning => (Bitmap)ResourceManager.GetObject("warning", Culture);
        
        internal static Bitmap config => (Bitmap)ResourceManager.GetObject("config", Culture);
        
        internal static Bitmap ejecutar => (Bitmap)ResourceManager.GetObject("ejecutar", Culture);
        
        internal static Bitmap diagnostico => (Bitmap)ResourceManager.GetObject("diagnostico", Culture);
        
        internal static Bitmap rounded => (Bitmap)ResourceManager.GetObject("rounded", Culture);
        
        /// <summary>
        /// The one entry that is not an image; the cast fails if the stored object is not a byte
        /// array.
        /// </summary>
        internal static byte[] Nautilus => (byte[])ResourceManager.GetObject("Nautilus", Culture);
    }
}
