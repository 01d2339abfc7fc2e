using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.PopUp
{
    /// <summary>A menu pop-up that opens beside the element that was tapped to show it.</summary>
    public class PopUpPosicionavel : PopupPage
    {
        /// <summary>Places the content to the right of <paramref name="ancora"/>, level with its top.</summary>
        public void AtualizarPosicao(VisualElement ancora)
        {
            double x = ancora.Width, y = 0;
            for (Element elemento = ancora; elemento is VisualElement visual; elemento = elemento.Parent)
            {
                x += visual.X + visual.TranslationX;
                y += visual.Y + visual.TranslationY;
            }
            Content.Margin = new Thickness(x, y, 0, 0);
        }
    }
}
