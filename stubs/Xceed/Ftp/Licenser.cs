// Sustituto de Xceed.Ftp.Licenser (componentes Xceed): la clave se guarda y no se comprueba.
namespace Xceed.Ftp
{
    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }
}
