// Sustituto de los controles WinForms de Infragistics, no la biblioteca real: apariencias, fuentes,
// elementos de lista, enumeraciones comunes y el gestor de estilos, con solo lo que usa MiriZo.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Infragistics.Win
{
    // "Default" solo está donde el sustituto necesita distinguir "sin fijar".
    public enum DefaultableBoolean { Default, True, False }

    public enum Alpha { Default, UseAlphaLevel, Opaque, Transparent }

    public enum UIElementBorderStyle { None, Solid, Dotted, Rounded1 }

    public enum HAlign { Center }

    public enum VAlign { Top }

    public enum GradientStyle { Vertical, Horizontal, ForwardDiagonal }

    public enum GradientAlignment { Element }

    public enum TextTrimming { EllipsisCharacter }

    public enum HeaderStyle { WindowsXPCommand }

    public enum ButtonDisplayStyle { Always, Never }

    /// <summary>
    /// Guarda lo que ponen los diseñadores. Los controles aplican lo que un control de Windows Forms
    /// admite (colores de fondo y texto, imagen, fuente, alineación) y avisan de cada cambio.
    /// </summary>
    public class Appearance
    {
        private Color colorFondo;
        private Color colorTexto;
        private object imagen;
        private string textoH;
        private string textoV;
        private Alpha alfaFondo;

        public Appearance()
        {
            FontData = new FontData(this);
        }

        /// <summary>Se lanza cuando cambia algo que el control pinta.</summary>
        internal event EventHandler Cambiada;

        internal void AvisarCambio()
        {
            Cambiada?.Invoke(this, EventArgs.Empty);
        }

        public Color BackColor { get { return colorFondo; } set { colorFondo = value; AvisarCambio(); } }
        public Color ForeColor { get { return colorTexto; } set { colorTexto = value; AvisarCambio(); } }
        public Alpha BackColorAlpha { get { return alfaFondo; } set { alfaFondo = value; AvisarCambio(); } }
        public object Image { get { return imagen; } set { imagen = value; AvisarCambio(); } }
        public string TextHAlignAsString { get { return textoH; } set { textoH = value; AvisarCambio(); } }
        public string TextVAlignAsString { get { return textoV; } set { textoV = value; AvisarCambio(); } }

        // Lo siguiente se guarda y no se pinta: degradados, bordes, recorte del texto y la posición
        // de la imagen (los botones la ponen siempre encima del texto).
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public Color BackColor2 { get; set; }
        public Alpha BorderAlpha { get; set; }
        public Color BorderColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public TextTrimming TextTrimming { get; set; }

        public FontData FontData { get; }

        /// <summary>Alineación de Windows Forms para el texto; la de omisión si no se fijó.</summary>
        internal ContentAlignment AlineacionTexto(ContentAlignment porOmision)
        {
            int fila = PosicionFila(porOmision);
            int columna = PosicionColumna(porOmision);
            switch ((textoV ?? "").ToLowerInvariant())
            {
                case "top": fila = 0; break;
                case "middle": fila = 1; break;
                case "bottom": fila = 2; break;
            }
            switch ((textoH ?? "").ToLowerInvariant())
            {
                case "left": columna = 0; break;
                case "center": columna = 1; break;
                case "right": columna = 2; break;
            }
            return (ContentAlignment)(1 << (fila * 4 + columna));
        }

        private static int PosicionFila(ContentAlignment a)
        {
            int v = (int)a;
            return v >= 0x100 ? 2 : v >= 0x10 ? 1 : 0;
        }

        private static int PosicionColumna(ContentAlignment a)
        {
            int v = (int)a;
            while (v >= 0x10) { v >>= 4; }
            return v == 4 ? 2 : v == 2 ? 1 : 0;
        }
    }

    /// <summary>Datos de fuente de una apariencia; lo no fijado se toma de la fuente del control.</summary>
    public class FontData
    {
        private readonly Appearance apariencia;
        private string nombre;
        private float tamano;
        private DefaultableBoolean negrita;
        private DefaultableBoolean cursiva;
        private DefaultableBoolean subrayado;

        internal FontData(Appearance apariencia)
        {
            this.apariencia = apariencia;
        }

        public string Name { get { return nombre; } set { nombre = value; apariencia.AvisarCambio(); } }
        public float SizeInPoints { get { return tamano; } set { tamano = value; apariencia.AvisarCambio(); } }
        public DefaultableBoolean Bold { get { return negrita; } set { negrita = value; apariencia.AvisarCambio(); } }
        public string BoldAsString { get { return negrita.ToString(); } set { Bold = Leer(value); } }
        public string ItalicAsString { get { return cursiva.ToString(); } set { cursiva = Leer(value); apariencia.AvisarCambio(); } }
        public string UnderlineAsString { get { return subrayado.ToString(); } set { subrayado = Leer(value); apariencia.AvisarCambio(); } }

        private static DefaultableBoolean Leer(string texto)
        {
            DefaultableBoolean valor;
            return Enum.TryParse(texto, true, out valor) ? valor : DefaultableBoolean.Default;
        }

        /// <summary>La fuente base con lo que se fijó aquí, o null si no se fijó nada.</summary>
        internal Font Combinar(Font fuenteBase)
        {
            if (string.IsNullOrEmpty(nombre) && tamano <= 0 && negrita == DefaultableBoolean.Default
                && cursiva == DefaultableBoolean.Default && subrayado == DefaultableBoolean.Default)
            {
                return null;
            }
            FontStyle estilo = fuenteBase.Style;
            estilo = Estilo(estilo, FontStyle.Bold, negrita);
            estilo = Estilo(estilo, FontStyle.Italic, cursiva);
            estilo = Estilo(estilo, FontStyle.Underline, subrayado);
            string familia = string.IsNullOrEmpty(nombre) ? fuenteBase.FontFamily.Name : nombre;
            float puntos = tamano > 0 ? tamano : fuenteBase.SizeInPoints;
            return new Font(familia, puntos, estilo, GraphicsUnit.Point);
        }

        private static FontStyle Estilo(FontStyle estilo, FontStyle bit, DefaultableBoolean valor)
        {
            if (valor == DefaultableBoolean.True) { return estilo | bit; }
            if (valor == DefaultableBoolean.False) { return estilo & ~bit; }
            return estilo;
        }
    }

    /// <summary>Elemento de una lista de opciones (UltraOptionSet).</summary>
    public class ValueListItem
    {
        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public CheckState CheckState { get; set; }
    }

    /// <summary>
    /// Une una apariencia a un control: aplica fuente, colores y lo propio del control cada vez que
    /// la apariencia cambia, también en tiempo de ejecución. La fuente que el diseñador asigna al
    /// control se toma como base y la apariencia la modifica.
    /// </summary>
    internal sealed class EnlaceApariencia
    {
        private readonly Control control;
        private readonly Action<Appearance> aplicarPropio;
        private Appearance apariencia;
        private Font fuenteBase;
        private bool aplicando;

        public EnlaceApariencia(Control control, Action<Appearance> aplicarPropio = null)
        {
            this.control = control;
            this.aplicarPropio = aplicarPropio;
            control.FontChanged += delegate
            {
                if (!aplicando && apariencia != null)
                {
                    fuenteBase = control.Font;
                    Aplicar();
                }
            };
        }

        public Appearance Apariencia
        {
            get
            {
                if (apariencia == null) { Apariencia = new Appearance(); }
                return apariencia;
            }
            set
            {
                if (apariencia != null) { apariencia.Cambiada -= AlCambiar; }
                apariencia = value;
                if (apariencia != null)
                {
                    apariencia.Cambiada += AlCambiar;
                    Aplicar();
                }
            }
        }

        private void AlCambiar(object sender, EventArgs e)
        {
            if (control.IsHandleCreated && control.InvokeRequired)
            {
                control.BeginInvoke(new MethodInvoker(Aplicar));
            }
            else
            {
                Aplicar();
            }
        }

        private void Aplicar()
        {
            if (apariencia == null) { return; }
            aplicando = true;
            try
            {
                if (fuenteBase == null) { fuenteBase = control.Font; }
                Font fuente = apariencia.FontData.Combinar(fuenteBase);
                if (fuente != null) { control.Font = fuente; }
                if (!apariencia.ForeColor.IsEmpty) { control.ForeColor = apariencia.ForeColor; }
                Color fondo = apariencia.BackColor;
                if (!fondo.IsEmpty && fondo.A == 255 && apariencia.BackColorAlpha != Alpha.Transparent)
                {
                    control.BackColor = fondo;
                }
                aplicarPropio?.Invoke(apariencia);
            }
            finally
            {
                aplicando = false;
            }
        }
    }
}

namespace Infragistics.Win.AppStyling
{
    /// <summary>Gestor de estilos: lee el estilo hasta el final y no cambia nada más.</summary>
    public static class StyleManager
    {
        public static void Load(Stream stream)
        {
            stream.CopyTo(Stream.Null);
        }
    }
}
