// Sustituto de los controles WinForms de Infragistics, no la biblioteca real: botón, etiqueta y
// panel, hechos sobre Button, Label y Panel de Windows Forms.
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>Botón; la imagen de la apariencia se muestra encima del texto, al tamaño ImageSize.</summary>
    public class UltraButton : Button
    {
        private readonly EnlaceApariencia enlace;
        private Size tamanoImagen;

        public UltraButton()
        {
            enlace = new EnlaceApariencia(this, AplicarImagen);
        }

        public Appearance Appearance { get { return enlace.Apariencia; } set { enlace.Apariencia = value; } }

        public Size ImageSize
        {
            get { return tamanoImagen; }
            set { tamanoImagen = value; AplicarImagen(enlace.Apariencia); }
        }

        /// <summary>Forma del botón: se acepta y no se usa.</summary>
        public Image ShapeImage { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        private void AplicarImagen(Appearance apariencia)
        {
            Image imagen = apariencia.Image as Image;
            if (imagen != null && tamanoImagen.Width > 0 && tamanoImagen.Height > 0)
            {
                imagen = new Bitmap(imagen, tamanoImagen);
            }
            Image = imagen;
            if (imagen != null)
            {
                ImageAlign = ContentAlignment.TopCenter;
                TextImageRelation = TextImageRelation.ImageAboveText;
            }
            TextAlign = apariencia.AlineacionTexto(ContentAlignment.MiddleCenter);
        }
    }

    /// <summary>Etiqueta; la apariencia fija fuente, colores y alineación del texto.</summary>
    public class UltraLabel : Label
    {
        private readonly EnlaceApariencia enlace;

        public UltraLabel()
        {
            enlace = new EnlaceApariencia(this, a => TextAlign = a.AlineacionTexto(ContentAlignment.TopLeft));
        }

        public Appearance Appearance { get { return enlace.Apariencia; } set { enlace.Apariencia = value; } }

        public bool UseAppStyling { get; set; }

        /// <summary>
        /// Dibuja el texto aunque no quepa entero en el alto: Mono omite la línea que no cabe, y
        /// las etiquetas del diseñador son justas para las fuentes de Windows.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            int valor = (int)TextAlign;
            int fila = valor >= 0x100 ? 2 : valor >= 0x10 ? 1 : 0;
            int columna = valor >> (fila * 4) == 4 ? 2 : valor >> (fila * 4) == 2 ? 1 : 0;
            using (StringFormat formato = new StringFormat())
            using (Brush pincel = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                formato.Alignment = (StringAlignment)columna;
                formato.LineAlignment = (StringAlignment)fila;
                formato.HotkeyPrefix = HotkeyPrefix.None;
                e.Graphics.DrawString(Text, Font, pincel, ClientRectangle, formato);
            }
        }
    }

    /// <summary>Panel cuyos controles van en ClientArea, un panel hijo que lo llena.</summary>
    public class UltraPanel : Panel
    {
        private readonly EnlaceApariencia enlace;
        private readonly Panel areaCliente = new Panel { Dock = DockStyle.Fill };
        private UIElementBorderStyle borde;
        private bool escalando;

        public UltraPanel()
        {
            Controls.Add(areaCliente);
            areaCliente.Bounds = new Rectangle(Point.Empty, ClientSize);
            enlace = new EnlaceApariencia(this);
        }

        public Panel ClientArea { get { return areaCliente; } }

        /// <summary>
        /// El área cliente toma el tamaño del panel en el acto, no en la próxima distribución: así
        /// los controles anclados a la derecha o abajo guardan las distancias del diseñador. Al
        /// escalar el formulario no se toca, porque el área se escala por su cuenta.
        /// </summary>
        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            if (!escalando) { areaCliente.Bounds = new Rectangle(Point.Empty, ClientSize); }
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            escalando = true;
            try
            {
                base.ScaleControl(factor, specified);
            }
            finally
            {
                escalando = false;
            }
        }

        public Appearance Appearance { get { return enlace.Apariencia; } set { enlace.Apariencia = value; } }

        public new UIElementBorderStyle BorderStyle
        {
            get { return borde; }
            set
            {
                borde = value;
                base.BorderStyle = value == UIElementBorderStyle.None
                    ? System.Windows.Forms.BorderStyle.None
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public bool UseAppStyling { get; set; }
    }
}
