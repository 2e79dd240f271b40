// Sustituto de los controles WinForms de Infragistics, no la biblioteca real: árbol de nodos con
// clave, imagen de estado a la izquierda y textos en varias líneas, dibujado sobre un Panel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// These enums keep only the members that this program sets; the Infragistics enums of the same
    /// names have further members.
    /// </summary>
    public enum UltraTreeDisplayStyle { WindowsVista }

    public enum NodeConnectorStyle { None }

    public enum Scrollbar { Never, ShowIfNeeded }

    public enum ViewStyle { Grid }

    public enum TipStyleCell { Disabled }

    public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);

    /// <summary>Argumentos de BeforeCollapse: Cancel deja el nodo expandido.</summary>
    public class CancelableNodeEventArgs : CancelEventArgs
    {
    }

    /// <summary>Ajustes de los textos: Multiline reparte el texto en líneas de MaxLabelWidth como máximo.</summary>
    public class Override
    {
        private DefaultableBoolean multilinea;
        private int anchoMaximo;

        internal event EventHandler Cambiado;

        public DefaultableBoolean Multiline { get { return multilinea; } set { multilinea = value; Cambiado?.Invoke(this, EventArgs.Empty); } }

        public int MaxLabelWidth { get { return anchoMaximo; } set { anchoMaximo = value; Cambiado?.Invoke(this, EventArgs.Empty); } }
    }

    public class UltraTreeColumnSet
    {
        public DefaultableBoolean CellWrapText { get; set; }
        public TipStyleCell TipStyleCell { get; set; }
    }

    /// <summary>Ajustes de columnas del árbol: se guardan y no se usan (el árbol no tiene columnas).</summary>
    public class AjustesColumnas
    {
        public UltraTreeColumnSet RootColumnSet { get; set; }
        public Appearance CellAppearance { get; set; }
    }

    /// <summary>Nodos de un árbol o de un nodo, accesibles por clave.</summary>
    public class ColeccionNodos : IEnumerable<UltraTreeNode>
    {
        private readonly List<UltraTreeNode> nodos = new List<UltraTreeNode>();
        private readonly UltraTree arbol;
        private readonly UltraTreeNode padre;

        internal ColeccionNodos(UltraTree arbol, UltraTreeNode padre)
        {
            this.arbol = arbol;
            this.padre = padre;
        }

        internal UltraTree Arbol { get { return arbol ?? padre?.Arbol; } }

        /// <summary>El nodo con esa clave, o null si no hay ninguno.</summary>
        public UltraTreeNode this[string clave]
        {
            get { return nodos.Find(n => n.Key == clave); }
        }

        public void AddRange(UltraTreeNode[] nuevos)
        {
            foreach (UltraTreeNode nodo in nuevos)
            {
                nodo.Coleccion = this;
                nodos.Add(nodo);
            }
            Arbol?.Refrescar();
        }

        /// <summary>Recorre una copia, por si otro hilo agrega nodos mientras tanto.</summary>
        public IEnumerator<UltraTreeNode> GetEnumerator()
        {
            return ((IEnumerable<UltraTreeNode>)nodos.ToArray()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>Imágenes a la izquierda de un nodo; la primera se dibuja como icono de estado.</summary>
    public class ColeccionImagenes
    {
        private readonly List<object> imagenes = new List<object>();
        private readonly UltraTreeNode nodo;

        internal ColeccionImagenes(UltraTreeNode nodo)
        {
            this.nodo = nodo;
        }

        public int Count { get { return imagenes.Count; } }

        public object this[int indice] { get { return imagenes[indice]; } }

        public void Add(object imagen)
        {
            imagenes.Add(imagen);
            nodo.Arbol?.Refrescar();
        }

        public void Clear()
        {
            imagenes.Clear();
            nodo.Arbol?.Refrescar();
        }

        internal Image Primera { get { return imagenes.Count > 0 ? imagenes[0] as Image : null; } }
    }

    public class UltraTreeNode
    {
        private string texto;
        private bool visible = true;
        private Override ajustes;

        public UltraTreeNode()
        {
            Nodes = new ColeccionNodos(null, this);
            LeftImages = new ColeccionImagenes(this);
        }

        internal ColeccionNodos Coleccion { get; set; }

        internal UltraTree Arbol { get { return Coleccion?.Arbol; } }

        /// <summary>El sustituto muestra los nodos expandidos de entrada.</summary>
        internal bool Expandido { get; set; } = true;

        public string Key { get; set; }

        public string Text { get { return texto; } set { texto = value; Arbol?.Refrescar(); } }

        public bool Visible { get { return visible; } set { visible = value; Arbol?.Refrescar(); } }

        public ColeccionNodos Nodes { get; }

        public ColeccionImagenes LeftImages { get; }

        public CheckState CheckedState { get; set; }

        public Override Override
        {
            get { return ajustes; }
            set
            {
                if (ajustes != null) { ajustes.Cambiado -= AlCambiarAjustes; }
                ajustes = value;
                if (ajustes != null) { ajustes.Cambiado += AlCambiarAjustes; }
                Arbol?.Refrescar();
            }
        }

        private void AlCambiarAjustes(object sender, EventArgs e)
        {
            Arbol?.Refrescar();
        }
    }

    /// <summary>
    /// Árbol dibujado sobre un Panel: cada nodo visible ocupa una fila con el expansor, la primera
    /// de sus LeftImages y su texto, partido en líneas si Multiline está activo. Cualquier cambio de
    /// un nodo (también desde otro hilo) vuelve a calcular y pintar el árbol.
    /// </summary>
    public class UltraTree : Panel, ISupportInitialize
    {
        private const int Sangria = 18;
        private const int AnchoExpansor = 14;

        /// <summary>Fila calculada de un nodo visible.</summary>
        private sealed class Fila
        {
            public UltraTreeNode Nodo;
            public Rectangle Expansor;
            public Rectangle Imagen;
            public Rectangle Texto;
            public bool Multilinea;
        }

        private readonly EnlaceApariencia enlace;
        private readonly List<Fila> filas = new List<Fila>();
        private Override ajustes;
        private Scrollbar desplazamiento = Scrollbar.ShowIfNeeded;
        private UIElementBorderStyle borde;
        private Size tamanoImagenes = new Size(16, 16);
        private bool iniciando;
        private int anchoExpansor = AnchoExpansor;

        public UltraTree()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
            AutoScroll = true;
            Nodes = new ColeccionNodos(this, null);
            ColumnSettings = new AjustesColumnas();
            enlace = new EnlaceApariencia(this);
        }

        /// <summary>
        /// Only BeforeCollapse is declared and raised here, and only when a mouse click collapses a
        /// node; the Infragistics UltraTree also offers events such as BeforeExpand and
        /// AfterExpand, which this stub lacks.
        /// </summary>
        public event BeforeNodeChangedEventHandler BeforeCollapse;

        public ColeccionNodos Nodes { get; }

        public AjustesColumnas ColumnSettings { get; }

        public Appearance Appearance { get { return enlace.Apariencia; } set { enlace.Apariencia = value; } }

        public Override Override
        {
            get
            {
                if (ajustes == null) { Override = new Override(); }
                return ajustes;
            }
            set
            {
                if (ajustes != null) { ajustes.Cambiado -= AlCambiarAjustes; }
                ajustes = value;
                if (ajustes != null) { ajustes.Cambiado += AlCambiarAjustes; }
                Refrescar();
            }
        }

        public new UIElementBorderStyle BorderStyle
        {
            get { return borde; }
            set
            {
                borde = value;
                // Solid, Dotted and Rounded1 all become the plain single-line Panel border here,
                // unlike Infragistics, which draws each border style as named.
                base.BorderStyle = value == UIElementBorderStyle.None
                    ? System.Windows.Forms.BorderStyle.None
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public Size LeftImagesSize { get { return tamanoImagenes; } set { tamanoImagenes = value; Refrescar(); } }

        public Scrollbar Scrollable
        {
            get { return desplazamiento; }
            set { desplazamiento = value; AutoScroll = value != Scrollbar.Never; Refrescar(); }
        }

        // Se aceptan y no cambian el dibujo.
        public UltraTreeDisplayStyle DisplayStyle { get; set; }
        public bool HideSelection { get; set; }
        public Color ImageTransparentColor { get; set; }
        public Color NodeConnectorColor { get; set; }
        public NodeConnectorStyle NodeConnectorStyle { get; set; }
        public ViewStyle ViewStyle { get; set; }

        public void ExpandAll()
        {
            Expandir(Nodes);
            Refrescar();
        }

        private static void Expandir(ColeccionNodos nodos)
        {
            foreach (UltraTreeNode nodo in nodos)
            {
                nodo.Expandido = true;
                Expandir(nodo.Nodes);
            }
        }

        public void BeginInit()
        {
            iniciando = true;
        }

        public void EndInit()
        {
            iniciando = false;
            Refrescar();
        }

        private void AlCambiarAjustes(object sender, EventArgs e)
        {
            Refrescar();
        }

        /// <summary>Vuelve a calcular las filas y pinta; desde otro hilo lo pasa al hilo del control.</summary>
        internal void Refrescar()
        {
            if (iniciando || IsDisposed) { return; }
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Refrescar));
                return;
            }
            Calcular();
            Invalidate();
        }

        private void Calcular()
        {
            filas.Clear();
            // Sin nodos con hijos no hace falta la columna del expansor.
            anchoExpansor = Nodes.Any(TieneHijosVisibles) ? AnchoExpansor : 0;
            int y = 2;
            int anchoTotal = 0;
            Agregar(Nodes, 0, ref y, ref anchoTotal);
            if (AutoScroll) { AutoScrollMinSize = new Size(anchoTotal, y); }
        }

        private void Agregar(ColeccionNodos nodos, int nivel, ref int y, ref int anchoTotal)
        {
            foreach (UltraTreeNode nodo in nodos)
            {
                if (!nodo.Visible) { continue; }
                Fila fila = new Fila { Nodo = nodo, Multilinea = EsMultilinea(nodo) };
                int x = 2 + nivel * Sangria;
                int xImagen = x + anchoExpansor + 2;
                int xTexto = xImagen + tamanoImagenes.Width + 4;
                string texto = nodo.Text ?? "";
                Size tamanoTexto;
                if (fila.Multilinea)
                {
                    int ancho = ClientSize.Width - xTexto - 4;
                    int maximo = AnchoMaximo(nodo);
                    if (maximo > 0 && maximo < ancho) { ancho = maximo; }
                    ancho = Math.Max(ancho, 60);
                    tamanoTexto = TextRenderer.MeasureText(texto, Font, new Size(ancho, 10000), FormatoTexto(true));
                    tamanoTexto.Width = Math.Min(Math.Max(tamanoTexto.Width, 1), ancho) + 2;
                }
                else
                {
                    tamanoTexto = TextRenderer.MeasureText(texto, Font, Size.Empty, FormatoTexto(false));
                    tamanoTexto.Width += 2;
                }
                int alto = Math.Max(tamanoTexto.Height, tamanoImagenes.Height) + 4;
                fila.Expansor = new Rectangle(x, y + (Math.Min(alto, Font.Height + 4) - AnchoExpansor) / 2, AnchoExpansor, AnchoExpansor);
                fila.Imagen = new Rectangle(xImagen, y + 2, tamanoImagenes.Width, tamanoImagenes.Height);
                fila.Texto = new Rectangle(xTexto, y + 2, tamanoTexto.Width, tamanoTexto.Height);
                filas.Add(fila);
                y += alto;
                anchoTotal = Math.Max(anchoTotal, fila.Texto.Right + 2);
                if (nodo.Expandido) { Agregar(nodo.Nodes, nivel + 1, ref y, ref anchoTotal); }
            }
        }

        private bool EsMultilinea(UltraTreeNode nodo)
        {
            DefaultableBoolean valor = nodo.Override != null ? nodo.Override.Multiline : DefaultableBoolean.Default;
            if (valor == DefaultableBoolean.Default && ajustes != null) { valor = ajustes.Multiline; }
            return valor == DefaultableBoolean.True;
        }

        private int AnchoMaximo(UltraTreeNode nodo)
        {
            if (nodo.Override != null && nodo.Override.MaxLabelWidth > 0) { return nodo.Override.MaxLabelWidth; }
            return ajustes != null ? ajustes.MaxLabelWidth : 0;
        }

        private static TextFormatFlags FormatoTexto(bool multilinea)
        {
            TextFormatFlags formato = TextFormatFlags.NoPrefix | TextFormatFlags.Left | TextFormatFlags.Top;
            return multilinea ? formato | TextFormatFlags.WordBreak : formato | TextFormatFlags.SingleLine;
        }

        private static bool TieneHijosVisibles(UltraTreeNode nodo)
        {
            foreach (UltraTreeNode hijo in nodo.Nodes)
            {
                if (hijo.Visible) { return true; }
            }
            return false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            foreach (Fila fila in filas)
            {
                if (TieneHijosVisibles(fila.Nodo)) { DibujarExpansor(g, fila.Expansor, fila.Nodo.Expandido); }
                Image imagen = fila.Nodo.LeftImages.Primera;
                if (imagen != null) { g.DrawImage(imagen, fila.Imagen); }
                Rectangle rectangulo = fila.Texto;
                TextRenderer.DrawText(g, fila.Nodo.Text ?? "", Font, rectangulo, ForeColor, FormatoTexto(fila.Multilinea));
            }
        }

        private void DibujarExpansor(Graphics g, Rectangle r, bool expandido)
        {
            Point[] triangulo = expandido
                ? new[] { new Point(r.Left + 3, r.Top + 5), new Point(r.Right - 3, r.Top + 5), new Point(r.Left + r.Width / 2, r.Bottom - 4) }
                : new[] { new Point(r.Left + 5, r.Top + 3), new Point(r.Left + 5, r.Bottom - 3), new Point(r.Right - 4, r.Top + r.Height / 2) };
            using (Brush pincel = new SolidBrush(SystemColors.ControlDarkDark))
            {
                g.FillPolygon(pincel, triangulo);
            }
        }

        /// <summary>Un clic en el expansor, o doble clic en la fila, abre o cierra el nodo.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Fila fila = FilaEn(e.Location);
            if (fila != null && TieneHijosVisibles(fila.Nodo)
                && (e.Clicks > 1 || fila.Expansor.Contains(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y)))
            {
                Alternar(fila.Nodo);
            }
        }

        private Fila FilaEn(Point punto)
        {
            int y = punto.Y - AutoScrollPosition.Y;
            for (int i = 0; i < filas.Count; i++)
            {
                int fin = i + 1 < filas.Count ? filas[i + 1].Imagen.Top - 2 : int.MaxValue;
                if (y >= filas[i].Imagen.Top - 2 && y < fin) { return filas[i]; }
            }
            return null;
        }

        private void Alternar(UltraTreeNode nodo)
        {
            if (nodo.Expandido)
            {
                // The arguments are created empty, so a handler cannot tell which node is about to
                // collapse; in Infragistics the cancelable node arguments carry the node.
                CancelableNodeEventArgs argumentos = new CancelableNodeEventArgs();
                BeforeCollapse?.Invoke(this, argumentos);
                if (argumentos.Cancel) { return; }
            }
            nodo.Expandido = !nodo.Expandido;
            Refrescar();
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            Refrescar();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Refrescar();
        }
    }
}
