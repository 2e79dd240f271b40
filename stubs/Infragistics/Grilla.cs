// Sustituto de los controles WinForms de Infragistics, no la biblioteca real: combo de texto libre
// y grilla enlazada a datos, hechos sobre ComboBox y DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }

    public enum ScrollBounds { ScrollToFill }

    public enum ScrollStyle { Immediate }

    public enum ViewStyleBand { OutlookGroupBy }

    public enum CellClickAction { EditAndSelectText }

    public enum HeaderClickAction { SortMulti }

    public enum AllowAddNew { No }

    public enum AllowRowSummaries { False }

    public enum SummaryDisplayAreas { None }

    /// <summary>Activación de las celdas de una columna: Disabled la deja de solo lectura.</summary>
    public enum Activation { AllowEdit, Disabled }

    /// <summary>Caja de agrupación: se guarda y no se muestra.</summary>
    public class CajaAgrupar
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public Appearance PromptAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    /// <summary>Opciones de filas y celdas; la grilla usa las de agregar, borrar, actualizar y selectores.</summary>
    public class OpcionesGrilla
    {
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public Appearance RowAppearance { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }
    }

    /// <summary>Bandas declaradas por el diseñador.</summary>
    public class ColeccionBandas
    {
        private readonly Action alCambiar;

        internal ColeccionBandas(Action alCambiar)
        {
            this.alCambiar = alCambiar;
        }

        internal List<UltraGridBand> Lista { get; } = new List<UltraGridBand>();

        public void Add(UltraGridBand banda)
        {
            Lista.Add(banda);
            alCambiar?.Invoke();
        }
    }

    /// <summary>Diseño de la grilla o del combo.</summary>
    public class DisenoGrilla
    {
        internal DisenoGrilla(Action alCambiarBandas)
        {
            BandsSerializer = new ColeccionBandas(alCambiarBandas);
        }

        public Appearance Appearance { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public ColeccionBandas BandsSerializer { get; }
        public CajaAgrupar GroupByBox { get; } = new CajaAgrupar();
        public OpcionesGrilla Override { get; } = new OpcionesGrilla();
    }

    public class EncabezadoBanda
    {
        public Appearance Appearance { get; set; }
    }

    public class EncabezadoColumna
    {
        public Appearance Appearance { get; set; }
        public int VisiblePosition { get; set; }
        public string Caption { get; set; }
    }

    /// <summary>Columnas de una banda.</summary>
    public class ColeccionColumnas
    {
        internal List<UltraGridColumn> Lista { get; } = new List<UltraGridColumn>();

        public void AddRange(object[] columnas)
        {
            Lista.AddRange(columnas.OfType<UltraGridColumn>());
        }
    }

    public class UltraGridBand
    {
        /// <summary>
        /// parentIndex is ignored and ConstruirColumnas reads only the first band added, so any
        /// further band shows nothing. The library grid shows child bands nested under their parent
        /// rows.
        /// </summary>
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
        }

        public string Key { get; }
        public ColeccionColumnas Columns { get; } = new ColeccionColumnas();
        public EncabezadoBanda Header { get; } = new EncabezadoBanda();
    }

    public class UltraGridColumn
    {
        public UltraGridColumn(string key)
        {
            Key = key;
        }

        public string Key { get; }
        public EncabezadoColumna Header { get; } = new EncabezadoColumna();
        public int Width { get; set; }
        public Activation CellActivation { get; set; }
    }

    public class AjustesListaMarcada
    {
        public string CheckStateMember { get; set; }
    }

    /// <summary>Combo de texto libre: Value es el texto escrito; ReadOnly lo deshabilita.</summary>
    public class UltraCombo : ComboBox, ISupportInitialize
    {
        private readonly EnlaceApariencia enlace;
        private bool soloLectura;

        public UltraCombo()
        {
            enlace = new EnlaceApariencia(this);
            DisplayLayout = new DisenoGrilla(null);
        }

        public Appearance Appearance { get { return enlace.Apariencia; } set { enlace.Apariencia = value; } }

        /// <summary>
        /// Value is the typed text, not the DataValue of a selected row as in the library's
        /// multi-column combo. ReadOnly disables the whole control here, so it greys out and cannot
        /// take focus.
        /// </summary>
        public object Value { get { return Text; } }

        public bool ReadOnly { get { return soloLectura; } set { soloLectura = value; Enabled = !value; } }

        public DisenoGrilla DisplayLayout { get; }

        /// <summary>
        /// Stored only: no check boxes appear in the list.
        /// </summary>
        public AjustesListaMarcada CheckedListSettings { get; } = new AjustesListaMarcada();

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>
    /// Grilla sobre DataGridView. Si el diseñador declaró una banda, se muestran solo sus columnas,
    /// en el orden de VisiblePosition; las de tipo bool son casillas que el usuario puede marcar y
    /// las de CellActivation.Disabled quedan de solo lectura.
    /// </summary>
    public class UltraGrid : DataGridView
    {
        public UltraGrid()
        {
            DisplayLayout = new DisenoGrilla(ConstruirColumnas);
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            CurrentCellDirtyStateChanged += delegate
            {
                // Una casilla marcada pasa al dato enseguida, sin esperar a cambiar de celda.
                if (IsCurrentCellDirty && CurrentCell is DataGridViewCheckBoxCell)
                {
                    CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };
        }

        public DisenoGrilla DisplayLayout { get; }

        private void ConstruirColumnas()
        {
            OpcionesGrilla opciones = DisplayLayout.Override;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = opciones.AllowDelete == DefaultableBoolean.True;
            ReadOnly = opciones.AllowUpdate == DefaultableBoolean.False;
            RowHeadersVisible = opciones.RowSelectors == DefaultableBoolean.True;

            // Of the layout appearance only BackColor is used, as the grid background. Fonts,
            // foreground colours and images set there have no effect.
            if (DisplayLayout.Appearance != null && !DisplayLayout.Appearance.BackColor.IsEmpty)
            {
                BackgroundColor = DisplayLayout.Appearance.BackColor;
            }

            UltraGridBand banda = DisplayLayout.BandsSerializer.Lista.FirstOrDefault();
            if (banda == null) { return; }
            AutoGenerateColumns = false;
            PropertyDescriptorCollection propiedades = Propiedades(DataSource);
            Columns.Clear();
            foreach (UltraGridColumn columna in banda.Columns.Lista.OrderBy(c => c.Header.VisiblePosition))
            {
                PropertyDescriptor propiedad = propiedades?.Find(columna.Key, true);
                Type tipo = propiedad == null ? null : Nullable.GetUnderlyingType(propiedad.PropertyType) ?? propiedad.PropertyType;
                DataGridViewColumn nueva = tipo == typeof(bool)
                    ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                    : new DataGridViewTextBoxColumn();
                nueva.Name = columna.Key;
                nueva.DataPropertyName = columna.Key;
                nueva.HeaderText = columna.Header.Caption ?? propiedad?.DisplayName ?? columna.Key;
                nueva.ReadOnly = columna.CellActivation == Activation.Disabled;
                if (columna.Width > 0)
                {
                    nueva.Width = columna.Width;
                    nueva.FillWeight = columna.Width;
                }
                Columns.Add(nueva);
            }
            if (DisplayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns)
            {
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            else if (DisplayLayout.AutoFitStyle == AutoFitStyle.ExtendLastColumn && Columns.Count > 0)
            {
                Columns[Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        /// <summary>
        /// Propiedades de los elementos del origen (Mono no implementa ListBindingHelper): se toman
        /// del tipo del indexador de la lista, o del primer elemento.
        /// </summary>
        private static PropertyDescriptorCollection Propiedades(object origen)
        {
            BindingSource enlace = origen as BindingSource;
            object lista = enlace != null ? enlace.List : origen;
            Type tipo = lista as Type;
            if (tipo == null && lista != null)
            {
                tipo = lista.GetType().GetProperty("Item", new[] { typeof(int) })?.PropertyType;
                IList elementos = lista as IList;
                if ((tipo == null || tipo == typeof(object)) && elementos != null && elementos.Count > 0)
                {
                    tipo = elementos[0].GetType();
                }
            }
            return tipo == null || tipo == typeof(object) ? null : TypeDescriptor.GetProperties(tipo);
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            ConstruirColumnas();
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            ConstruirColumnas();
        }
    }
}
