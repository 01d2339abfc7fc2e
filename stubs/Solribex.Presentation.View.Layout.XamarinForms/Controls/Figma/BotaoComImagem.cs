// Stand-in for the layout library's image button: an image (an embedded resource id) above a
// text; a tap runs Comando.
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesComImagem
{
    public class BotaoComImagem : ContentView
    {
        public static readonly BindableProperty ComandoProperty = BindableProperty.Create(nameof(Comando), typeof(ICommand), typeof(BotaoComImagem));
        public static readonly BindableProperty ImagemProperty = BindableProperty.Create(nameof(Imagem), typeof(string), typeof(BotaoComImagem), propertyChanged: (b, o, n) => ((BotaoComImagem)b).imagem.SourcePath = (string)n);
        public static readonly BindableProperty TextoProperty = BindableProperty.Create(nameof(Texto), typeof(string), typeof(BotaoComImagem), propertyChanged: (b, o, n) => ((BotaoComImagem)b).texto.Text = (string)n);
        public static readonly BindableProperty TamanhoTextoProperty = BindableProperty.Create(nameof(TamanhoTexto), typeof(double), typeof(BotaoComImagem), 14d, propertyChanged: (b, o, n) => ((BotaoComImagem)b).texto.FontSize = (double)n);

        private readonly ImageSolribex imagem = new ImageSolribex();
        private readonly Label texto = new Label { FontSize = 14, HorizontalTextAlignment = TextAlignment.Center };

        public BotaoComImagem()
        {
            Content = new StackLayout { Children = { imagem, texto } };
            var toque = new TapGestureRecognizer();
            toque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(Comando), source: this));
            GestureRecognizers.Add(toque);
        }

        public ICommand Comando { get => (ICommand)GetValue(ComandoProperty); set => SetValue(ComandoProperty, value); }
        public string Imagem { get => (string)GetValue(ImagemProperty); set => SetValue(ImagemProperty, value); }
        public string Texto { get => (string)GetValue(TextoProperty); set => SetValue(TextoProperty, value); }
        public double TamanhoTexto { get => (double)GetValue(TamanhoTextoProperty); set => SetValue(TamanhoTextoProperty, value); }
    }
}
