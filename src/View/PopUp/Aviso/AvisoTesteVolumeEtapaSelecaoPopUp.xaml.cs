/*
 * A popup page that serves as a presenter taking a pair of integers and producing a boolean, while
 * passing every run, finish and error call to its view model. Pressing the back button or tapping
 * the background both send false to the view model's back handler.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp.Aviso;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Animations;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.PopUp.Aviso
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class AvisoTesteVolumeEtapaSelecaoPopUp : PopupPage, PresenterBase<AvisoTesteVolumeEtapaSelecaoPopUpViewModel, Tuple<int, int>, bool>, PresenterHandle
    {
        #region Propriedades

        /// <summary>
        /// The page's own Title is exposed under the presenter handle contract.
        /// </summary>
        String PresenterHandle.Title => this.Title;
        public AvisoTesteVolumeEtapaSelecaoPopUpViewModel ModeloApresentacao { get; }
        #endregion

        #region Construtores

        public AvisoTesteVolumeEtapaSelecaoPopUp(AvisoTesteVolumeEtapaSelecaoPopUpViewModel avisoTesteVolumeEtapaSelecaoPopUpViewModel)
        {
            // Set before InitializeComponent, so bindings created by the XAML find the view model
            // at once.
            this.BindingContext = this.ModeloApresentacao = avisoTesteVolumeEtapaSelecaoPopUpViewModel;

            this.InitializeComponent();
        }
        #endregion

        #region Metodos da Interface

        public void Dispose()
        {

        }

        protected override bool OnBackButtonPressed()
        {
            // The task is not awaited; returning true marks the back press as handled by the page.
            ModeloApresentacao.VoltarComBackButtonPressAsync(false);
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // A background tap takes the same path as the back button.
            this.ModeloApresentacao.VoltarComBackButtonPressAsync(false);
            return true;
        }

        public Task<bool> Finish(bool result) => this.ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception) => this.ModeloApresentacao.FinishWithError(exception);

        /// <summary>
        /// The pair, context and token pass through unchanged.
        /// </summary>
        public Task<bool> RunAsync(Tuple<int, int> input, PresentationExecutionContext context, CancellationToken cancellationToken = default) => this.ModeloApresentacao.RunAsync(input, context, cancellationToken);

        #endregion
    }
}
