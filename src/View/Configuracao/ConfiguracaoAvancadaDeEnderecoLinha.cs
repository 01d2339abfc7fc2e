/*
 * Xamarin.Forms page that shows a ConfiguracaoAvancadaDeEnderecoLinhaViewModel through its Model
 * property and acts as the presenter typed by that view model, int and Void.
 */
using System;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao
{
    [UsingLifecycle]
    public partial class ConfiguracaoAvancadaDeEnderecoLinha : ContentPage, PresenterBase<
                                                                ConfiguracaoAvancadaDeEnderecoLinhaViewModel, int, Void>
    {
        /// <summary>
        /// View model bound to this page.
        /// </summary>
        public ConfiguracaoAvancadaDeEnderecoLinhaViewModel Model { get; set; }


        public Type ClassFactory => typeof(ConfiguracaoAvancadaDeEnderecoLinha);

        /// <summary>
        /// Explicit interface implementation, so PresenterHandle.Title reads the page's own Title.
        /// </summary>
        string PresenterHandle.Title => Title;

        public ConfiguracaoAvancadaDeEnderecoLinha()
        {
            // Builds the controls declared in the page's XAML, which must exist before any code
            // uses them.
            InitializeComponent();
        }

    }
}
