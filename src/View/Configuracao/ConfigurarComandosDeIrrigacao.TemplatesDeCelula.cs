/*
 * Builds list-cell templates that show each bound item as bold, centered black text, optionally
 * followed by a fixed suffix. Both template properties delegate to one cell factory and differ
 * only in that suffix.
 */
using System;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao
{
    public partial class ConfigurarComandosDeIrrigacao : ContentPage, PresenterBase<ConfigurarComandosDeIrrigacaoViewModel, Void, Void>, LifecycleStep<Void, Void>, IDisposable, PresenterHandle
    {
        /// <summary>
        /// Explicit implementation, so the handle's title reads the page's own Title without adding
        /// a public member.
        /// </summary>
        string PresenterHandle.Title { get => base.Title; }

        private DataTemplate TemplateDeLinhasDeIrrigacao
        {
            // Each read returns a new template, and the factory runs per created cell, so cells
            // share no views.
            get => new DataTemplate(() => CriarCelulaDeQuantidade(" linhas de irrigação"));
        }

        private DataTemplate TemplateDeQuantidade
        {
            get => new DataTemplate(() => CriarCelulaDeQuantidade(""));
        }

        private static ViewCell CriarCelulaDeQuantidade(string complemento)
        {
            var valor = new Span();
            // Binding to "." uses the item itself as text, so item 3 under the irrigation-lines
            // template renders "3 linhas de irrigação".
            valor.SetBinding(Span.TextProperty, new Binding("."));

            var texto = new FormattedString();
            texto.Spans.Add(valor);
            texto.Spans.Add(new Span { Text = complemento });

            var rotulo = new ProportionalLabel
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 18,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.Black,
                FormattedText = texto
            };

            // The stack fills the cell so the centered label stays centered across the row.
            var pilha = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            pilha.Children.Add(rotulo);

            return new ViewCell { View = pilha };
        }
    }
}
