/*
 * Builds the page from its XAML at runtime, keeps a reference to the named root page, and exposes
 * the page title through the presenter handle.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Xamarin.Forms.StyleSheets;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Avaliacao;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Avaliacao
{
    public partial class AvaliarCalibracaoLinha : ContentPage, PresenterBase<AvaliarCalibracaoLinhaViewModel, int, Void>
        , PresenterHandle
    {
        #region C O N S T R U C T O R 

        private void __InitComponentRuntime()
        {
            // Loading must come before the lookup below, because the named element only exists
            // once the XAML has been parsed.
            this.LoadFromXaml(typeof(AvaliarCalibracaoLinha));
            avaliarCalibracaoLinha = this.FindByName<ContentPage>("avaliarCalibracaoLinha");
        }
        #endregion
        #region L i f e C y c l e  h a n d l e  method

        /// <summary>
        /// Explicit implementation that returns the ContentPage's own Title, so callers that hold
        /// the page only as a PresenterHandle see the same title.
        /// </summary>
        string PresenterHandle.Title => base.Title;
        #endregion
    }
}
