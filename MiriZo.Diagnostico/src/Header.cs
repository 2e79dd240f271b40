/*
 * A user control whose only child is a bold Verdana label filling the whole band; the titulo
 * property reads and writes that label's text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MiriZo.Diagnostico
{
    /// <summary>
    /// Banda superior del diálogo: muestra el título sobre su imagen de fondo.
    /// </summary>
    public class Header : UserControl {
        private readonly Label lblTitulo = new Label();

        public Header() {
            // Transparent so the control's own background image stays visible behind the docked
            // label.
            this.lblTitulo.BackColor = Color.Transparent;
            this.lblTitulo.Font = new Font("Verdana", 16F, FontStyle.Bold);
            this.lblTitulo.Dock = DockStyle.Fill;
            this.lblTitulo.TextAlign = ContentAlignment.MiddleLeft;
            this.Controls.Add(this.lblTitulo);
        }

        public string titulo {
            get { return this.lblTitulo.Text; }
            set { this.lblTitulo.Text = value; }
        }
    }
}
