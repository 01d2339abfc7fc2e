// Stand-in for the layout library's settings table: a title bar over a rounded box that stacks its
// items, giving each setting item its title and content widths by TipoLarguraItens.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Pages.Configuracao
{
    public enum TipoLarguraItens
    {
        /// <summary>The widths LarguraTituloItem and LarguraConteudoItem.</summary>
        Personalizada,
        /// <summary>The title as wide as it needs, the content takes the rest.</summary>
        Maximo,
        /// <summary>Title and content share the width equally.</summary>
        Proporcional
    }

    public class TabelaConfiguracao : ContentView
    {
        public static readonly BindableProperty TituloProperty = BindableProperty.Create(nameof(Titulo), typeof(string), typeof(TabelaConfiguracao));
        public static readonly BindableProperty TamanhoFonteTituloProperty = BindableProperty.Create(nameof(TamanhoFonteTitulo), typeof(double), typeof(TabelaConfiguracao), 20d);
        public static readonly BindableProperty CorTituloProperty = BindableProperty.Create(nameof(CorTitulo), typeof(Color), typeof(TabelaConfiguracao), Color.Default);
        public static readonly BindableProperty CorFundoTituloProperty = BindableProperty.Create(nameof(CorFundoTitulo), typeof(Color), typeof(TabelaConfiguracao), Color.Default);
        public static readonly BindableProperty CorFundoItemProperty = BindableProperty.Create(nameof(CorFundoItem), typeof(Color), typeof(TabelaConfiguracao), Color.Default);
        public static readonly BindableProperty RaioBordaProperty = BindableProperty.Create(nameof(RaioBorda), typeof(float), typeof(TabelaConfiguracao), 0f);
        public static readonly BindableProperty LarguraTituloItemProperty = BindableProperty.Create(nameof(LarguraTituloItem), typeof(GridLength), typeof(TabelaConfiguracao), GridLength.Star, propertyChanged: AjustarLarguras);
        public static readonly BindableProperty LarguraConteudoItemProperty = BindableProperty.Create(nameof(LarguraConteudoItem), typeof(GridLength), typeof(TabelaConfiguracao), GridLength.Star, propertyChanged: AjustarLarguras);
        public static readonly BindableProperty TipoLarguraItensProperty = BindableProperty.Create(nameof(TipoLarguraItens), typeof(TipoLarguraItens), typeof(TabelaConfiguracao), TipoLarguraItens.Personalizada, propertyChanged: AjustarLarguras);

        private readonly StackLayout itens = new StackLayout();

        public TabelaConfiguracao()
        {
            var titulo = new Label { Padding = new Thickness(10, 5) };
            titulo.SetBinding(Label.TextProperty, new Binding(nameof(Titulo), source: this));
            titulo.SetBinding(Label.FontSizeProperty, new Binding(nameof(TamanhoFonteTitulo), source: this));
            titulo.SetBinding(Label.TextColorProperty, new Binding(nameof(CorTitulo), source: this));
            titulo.SetBinding(BackgroundColorProperty, new Binding(nameof(CorFundoTitulo), source: this));
            itens.SetBinding(BackgroundColorProperty, new Binding(nameof(CorFundoItem), source: this));
            var caixa = new Frame { Padding = 0, HasShadow = false, IsClippedToBounds = true, Content = new StackLayout { Spacing = 0, Children = { titulo, itens } } };
            caixa.SetBinding(Frame.CornerRadiusProperty, new Binding(nameof(RaioBorda), source: this));
            Content = caixa;

            var lista = new ObservableCollection<Xamarin.Forms.View>();
            lista.CollectionChanged += (s, e) =>
            {
                itens.Children.Clear();
                foreach (var item in lista)
                    itens.Children.Add(item);
                AjustarLarguras(this, null, null);
            };
            ListaItens = lista;
        }

        public IList<Xamarin.Forms.View> ListaItens { get; }

        public string Titulo { get => (string)GetValue(TituloProperty); set => SetValue(TituloProperty, value); }
        public double TamanhoFonteTitulo { get => (double)GetValue(TamanhoFonteTituloProperty); set => SetValue(TamanhoFonteTituloProperty, value); }
        public Color CorTitulo { get => (Color)GetValue(CorTituloProperty); set => SetValue(CorTituloProperty, value); }
        public Color CorFundoTitulo { get => (Color)GetValue(CorFundoTituloProperty); set => SetValue(CorFundoTituloProperty, value); }
        public Color CorFundoItem { get => (Color)GetValue(CorFundoItemProperty); set => SetValue(CorFundoItemProperty, value); }
        public float RaioBorda { get => (float)GetValue(RaioBordaProperty); set => SetValue(RaioBordaProperty, value); }
        public GridLength LarguraTituloItem { get => (GridLength)GetValue(LarguraTituloItemProperty); set => SetValue(LarguraTituloItemProperty, value); }
        public GridLength LarguraConteudoItem { get => (GridLength)GetValue(LarguraConteudoItemProperty); set => SetValue(LarguraConteudoItemProperty, value); }
        public TipoLarguraItens TipoLarguraItens { get => (TipoLarguraItens)GetValue(TipoLarguraItensProperty); set => SetValue(TipoLarguraItensProperty, value); }

        private static void AjustarLarguras(BindableObject bindable, object oldValue, object newValue)
        {
            var tabela = (TabelaConfiguracao)bindable;
            if (tabela.ListaItens == null)
                return;
            foreach (var item in tabela.ListaItens)
                if (item is ItemConfiguracaoNumeroFloat itemNumero)
                    switch (tabela.TipoLarguraItens)
                    {
                        case TipoLarguraItens.Maximo:
                            itemNumero.DefinirLarguras(GridLength.Auto, GridLength.Star);
                            break;
                        case TipoLarguraItens.Proporcional:
                            itemNumero.DefinirLarguras(GridLength.Star, GridLength.Star);
                            break;
                        default:
                            itemNumero.DefinirLarguras(tabela.LarguraTituloItem, tabela.LarguraConteudoItem);
                            break;
                    }
        }
    }
}
