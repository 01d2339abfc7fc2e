// Stand-in for the layout library's page header: the page's title in the middle, and a button for
// each command that the page binds (Voltar, Cancelar, Confirmar).
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos
{
    public enum TipoCabecalho
    {
        Padrao,
        CancelarConfirmar,
        Voltar,
        TextoCentral,
        Configuracao,
        SoIcnVoltar,
        SemIcone,
        TipoFigma
    }

    public class Cabecalho : ContentView
    {
        public static readonly BindableProperty TextoCentralProperty = BindableProperty.Create(nameof(TextoCentral), typeof(string), typeof(Cabecalho), propertyChanged: Atualizar);
        public static readonly BindableProperty TamanhoTextoProperty = BindableProperty.Create(nameof(TamanhoTexto), typeof(double), typeof(Cabecalho), 24d, propertyChanged: Atualizar);
        public static readonly BindableProperty TipoCabecalhoProperty = BindableProperty.Create(nameof(TipoCabecalho), typeof(TipoCabecalho), typeof(Cabecalho), TipoCabecalho.Padrao);
        public static readonly BindableProperty ComandoVoltarProperty = BindableProperty.Create(nameof(ComandoVoltar), typeof(ICommand), typeof(Cabecalho), propertyChanged: Atualizar);
        public static readonly BindableProperty ComandoCancelarProperty = BindableProperty.Create(nameof(ComandoCancelar), typeof(ICommand), typeof(Cabecalho), propertyChanged: Atualizar);
        public static readonly BindableProperty ComandoConfirmarProperty = BindableProperty.Create(nameof(ComandoConfirmar), typeof(ICommand), typeof(Cabecalho), propertyChanged: Atualizar);
        public static readonly BindableProperty ImagemCabecalhoCentralProperty = BindableProperty.Create(nameof(ImagemCabecalhoCentral), typeof(string), typeof(Cabecalho), propertyChanged: Atualizar);

        private readonly Label titulo = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalTextAlignment = TextAlignment.Center };
        private readonly ImageSolribex imagem = new ImageSolribex();
        private readonly Label voltar = Botao("Voltar");
        private readonly Label cancelar = Botao("Cancelar");
        private readonly Label confirmar = Botao("Confirmar");

        public Cabecalho()
        {
            Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { voltar, cancelar, imagem, titulo, confirmar } };
            Atualizar(this, null, null);
        }

        public string TextoCentral { get => (string)GetValue(TextoCentralProperty); set => SetValue(TextoCentralProperty, value); }
        public double TamanhoTexto { get => (double)GetValue(TamanhoTextoProperty); set => SetValue(TamanhoTextoProperty, value); }
        public TipoCabecalho TipoCabecalho { get => (TipoCabecalho)GetValue(TipoCabecalhoProperty); set => SetValue(TipoCabecalhoProperty, value); }
        public ICommand ComandoVoltar { get => (ICommand)GetValue(ComandoVoltarProperty); set => SetValue(ComandoVoltarProperty, value); }
        public ICommand ComandoCancelar { get => (ICommand)GetValue(ComandoCancelarProperty); set => SetValue(ComandoCancelarProperty, value); }
        public ICommand ComandoConfirmar { get => (ICommand)GetValue(ComandoConfirmarProperty); set => SetValue(ComandoConfirmarProperty, value); }
        public string ImagemCabecalhoCentral { get => (string)GetValue(ImagemCabecalhoCentralProperty); set => SetValue(ImagemCabecalhoCentralProperty, value); }

        private static Label Botao(string texto)
        {
            var botao = new Label { Text = texto, VerticalTextAlignment = TextAlignment.Center };
            var toque = new TapGestureRecognizer();
            toque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(BindingContext), source: botao));
            botao.GestureRecognizers.Add(toque);
            return botao;
        }

        private static void Atualizar(BindableObject bindable, object oldValue, object newValue)
        {
            var cabecalho = (Cabecalho)bindable;
            cabecalho.titulo.Text = cabecalho.TextoCentral;
            cabecalho.titulo.FontSize = cabecalho.TamanhoTexto;
            cabecalho.imagem.Source = cabecalho.ImagemCabecalhoCentral;
            cabecalho.imagem.IsVisible = cabecalho.ImagemCabecalhoCentral != null;
            Mostrar(cabecalho.voltar, cabecalho.ComandoVoltar);
            Mostrar(cabecalho.cancelar, cabecalho.ComandoCancelar);
            Mostrar(cabecalho.confirmar, cabecalho.ComandoConfirmar);
        }

        /// <summary>A button shows while its command is bound; the command rides on its BindingContext.</summary>
        private static void Mostrar(Label botao, ICommand comando)
        {
            botao.BindingContext = comando;
            botao.IsVisible = comando != null;
        }
    }
}
