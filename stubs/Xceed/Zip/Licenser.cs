// Sustituto de Xceed.Zip.Licenser (componentes Xceed): la clave se guarda y no se comprueba.
namespace Xceed.Zip
{
    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }
}
