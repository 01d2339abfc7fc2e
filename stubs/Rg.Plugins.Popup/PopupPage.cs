// Stand-in for Rg.Plugins.Popup, which NuGet does not serve: a page shown over the others, with
// its animation settings and a pop-up stack kept in memory (there is no renderer here).
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Animations;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public ScaleAnimation Animation { get; set; }

        /// <summary>A tap on the background outside the content; true keeps the page open.</summary>
        protected virtual bool OnBackgroundClicked() => false;

        /// <summary>What the platform does on a tap outside the content.</summary>
        public async Task SendBackgroundClick()
        {
            if (!OnBackgroundClicked())
                await Services.PopupNavigation.Instance.RemovePageAsync(this);
        }
    }
}

namespace Rg.Plugins.Popup.Animations
{
    public enum MoveAnimationOptions
    {
        Center,
        Left,
        Right,
        Top,
        Bottom
    }

    public class ScaleAnimation
    {
        public uint DurationIn { get; set; }
        public uint DurationOut { get; set; }
        public Easing EasingIn { get; set; }
        public Easing EasingOut { get; set; }
        public bool HasBackgroundAnimation { get; set; }
        public MoveAnimationOptions PositionIn { get; set; }
        public MoveAnimationOptions PositionOut { get; set; }
        public double ScaleIn { get; set; }
        public double ScaleOut { get; set; }
    }
}

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation
    {
        private readonly List<Pages.PopupPage> pilha = new List<Pages.PopupPage>();

        public static PopupNavigation Instance { get; } = new PopupNavigation();

        public IReadOnlyList<Pages.PopupPage> PopupStack => pilha.ToList();

        public Task PushAsync(Pages.PopupPage page)
        {
            pilha.Add(page);
            page.Parent = Application.Current;
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public Task RemovePageAsync(Pages.PopupPage page)
        {
            if (pilha.Remove(page))
            {
                page.SendDisappearing();
                page.Parent = null;
            }
            return Task.CompletedTask;
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtension
    {
        public static Task PushPopupAsync(this INavigation navigation, Pages.PopupPage page) => Services.PopupNavigation.Instance.PushAsync(page);
    }
}
