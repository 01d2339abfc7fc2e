/*
 * A popup page that hands all presenter work to its view model. The constructor makes that view
 * model both the binding context and ModeloApresentacao, and Finish, FinishWithError and RunAsync
 * forward straight to it. Back presses and background taps both go to the same view model call.
 */
using Rg.Plugins.Popup.Pages;
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvisoInerciaDaValvulaPopUp : PopupPage, PresenterBase<AvisoInerciaDaValvulaPopUpViewModel, Void, Void>
    {
        public AvisoInerciaDaValvulaPopUp(AvisoInerciaDaValvulaPopUpViewModel avisoInerciaDaValvulaPopUpViewModel)
        {
            // The view model is set before InitializeComponent, so bindings built from the XAML
            // already use it.
            BindingContext = ModeloApresentacao = avisoInerciaDaValvulaPopUpViewModel;

            InitializeComponent();
        }

        public AvisoInerciaDaValvulaPopUpViewModel ModeloApresentacao { get; }

        public void Dispose() { }

        public Task<bool> Finish(Void result)
            => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception)
            => ModeloApresentacao.FinishWithError(exception);

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        protected override bool OnBackButtonPressed()
        {
            // The task is not awaited. Returning true marks the back press as handled, so the page
            // does not run its default back behaviour.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);

            return true;
        }
        protected override bool OnBackgroundClicked()
        {
            // A tap outside the popup goes to the same view model call as the back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);

            return true;
        }

        string PresenterHandle.Title => base.Title;
    }
}
