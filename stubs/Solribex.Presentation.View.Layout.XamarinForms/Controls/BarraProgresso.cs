// Stand-in for the layout library's progress bar: a filled part in proportion to ValorAtual of
// ValorMaximo, with a legend.
using System;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls
{
    public enum TipoLegenda
    {
        Porcentagem,
        Valor,
        Nenhuma
    }

    public class BarraProgresso : ContentView
    {
        public static readonly BindableProperty CorProperty = BindableProperty.Create(nameof(Cor), typeof(Color), typeof(BarraProgresso), Color.Default, propertyChanged: Atualizar);
        public static readonly BindableProperty CorFundoProperty = BindableProperty.Create(nameof(CorFundo), typeof(Color), typeof(BarraProgresso), Color.Default, propertyChanged: Atualizar);
        public static readonly BindableProperty TipoLegendaProperty = BindableProperty.Create(nameof(TipoLegenda), typeof(TipoLegenda), typeof(BarraProgresso), TipoLegenda.Porcentagem, propertyChanged: Atualizar);
        public static readonly BindableProperty TamanhoFonteLegendaProperty = BindableProperty.Create(nameof(TamanhoFonteLegenda), typeof(double), typeof(BarraProgresso), 14d, propertyChanged: Atualizar);
        public static readonly BindableProperty LarguraBordaProperty = BindableProperty.Create(nameof(LarguraBorda), typeof(double), typeof(BarraProgresso), 0d);
        public static readonly BindableProperty RaioBordaProperty = BindableProperty.Create(nameof(RaioBorda), typeof(float), typeof(BarraProgresso), 0f, propertyChanged: Atualizar);
        public static readonly BindableProperty ValorAtualProperty = BindableProperty.Create(nameof(ValorAtual), typeof(double), typeof(BarraProgresso), 0d, propertyChanged: Atualizar);
        public static readonly BindableProperty ValorMaximoProperty = BindableProperty.Create(nameof(ValorMaximo), typeof(double), typeof(BarraProgresso), 100d, propertyChanged: Atualizar);

        private readonly Frame moldura = new Frame { Padding = 0, HasShadow = false, IsClippedToBounds = true };
        private readonly Grid grade = new Grid { ColumnSpacing = 0 };
        private readonly BoxView preenchimento = new BoxView();
        private readonly Label legenda = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };

        public BarraProgresso()
        {
            grade.ColumnDefinitions.Add(new ColumnDefinition());
            grade.ColumnDefinitions.Add(new ColumnDefinition());
            grade.Children.Add(preenchimento, 0, 0);
            grade.Children.Add(legenda, 0, 0);
            Grid.SetColumnSpan(legenda, 2);
            moldura.Content = grade;
            Content = moldura;
            Atualizar(this, null, null);
        }

        public Color Cor { get => (Color)GetValue(CorProperty); set => SetValue(CorProperty, value); }
        public Color CorFundo { get => (Color)GetValue(CorFundoProperty); set => SetValue(CorFundoProperty, value); }
        public TipoLegenda TipoLegenda { get => (TipoLegenda)GetValue(TipoLegendaProperty); set => SetValue(TipoLegendaProperty, value); }
        public double TamanhoFonteLegenda { get => (double)GetValue(TamanhoFonteLegendaProperty); set => SetValue(TamanhoFonteLegendaProperty, value); }
        public double LarguraBorda { get => (double)GetValue(LarguraBordaProperty); set => SetValue(LarguraBordaProperty, value); }
        public float RaioBorda { get => (float)GetValue(RaioBordaProperty); set => SetValue(RaioBordaProperty, value); }
        public double ValorAtual { get => (double)GetValue(ValorAtualProperty); set => SetValue(ValorAtualProperty, value); }
        public double ValorMaximo { get => (double)GetValue(ValorMaximoProperty); set => SetValue(ValorMaximoProperty, value); }

        /// <summary>The legend as shown.</summary>
        public string Legenda => legenda.Text;

        private static void Atualizar(BindableObject bindable, object oldValue, object newValue)
        {
            var barra = (BarraProgresso)bindable;
            var fracao = barra.ValorMaximo > 0 ? Math.Max(0, Math.Min(1, barra.ValorAtual / barra.ValorMaximo)) : 0;
            barra.grade.ColumnDefinitions[0].Width = new GridLength(fracao, GridUnitType.Star);
            barra.grade.ColumnDefinitions[1].Width = new GridLength(1 - fracao, GridUnitType.Star);
            barra.preenchimento.Color = barra.Cor;
            barra.moldura.BackgroundColor = barra.CorFundo;
            barra.moldura.CornerRadius = barra.RaioBorda;
            barra.legenda.FontSize = barra.TamanhoFonteLegenda;
            barra.legenda.Text = barra.TipoLegenda == TipoLegenda.Porcentagem ? $"{fracao * 100:0} %"
                : barra.TipoLegenda == TipoLegenda.Valor ? $"{barra.ValorAtual:0}" : "";
        }
    }
}
