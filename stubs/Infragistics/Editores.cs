// Sustituto de los controles WinForms de Infragistics, no la biblioteca real: editores de texto,
// casilla, grupo de opciones, imagen y fecha/hora, hechos sobre los controles de Windows Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>Caja de texto; Value es el texto.</summary>
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        private readonly EnlaceApariencia enlace;
        private UIElementBorderStyle borde;

        public UltraTextEditor()
        {
            enlace = new EnlaceApariencia(this);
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
                    : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }

        /// <summary>La caja de texto no admite fondo transparente: ese color se ignora.</summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { if (value.A == 255) { base.BackColor = value; } }
        }

        public object Value
        {
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        public bool UseAppStyling { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>Casilla de verificación.</summary>
    public class UltraCheckEditor : CheckBox
    {
        private readonly EnlaceApariencia enlace;

        public UltraCheckEditor()
        {
            enlace = new EnlaceApariencia(this);
        }

        public new Appearance Appearance { get { return enlace.Apariencia; } set { enlace.Apariencia = value; } }

        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }

        /// <summary>
        /// Pasa por CheckState para que también se lance CheckStateChanged, que Mono no lanza al
        /// cambiar Checked.
        /// </summary>
        public new bool Checked
        {
            get { return base.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }
    }

    /// <summary>
    /// Grupo de opciones mostrado como botones de radio en fila. Value es el DataValue del elemento
    /// marcado; ValueChanged se lanza cuando cambia el elemento marcado.
    /// </summary>
    public class UltraOptionSet : Panel, ISupportInitialize
    {
        private readonly List<RadioButton> botones = new List<RadioButton>();
        private int indiceMarcado = -1;
        private int espacioHorizontal;
        private int espacioVertical;

        public UltraOptionSet()
        {
            Items = new ColeccionOpciones(this);
        }

        public event EventHandler ValueChanged;

        public ColeccionOpciones Items { get; }

        /// <summary>
        /// Read-only in this stub, unlike the library's UltraOptionSet, where assigning Value
        /// checks the item whose DataValue matches; here an item can be checked only through
        /// CheckedIndex, an item's CheckState before AddRange, or a click.
        /// </summary>
        public object Value
        {
            get { return indiceMarcado >= 0 && indiceMarcado < Items.Count ? Items[indiceMarcado].DataValue : null; }
        }

        /// <summary>
        /// Índice marcado. Si se fija antes de agregar los elementos, se aplica al agregarlos y
        /// manda sobre el CheckState de los elementos.
        /// </summary>
        public int CheckedIndex
        {
            get { return indiceMarcado; }
            set
            {
                if (botones.Count == 0)
                {
                    indiceMarcado = value;
                }
                else if (value >= 0 && value < botones.Count)
                {
                    botones[value].Checked = true;
                }
                else
                {
                    foreach (RadioButton boton in botones) { boton.Checked = false; }
                    Marcar(-1);
                }
            }
        }

        public int ItemSpacingHorizontal { get { return espacioHorizontal; } set { espacioHorizontal = value; PerformLayout(); } }

        public int ItemSpacingVertical { get { return espacioVertical; } set { espacioVertical = value; PerformLayout(); } }

        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }

        /// <summary>
        /// Stored only: no border is drawn for any value, unlike the library control, whose border
        /// follows this setting.
        /// </summary>
        public new UIElementBorderStyle BorderStyle { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>Rehace los botones de radio a partir de los elementos.</summary>
        internal void CrearBotones()
        {
            foreach (RadioButton boton in botones) { Controls.Remove(boton); boton.Dispose(); }
            botones.Clear();
            if (indiceMarcado < 0 || indiceMarcado >= Items.Count)
            {
                indiceMarcado = -1;
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].CheckState == CheckState.Checked) { indiceMarcado = i; break; }
                }
            }
            for (int i = 0; i < Items.Count; i++)
            {
                RadioButton boton = new RadioButton
                {
                    Text = Items[i].DisplayText,
                    AutoSize = true,
                    Checked = i == indiceMarcado,
                    BackColor = Color.Transparent
                };
                int indice = i;
                boton.CheckedChanged += delegate { if (boton.Checked) { Marcar(indice); } };
                botones.Add(boton);
                Controls.Add(boton);
            }
            PerformLayout();
        }

        private void Marcar(int indice)
        {
            if (indice == indiceMarcado) { return; }
            indiceMarcado = indice;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int x = 0;
            foreach (RadioButton boton in botones)
            {
                Size tamano = boton.GetPreferredSize(Size.Empty);
                boton.SetBounds(x, Math.Max(0, Math.Min(espacioVertical, (Height - tamano.Height) / 2)), tamano.Width, tamano.Height);
                x += tamano.Width + espacioHorizontal;
            }
        }
    }

    /// <summary>Elementos de un UltraOptionSet.</summary>
    public class ColeccionOpciones
    {
        private readonly UltraOptionSet duenio;
        private readonly List<ValueListItem> elementos = new List<ValueListItem>();

        internal ColeccionOpciones(UltraOptionSet duenio)
        {
            this.duenio = duenio;
        }

        public int Count { get { return elementos.Count; } }

        public ValueListItem this[int indice] { get { return elementos[indice]; } }

        public void AddRange(ValueListItem[] nuevos)
        {
            elementos.AddRange(nuevos);
            duenio.CrearBotones();
        }
    }

    /// <summary>Imagen; Image acepta cualquier objeto y muestra los que son imágenes, ajustados al control.</summary>
    public class UltraPictureBox : PictureBox
    {
        private readonly EnlaceApariencia enlace;

        public UltraPictureBox()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
            enlace = new EnlaceApariencia(this);
        }

        public Appearance Appearance { get { return enlace.Apariencia; } set { enlace.Apariencia = value; } }

        public new object Image { get { return base.Image; } set { base.Image = value as Image; } }

        /// <summary>
        /// BorderShadowColor and ImageTransparentColor are stored and never read, so no shadow is
        /// drawn and no colour of the image becomes transparent, as they would in the library
        /// control.
        /// </summary>
        public Color BorderShadowColor { get; set; }

        public Color ImageTransparentColor { get; set; }
    }

    /// <summary>
    /// Editor de fecha y hora. Value guarda un DateTime; un texto asignado se interpreta como fecha.
    /// MaskInput "{time}" muestra solo la hora.
    /// </summary>
    public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
    {
        private readonly EnlaceApariencia enlace;
        private string mascara;
        private ButtonDisplayStyle botonGiro;

        public UltraDateTimeEditor()
        {
            enlace = new EnlaceApariencia(this);
        }

        public Appearance Appearance { get { return enlace.Apariencia; } set { enlace.Apariencia = value; } }

        /// <summary>
        /// A null or unparsable value leaves the previous date in place, unlike the library editor,
        /// which can hold null and show an empty field. Text is tried in the current culture first,
        /// then in the invariant culture.
        /// </summary>
        public new object Value
        {
            get { return base.Value; }
            set
            {
                System.DateTime fecha;
                if (value is System.DateTime)
                {
                    base.Value = (System.DateTime)value;
                }
                else if (value != null && (System.DateTime.TryParse(value.ToString(), out fecha)
                    || System.DateTime.TryParse(value.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha)))
                {
                    base.Value = fecha;
                }
            }
        }

        public System.DateTime DateTime { get { return base.Value; } set { base.Value = value; } }

        public string MaskInput
        {
            get { return mascara; }
            set
            {
                mascara = value;
                bool soloHora = value != null && value.Contains("{time}");
                Format = soloHora ? DateTimePickerFormat.Time : DateTimePickerFormat.Short;
                ShowUpDown = soloHora || botonGiro == ButtonDisplayStyle.Always;
            }
        }

        public ButtonDisplayStyle SpinButtonDisplayStyle
        {
            get { return botonGiro; }
            set { botonGiro = value; ShowUpDown = value == ButtonDisplayStyle.Always; }
        }

        /// <summary>
        /// Stored only: the drop-down button of DateTimePicker is shown whatever this says.
        /// </summary>
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
