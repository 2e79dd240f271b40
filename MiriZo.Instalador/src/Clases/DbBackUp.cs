/*
 * Holds a company code and the path of a backup .zip file, with attributes that property editors
 * such as PropertyGrid use to group and label them.
 */
using System.ComponentModel;

namespace MiriZo.Instalador.Clases
{
    public class DbBackUp
    {
        [Category("General"), Description("Codigo de la empresa"),
        DisplayName("CodEmpresa")]
        public string CodEmpresa { get; set; }

        [Category("General"), Description("Ruta fisica del archivo .zip"),
        DisplayName("RutaBackUp")]
        public string RutaBackUp { get; set; }
    }
}
