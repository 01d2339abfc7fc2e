// Stand-in for the layout library's numeric settings item: a title beside a bordered entry whose
// Numero (a float, two-way) follows the typed text.
using Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Struct.Float;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Pages.Configuracao
{
    public class ItemConfiguracaoNumeroFloat : ContentView
    {
        public static readonly BindableProperty TituloProperty = BindableProperty.Create(nameof(Titulo), typeof(string), typeof(ItemConfiguracaoNumeroFloat));
        public static readonly BindableProperty TamanhoFonteTituloProperty = BindableProperty.Create(nameof(TamanhoFonteTitulo), typeof(double), typeof(ItemConfiguracaoNumeroFloat), 20d);
        public static readonly BindableProperty CorTextoBordaProperty = BindableProperty.Create(nameof(CorTextoBorda), typeof(Color), typeof(ItemConfiguracaoNumeroFloat), Color.Black);
        public static readonly BindableProperty NumeroProperty = BindableProperty.Create(nameof(Numero), typeof(float), typeof(ItemConfiguracaoNumeroFloat), 0f, BindingMode.TwoWay);

        private readonly Grid grade = new Grid { ColumnDefinitions = { new ColumnDefinition(), new ColumnDefinition() } };

        public ItemConfiguracaoNumeroFloat()
        {
            var titulo = new Label { VerticalTextAlignment = TextAlignment.Center };
            titulo.SetBinding(Label.TextProperty, new Binding(nameof(Titulo), source: this));
            titulo.SetBinding(Label.FontSizeProperty, new Binding(nameof(TamanhoFonteTitulo), source: this));
            titulo.SetBinding(Label.TextColorProperty, new Binding(nameof(CorTextoBorda), source: this));
            var entrada = new FloatStructEntry();
            entrada.SetBinding(FloatStructEntry.NumberProperty, new Binding(nameof(Numero), BindingMode.TwoWay, source: this));
            entrada.SetBinding(Entry.FontSizeProperty, new Binding(nameof(TamanhoFonteTitulo), source: this));
            entrada.SetBinding(Entry.TextColorProperty, new Binding(nameof(CorTextoBorda), source: this));
            var borda = new Frame { Padding = 0, HasShadow = false, Content = entrada };
            borda.SetBinding(Frame.BorderColorProperty, new Binding(nameof(CorTextoBorda), source: this));
            grade.Children.Add(titulo, 0, 0);
            grade.Children.Add(borda, 1, 0);
            Content = grade;
        }

        public string Titulo { get => (string)GetValue(TituloProperty); set => SetValue(TituloProperty, value); }
        public double TamanhoFonteTitulo { get => (double)GetValue(TamanhoFonteTituloProperty); set => SetValue(TamanhoFonteTituloProperty, value); }
        public Color CorTextoBorda { get => (Color)GetValue(CorTextoBordaProperty); set => SetValue(CorTextoBordaProperty, value); }
        public float Numero { get => (float)GetValue(NumeroProperty); set => SetValue(NumeroProperty, value); }

        /// <summary>The widths of the title and of the entry, which the table sets.</summary>
        public void DefinirLarguras(GridLength titulo, GridLength conteudo)
        {
            grade.ColumnDefinitions[0].Width = titulo;
            grade.ColumnDefinitions[1].Width = conteudo;
        }
    }
}
