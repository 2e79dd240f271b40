using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Fonts;

namespace MiriZo.Diagnostico
{
    public partial class DX {
        //= PdfSharp necesita un resolvedor de fuentes fuera de Windows; se registra una sola vez.
        static DX() {
            if (GlobalFontSettings.FontResolver == null) {
                GlobalFontSettings.FontResolver = new ResolvedorFuentes();
            }
        }

        //= PdfSharp (paquete NuGet) no tiene XImage.FromGdiPlusImage: la imagen pasa como PNG en memoria.
        //= (Como BMP, libgdiplus la relee sin resolución y DrawImage sin tamaño escribe Infinity en el PDF.)
        private static Stream ImagenPng(Image imagen) {
            MemoryStream ms = new MemoryStream();
            imagen.Save(ms, ImageFormat.Png);
            ms.Position = 0;
            return ms;
        }
    }
}
