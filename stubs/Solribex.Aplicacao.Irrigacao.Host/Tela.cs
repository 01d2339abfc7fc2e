// Stand-in for the platform's screen and touch: reads the texts a page shows and taps an element,
// as the renderer would (TapGestureRecognizer.SendTapped runs the command, then the Tapped handler).
using System.Collections.Generic;
using System.Linq;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Host
{
    public static class Tela
    {
        private static readonly System.Reflection.PropertyInfo ComRenderizador = typeof(VisualElement).GetProperty("IsPlatformEnabled", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);

        /// <summary>
        /// Lays the page out on the tablet's screen, so that positions are known: as a renderer does,
        /// it marks each element as shown on the platform first, which Xamarin.Forms needs to measure it.
        /// </summary>
        public static void Dispor(Page pagina)
        {
            foreach (var elemento in Elementos(pagina).OfType<VisualElement>())
                ComRenderizador.SetValue(elemento, true);
            pagina.Layout(new Rectangle(0, 0, 1280, 800));
        }

        /// <summary>The visible elements of the page, in order.</summary>
        public static IEnumerable<Element> Elementos(Element raiz)
        {
            if (raiz is VisualElement visual && !visual.IsVisible)
                yield break;
            yield return raiz;
            foreach (var filho in ((IElementController)raiz).LogicalChildren)
                foreach (var elemento in Elementos(filho))
                    yield return elemento;
        }

        public static string Texto(Element elemento)
        {
            switch (elemento)
            {
                case Label label: return label.FormattedText?.ToString() ?? label.Text;
                case Entry entry: return string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : entry.Text;
                // A picture that takes a tap and shows no text goes under its image's file name.
                case ImageSolribex imagem when ComToque(imagem) is View alvo && !Elementos(alvo).Any(e => !(e is ImageSolribex) && !string.IsNullOrWhiteSpace(Texto(e))):
                    return string.Join(".", (imagem.SourcePath ?? imagem.Source ?? "").Split('.').Reverse().Take(2).Reverse());
                default: return null;
            }
        }

        /// <summary>The texts the page shows.</summary>
        public static IEnumerable<string> Textos(Element raiz)
            => Elementos(raiz).Select(Texto).Where(t => !string.IsNullOrWhiteSpace(t));

        /// <summary>Taps the <paramref name="n"/>-th element that shows the text <paramref name="texto"/> and has a tap around it.</summary>
        public static void Tocar(Element raiz, string texto, int n = 1)
        {
            var alvo = Elementos(raiz).Where(e => Texto(e) == texto && ComToque(e) != null).ElementAtOrDefault(n - 1)
                ?? throw new KeyNotFoundException($"No text \"{texto}\" that takes a tap on the page.");
            Tocar(alvo);
        }

        /// <summary>Taps <paramref name="elemento"/>, or the nearest element around it that takes a tap.</summary>
        public static void Tocar(Element elemento)
        {
            var view = ComToque(elemento) ?? throw new KeyNotFoundException("Nothing around the element takes a tap.");
            foreach (var toque in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                toque.SendTapped(view);
        }

        private static View ComToque(Element elemento)
        {
            for (var atual = elemento; atual != null; atual = atual.Parent)
                if (atual is View view && view.IsEnabled && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
                    return view;
            return null;
        }
    }
}
