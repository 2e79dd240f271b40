namespace MiriZo.Diagnostico.Properties
{
    /// <summary>
    /// Imágenes del diagnóstico (Properties/Resources.resx): iconos de estado del árbol, de los
    /// botones y del informe PDF.
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new global::System.Resources.ResourceManager("MiriZo.Diagnostico.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        private static global::System.Drawing.Bitmap Imagen(string nombre) {
            return (global::System.Drawing.Bitmap)ResourceManager.GetObject(nombre, Culture);
        }

        internal static global::System.Drawing.Bitmap okGreen { get { return Imagen("okGreen"); } }
        internal static global::System.Drawing.Bitmap stop { get { return Imagen("stop"); } }
        internal static global::System.Drawing.Bitmap warning { get { return Imagen("warning"); } }
        internal static global::System.Drawing.Bitmap ok { get { return Imagen("ok"); } }
        internal static global::System.Drawing.Bitmap cancel { get { return Imagen("cancel"); } }
        internal static global::System.Drawing.Bitmap pdf_doc { get { return Imagen("pdf_doc"); } }
        internal static global::System.Drawing.Bitmap banner { get { return Imagen("banner"); } }
        internal static global::System.Drawing.Bitmap logotipo { get { return Imagen("logotipo"); } }
    }
}
