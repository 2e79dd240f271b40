using System.Windows.Forms;

namespace MiriZo.Diagnostico
{
    /// <summary>
    /// Banda inferior del diálogo: solo su imagen de fondo.
    /// </summary>
    public class Footer : UserControl {
    }
}
