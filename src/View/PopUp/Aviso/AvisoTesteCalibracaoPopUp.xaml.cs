/*
 * Shows a warning pop-up whose view model, set once in the constructor, drives the whole
 * interaction. Run, Finish and FinishWithError go straight to that view model, which produces the
 * bool result. Back-button presses and background taps also go to the view model, passing false.
 */
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp.Aviso;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.PopUp.Aviso
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvisoTesteCalibracaoPopUp : PopupPage, PresenterBase<AvisoTesteCalibracaoPopUpViewModel, Void, bool>, PresenterHandle
    {
        public AvisoTesteCalibracaoPopUp(AvisoTesteCalibracaoPopUpViewModel avisoTesteCalibracaoPopUpViewModel)
        {
            // The binding context is assigned before InitializeComponent so XAML bindings resolve
            // against the view model while the page is built.
            BindingContext = ModeloApresentacao = avisoTesteCalibracaoPopUpViewModel;
            InitializeComponent();
        }

        public AvisoTesteCalibracaoPopUpViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => base.Title;

        public void Dispose()
        {
        }

        public System.Threading.Tasks.Task<bool> Finish(bool result) => ModeloApresentacao.Finish(result);

        public System.Threading.Tasks.Task<bool> FinishWithError(System.Exception exception) => ModeloApresentacao.FinishWithError(exception);

        public System.Threading.Tasks.Task<bool> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default) =>
                ModeloApresentacao.RunAsync(input, context, cancellationToken);

        protected override bool OnBackButtonPressed()
        {
            // The returned task is not awaited, and returning true marks the hardware back press
            // as handled.
            ModeloApresentacao.VoltarComBackButtonPressAsync(false);

            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // Background taps take the same path as the back button, handing false to the view
            // model.
            ModeloApresentacao.VoltarComBackButtonPressAsync(false);

            return true;
        }
    }
}
