// Stand-in for the layout library's data grid: a header row with the columns' titles, then a row
// for each item with the value of each column's property; a tap on a row makes it the active row
// and runs ActiveRowCommand with its item.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.DataGrid
{
    public enum CellAutoFitType
    {
        None,
        NormalizeCellWidth
    }

    public class DataGridColumn : BindableObject
    {
        public string Header { get; set; }
        public string PropertyName { get; set; }
        public double ContentFontSize { get; set; } = 14;
        public CellAutoFitType CellAutoFitType { get; set; }
        public LayoutOptions HorizontalContentAlignment { get; set; } = LayoutOptions.Center;
        public LayoutOptions VerticalContentAlignment { get; set; } = LayoutOptions.Center;
        public LayoutOptions HorizontalHeaderAlignment { get; set; } = LayoutOptions.Center;
        public LayoutOptions VerticalHeaderAlignment { get; set; } = LayoutOptions.Center;
    }

    public class DataGrid : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(DataGrid), propertyChanged: NovaLista);
        public static readonly BindableProperty ActiveRowCommandProperty = BindableProperty.Create(nameof(ActiveRowCommand), typeof(ICommand), typeof(DataGrid));
        public static readonly BindableProperty ActiveRowColorProperty = BindableProperty.Create(nameof(ActiveRowColor), typeof(Color), typeof(DataGrid), Color.Orange, propertyChanged: Redesenhar);
        public static readonly BindableProperty CellBackgroundColorProperty = BindableProperty.Create(nameof(CellBackgroundColor), typeof(Color), typeof(DataGrid), Color.White, propertyChanged: Redesenhar);
        public static readonly BindableProperty CellBackgroundColorConverterProperty = BindableProperty.Create(nameof(CellBackgroundColorConverter), typeof(IValueConverter), typeof(DataGrid), propertyChanged: Redesenhar);
        public static readonly BindableProperty HeaderBackgroundColorProperty = BindableProperty.Create(nameof(HeaderBackgroundColor), typeof(Color), typeof(DataGrid), Color.Black, propertyChanged: Redesenhar);
        public static readonly BindableProperty HeaderFontSizeProperty = BindableProperty.Create(nameof(HeaderFontSize), typeof(double), typeof(DataGrid), 14d, propertyChanged: Redesenhar);
        public static readonly BindableProperty HeaderTextColorProperty = BindableProperty.Create(nameof(HeaderTextColor), typeof(Color), typeof(DataGrid), Color.White, propertyChanged: Redesenhar);
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(DataGrid), Color.Black, propertyChanged: Redesenhar);
        public static readonly BindableProperty BorderThicknessProperty = BindableProperty.Create(nameof(BorderThickness), typeof(double), typeof(DataGrid), 1d, propertyChanged: Redesenhar);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(float), typeof(DataGrid), 0f, propertyChanged: Redesenhar);

        private readonly Grid grade = new Grid();
        private readonly Frame moldura = new Frame { Padding = 0, HasShadow = false };
        private object linhaAtiva;

        public DataGrid()
        {
            moldura.Content = grade;
            Content = moldura;
        }

        public IList<DataGridColumn> Columns { get; } = new List<DataGridColumn>();

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public ICommand ActiveRowCommand { get => (ICommand)GetValue(ActiveRowCommandProperty); set => SetValue(ActiveRowCommandProperty, value); }
        public Color ActiveRowColor { get => (Color)GetValue(ActiveRowColorProperty); set => SetValue(ActiveRowColorProperty, value); }
        public Color CellBackgroundColor { get => (Color)GetValue(CellBackgroundColorProperty); set => SetValue(CellBackgroundColorProperty, value); }
        /// <summary>Gives a cell's colour from its row's item, with the column's PropertyName as the parameter.</summary>
        public IValueConverter CellBackgroundColorConverter { get => (IValueConverter)GetValue(CellBackgroundColorConverterProperty); set => SetValue(CellBackgroundColorConverterProperty, value); }
        public Color HeaderBackgroundColor { get => (Color)GetValue(HeaderBackgroundColorProperty); set => SetValue(HeaderBackgroundColorProperty, value); }
        public double HeaderFontSize { get => (double)GetValue(HeaderFontSizeProperty); set => SetValue(HeaderFontSizeProperty, value); }
        public Color HeaderTextColor { get => (Color)GetValue(HeaderTextColorProperty); set => SetValue(HeaderTextColorProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public double BorderThickness { get => (double)GetValue(BorderThicknessProperty); set => SetValue(BorderThicknessProperty, value); }
        public float CornerRadius { get => (float)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }

        private static void NovaLista(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (DataGrid)bindable;
            if (oldValue is INotifyCollectionChanged antiga)
                antiga.CollectionChanged -= grid.ListaMudou;
            if (newValue is INotifyCollectionChanged nova)
                nova.CollectionChanged += grid.ListaMudou;
            grid.Desenhar();
        }

        private void ListaMudou(object sender, NotifyCollectionChangedEventArgs e) => Desenhar();

        private static void Redesenhar(BindableObject bindable, object oldValue, object newValue) => ((DataGrid)bindable).Desenhar();

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            Desenhar();
        }

        private void Desenhar()
        {
            moldura.BorderColor = BorderColor;
            moldura.CornerRadius = CornerRadius;
            grade.Children.Clear();
            grade.ColumnDefinitions.Clear();
            foreach (var coluna in Columns)
            {
                grade.ColumnDefinitions.Add(new ColumnDefinition());
                grade.Children.Add(new Label
                {
                    Text = coluna.Header,
                    FontSize = HeaderFontSize,
                    TextColor = HeaderTextColor,
                    BackgroundColor = HeaderBackgroundColor,
                    HorizontalOptions = coluna.HorizontalHeaderAlignment,
                    VerticalOptions = coluna.VerticalHeaderAlignment,
                }, grade.ColumnDefinitions.Count - 1, 0);
            }
            var itens = ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            if (!itens.Contains(linhaAtiva))
                linhaAtiva = null;
            for (var linha = 0; linha < itens.Count; linha++)
            {
                var item = itens[linha];
                for (var indice = 0; indice < Columns.Count; indice++)
                {
                    var coluna = Columns[indice];
                    var celula = new Label
                    {
                        BindingContext = item,
                        FontSize = coluna.ContentFontSize,
                        HorizontalOptions = coluna.HorizontalContentAlignment,
                        VerticalOptions = coluna.VerticalContentAlignment,
                        BackgroundColor = item == linhaAtiva ? ActiveRowColor
                            : CellBackgroundColorConverter?.Convert(item, typeof(Color), coluna.PropertyName, null) as Color? ?? CellBackgroundColor,
                    };
                    celula.SetBinding(Label.TextProperty, coluna.PropertyName);
                    var toque = new TapGestureRecognizer();
                    toque.Tapped += (s, e) => Ativar(item);
                    celula.GestureRecognizers.Add(toque);
                    grade.Children.Add(celula, indice, linha + 1);
                }
            }
        }

        private void Ativar(object item)
        {
            linhaAtiva = item;
            Desenhar();
            if (ActiveRowCommand?.CanExecute(item) ?? false)
                ActiveRowCommand.Execute(item);
        }
    }
}
