using System.IO;
using PdfSharp.Fonts;

namespace MiriZo.Diagnostico
{
    /// <summary>
    /// Fuentes para PdfSharp fuera de Windows: a toda familia pedida le sirve DejaVu Sans del
    /// sistema, en el estilo pedido.
    /// </summary>
    public class ResolvedorFuentes : IFontResolver {
        const string Carpeta = "/usr/share/fonts/truetype/dejavu/";

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) {
            if (isBold && isItalic) return new FontResolverInfo("DejaVuSans-BoldOblique");
            if (isBold) return new FontResolverInfo("DejaVuSans-Bold");
            if (isItalic) return new FontResolverInfo("DejaVuSans-Oblique");
            return new FontResolverInfo("DejaVuSans");
        }

        public byte[] GetFont(string faceName) {
            return File.ReadAllBytes(Carpeta + faceName + ".ttf");
        }
    }
}
