// Sustituto de los controles WinForms de Infragistics, no la biblioteca real: control de pestañas
// con encabezados dibujados y una página (control hijo) por pestaña.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public enum ViewStyle { Office2007 }

    /// <summary>Página de una pestaña: un panel con los controles de esa pestaña.</summary>
    public class UltraTabPageControl : Panel
    {
    }

    /// <summary>Página de controles comunes a todas las pestañas; se coloca detrás de la página activa.</summary>
    public class UltraTabSharedControlsPage : Panel
    {
    }

    public class UltraTab
    {
        public string Key { get; set; }
        public string Text { get; set; }
        public UltraTabPageControl TabPage { get; set; }
        public Appearance Appearance { get; set; }
        public Appearance ActiveAppearance { get; set; }
    }

    /// <summary>Pestañas de un UltraTabControl.</summary>
    public class ColeccionPestanas
    {
        private readonly UltraTabControl duenio;

        internal ColeccionPestanas(UltraTabControl duenio)
        {
            this.duenio = duenio;
        }

        internal List<UltraTab> Lista { get; } = new List<UltraTab>();

        public void AddRange(UltraTab[] pestanas)
        {
            Lista.AddRange(pestanas);
            duenio.AlAgregarPestanas();
        }
    }

    /// <summary>
    /// Control de pestañas: una franja de encabezados arriba y, debajo, la página de la pestaña
    /// activa. Un clic en un encabezado cambia de página.
    /// </summary>
    public class UltraTabControl : Control, ISupportInitialize
    {
        /// <summary>
        /// The header strip is a fixed 22 pixels high whatever the font, so a large font can be
        /// clipped. Only header widths follow the font: the text width plus 16.
        /// </summary>
        private const int AltoEncabezado = 22;
        private readonly EnlaceApariencia enlace;
        private readonly List<Rectangle> encabezados = new List<Rectangle>();
        private int activa = -1;

        public UltraTabControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Tabs = new ColeccionPestanas(this);
            enlace = new EnlaceApariencia(this);
        }

        public ColeccionPestanas Tabs { get; }

        public UltraTabSharedControlsPage SharedControlsPage { get; set; }

        public Appearance Appearance { get { return enlace.Apariencia; } set { enlace.Apariencia = value; } }

        public Appearance TabHeaderAreaAppearance { get; set; }

        // Se aceptan y no cambian el dibujo.
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public bool AllowTabClosing { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            PerformLayout();
        }

        internal void AlAgregarPestanas()
        {
            if (activa < 0 && Tabs.Lista.Count > 0) { activa = 0; }
            PerformLayout();
            Invalidate();
        }

        private void Activar(int indice)
        {
            if (indice == activa) { return; }
            activa = indice;
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Rectangle area = new Rectangle(1, AltoEncabezado, Math.Max(0, Width - 2), Math.Max(0, Height - AltoEncabezado - 1));
            if (SharedControlsPage != null)
            {
                SharedControlsPage.Bounds = area;
                SharedControlsPage.SendToBack();
            }
            for (int i = 0; i < Tabs.Lista.Count; i++)
            {
                UltraTabPageControl pagina = Tabs.Lista[i].TabPage;
                if (pagina == null) { continue; }
                pagina.Bounds = area;
                pagina.Visible = i == activa;
                if (i == activa) { pagina.BringToFront(); }
            }
            CalcularEncabezados();
        }

        private void CalcularEncabezados()
        {
            encabezados.Clear();
            int x = 2;
            foreach (UltraTab pestana in Tabs.Lista)
            {
                int ancho = TextRenderer.MeasureText(pestana.Text ?? "", Font).Width + 16;
                encabezados.Add(new Rectangle(x, 2, ancho, AltoEncabezado - 2));
                x += ancho + 2;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Color fondoFranja = ColorFondo(TabHeaderAreaAppearance, SystemColors.Control);
            using (Brush pincel = new SolidBrush(fondoFranja))
            {
                g.FillRectangle(pincel, 0, 0, Width, AltoEncabezado);
            }
            for (int i = 0; i < encabezados.Count && i < Tabs.Lista.Count; i++)
            {
                UltraTab pestana = Tabs.Lista[i];
                bool esActiva = i == activa;
                // Only BackColor and ForeColor of the tab appearances are used. An image or font
                // they carry is not drawn, unlike the library control.
                Appearance apariencia = esActiva && pestana.ActiveAppearance != null && !pestana.ActiveAppearance.BackColor.IsEmpty
                    ? pestana.ActiveAppearance : pestana.Appearance;
                Rectangle r = encabezados[i];
                using (Brush pincel = new SolidBrush(ColorFondo(apariencia, esActiva ? SystemColors.Window : SystemColors.Control)))
                {
                    g.FillRectangle(pincel, r);
                }
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height);
                Font fuente = esActiva ? new Font(Font, FontStyle.Bold) : Font;
                Color texto = apariencia != null && !apariencia.ForeColor.IsEmpty ? apariencia.ForeColor : ForeColor;
                TextRenderer.DrawText(g, pestana.Text ?? "", fuente, r, texto,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
                if (esActiva) { fuente.Dispose(); }
            }
            g.DrawRectangle(SystemPens.ControlDark, 0, AltoEncabezado - 1, Width - 1, Height - AltoEncabezado);
        }

        private static Color ColorFondo(Appearance apariencia, Color porOmision)
        {
            return apariencia != null && !apariencia.BackColor.IsEmpty ? apariencia.BackColor : porOmision;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = 0; i < encabezados.Count; i++)
            {
                if (encabezados[i].Contains(e.Location)) { Activar(i); }
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            PerformLayout();
        }
    }
}
