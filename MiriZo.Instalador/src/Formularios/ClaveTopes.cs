/*
 * Modal dialog that asks for an update key and checks it with the service client passed in.
 * Accepting sends the trimmed text to ValidarClaveTope, stores the answer in validaClave and
 * closes with OK only when it is true.
 */
using System;
using System.Windows.Forms;
using MiriZo.Instalador.miriZoService;

namespace MiriZo.Instalador.Formularios
{
    /// <summary>
    /// Solicita la clave de actualización cuando el servicio indica que la versión la requiere.
    /// </summary>
    public class ClaveTopes : Form
    {
        /// <summary>
        /// Supplied by the caller and used only when Aceptar is pressed.
        /// </summary>
        private readonly ServiceMiriZoClient servicio;
        private readonly TextBox txtClave = new TextBox();

        /// <summary>
        /// Indica si el servicio aceptó la clave ingresada.
        /// </summary>
        public bool validaClave;

        public ClaveTopes(ServiceMiriZoClient servicio)
        {
            this.servicio = servicio;

            Label lblClave = new Label { Text = "Ingrese la clave de actualización:", Left = 12, Top = 15, Width = 300 };
            txtClave.SetBounds(12, 40, 300, 22);
            Button btnAceptar = new Button { Text = "Aceptar", Left = 156, Top = 75, Width = 75 };
            // Cancel closes the dialog without calling the service, so validaClave stays false.
            Button btnCancelar = new Button { Text = "Cancelar", Left = 237, Top = 75, Width = 75, DialogResult = DialogResult.Cancel };
            btnAceptar.Click += new EventHandler(btnAceptar_Click);

            Text = "Clave de Actualización";
            ClientSize = new System.Drawing.Size(324, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            // Enter triggers validation and Esc cancels.
            AcceptButton = btnAceptar;
            CancelButton = btnCancelar;
            Controls.AddRange(new Control[] { lblClave, txtClave, btnAceptar, btnCancelar });
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input shows a warning and makes no service call.
            if (string.IsNullOrWhiteSpace(txtClave.Text))
            {
                Utilidades.MostrarMensajeAdv("Debe ingresar la clave de actualización.", "Clave de Actualización");
                return;
            }

            // The result is kept in the public field so the caller can read it after ShowDialog
            // returns.
            validaClave = servicio.ValidarClaveTope(txtClave.Text.Trim());
            if (validaClave)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                // On a rejected key the dialog stays open so the user can try again.
                Utilidades.MostrarMensajeAdv("La clave de actualización no es válida.", "Clave de Actualización");
            }
        }
    }
}
