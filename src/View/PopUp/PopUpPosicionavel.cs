using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.PopUp
{
    /// <summary>A menu pop-up that opens beside the element that was tapped to show it.</summary>
    public class PopUpPosicionavel : PopupPage
    {
        private Rectangle? ancora;

        /// <summary>Opens the content beside <paramref name="ancora"/>, level with its top.</summary>
        public void AtualizarPosicao(VisualElement ancora)
        {
            double x = 0, y = 0;
            for (Element elemento = ancora; elemento is VisualElement visual; elemento = elemento.Parent)
            {
                x += visual.X + visual.TranslationX;
                y += visual.Y + visual.TranslationY;
            }
            this.ancora = new Rectangle(x, y, ancora.Width, ancora.Height);
            ForceLayout();
        }

        /// <summary>
        /// Puts the content to the right of the element, or to its left where it fits there and not
        /// to the right, and moves it up where it would run past the bottom, so it is whole on the screen.
        /// </summary>
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            if (Content != null && this.ancora is Rectangle ancora)
            {
                var tamanho = Content.Measure(width, height).Request;
                var aDireita = ancora.Right + tamanho.Width <= width || tamanho.Width > ancora.Left;
                if (aDireita)
                    tamanho = Content.Measure(width - ancora.Right, height).Request;
                Content.Margin = new Thickness(aDireita ? ancora.Right : ancora.Left - tamanho.Width, System.Math.Max(0, System.Math.Min(ancora.Top, height - tamanho.Height)), 0, 0);
            }
            base.LayoutChildren(x, y, width, height);
        }
    }
}
