/*
 * Gives Root the title it reports as a PresenterHandle, taken from the page's own Title.
 */
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Rg.Plugins.Popup.Extensions;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario, bool, SinglePrecisionScreenFactory), Void>, PresenterHandle
    {
        /// <summary>
        /// This is an explicit implementation, so it is reached only through a PresenterHandle
        /// reference.
        /// </summary>
        string PresenterHandle.Title => base.Title;
    }
}
