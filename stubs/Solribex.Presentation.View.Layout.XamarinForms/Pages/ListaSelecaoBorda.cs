// Stand-in for the layout library's drop-down list: shows the selected item in a bordered box;
// a tap on it opens the list of items, and a tap on an item selects it and closes the list.
using System.Collections;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Pages.ListaSelecao
{
    public enum DirecaoSeta
    {
        Baixo,
        Cima
    }

    public class ListaSelecaoBorda : ContentView
    {
        public static readonly BindableProperty ListaItensProperty = BindableProperty.Create(nameof(ListaItens), typeof(IEnumerable), typeof(ListaSelecaoBorda), propertyChanged: Atualizar);
        public static readonly BindableProperty ItemSelecionadoProperty = BindableProperty.Create(nameof(ItemSelecionado), typeof(object), typeof(ListaSelecaoBorda), defaultBindingMode: BindingMode.TwoWay, propertyChanged: Atualizar);
        public static readonly BindableProperty ModeloExibicaoItemProperty = BindableProperty.Create(nameof(ModeloExibicaoItem), typeof(DataTemplate), typeof(ListaSelecaoBorda), propertyChanged: Atualizar);
        public static readonly BindableProperty TamanhoFonteProperty = BindableProperty.Create(nameof(TamanhoFonte), typeof(double), typeof(ListaSelecaoBorda), 14d);
        public static readonly BindableProperty AtributosFonteProperty = BindableProperty.Create(nameof(AtributosFonte), typeof(FontAttributes), typeof(ListaSelecaoBorda), FontAttributes.None);
        public static readonly BindableProperty DirecaoSetaProperty = BindableProperty.Create(nameof(DirecaoSeta), typeof(DirecaoSeta), typeof(ListaSelecaoBorda), DirecaoSeta.Baixo);
        public static readonly BindableProperty ExibirBarraFiltroProperty = BindableProperty.Create(nameof(ExibirBarraFiltro), typeof(bool), typeof(ListaSelecaoBorda), false);

        private readonly ContentView selecionado = new ContentView();
        private readonly StackLayout itens = new StackLayout { IsVisible = false };

        public ListaSelecaoBorda()
        {
            var abrir = new TapGestureRecognizer();
            abrir.Tapped += (s, e) => itens.IsVisible = !itens.IsVisible;
            var caixa = new Frame { Padding = 0, HasShadow = false, BorderColor = Color.Black, Content = selecionado };
            caixa.GestureRecognizers.Add(abrir);
            Content = new StackLayout { Children = { caixa, itens } };
        }

        public IEnumerable ListaItens { get => (IEnumerable)GetValue(ListaItensProperty); set => SetValue(ListaItensProperty, value); }
        public object ItemSelecionado { get => GetValue(ItemSelecionadoProperty); set => SetValue(ItemSelecionadoProperty, value); }
        public DataTemplate ModeloExibicaoItem { get => (DataTemplate)GetValue(ModeloExibicaoItemProperty); set => SetValue(ModeloExibicaoItemProperty, value); }
        public double TamanhoFonte { get => (double)GetValue(TamanhoFonteProperty); set => SetValue(TamanhoFonteProperty, value); }
        public FontAttributes AtributosFonte { get => (FontAttributes)GetValue(AtributosFonteProperty); set => SetValue(AtributosFonteProperty, value); }
        public DirecaoSeta DirecaoSeta { get => (DirecaoSeta)GetValue(DirecaoSetaProperty); set => SetValue(DirecaoSetaProperty, value); }
        public bool ExibirBarraFiltro { get => (bool)GetValue(ExibirBarraFiltroProperty); set => SetValue(ExibirBarraFiltroProperty, value); }

        private Xamarin.Forms.View Exibir(object item)
        {
            var vista = ModeloExibicaoItem?.CreateContent() as Xamarin.Forms.View ?? new Label { Text = item?.ToString() };
            vista.BindingContext = item;
            return vista;
        }

        private static void Atualizar(BindableObject bindable, object oldValue, object newValue)
        {
            var lista = (ListaSelecaoBorda)bindable;
            lista.selecionado.Content = lista.ItemSelecionado == null ? null : lista.Exibir(lista.ItemSelecionado);
            lista.itens.Children.Clear();
            foreach (var item in lista.ListaItens ?? new object[0])
            {
                var vista = lista.Exibir(item);
                var escolher = new TapGestureRecognizer();
                escolher.Tapped += (s, e) => { lista.ItemSelecionado = item; lista.itens.IsVisible = false; };
                vista.GestureRecognizers.Add(escolher);
                lista.itens.Children.Add(vista);
            }
        }
    }
}
