/*
 * Popup page that hands its run and finish lifecycle to the view model it receives, which is also
 * its binding context. RunAsync, Finish and FinishWithError only forward, so the view model
 * decides when the presentation completes. Back presses and background taps both call the view
 * model's return handler without awaiting it.
 */
using Rg.Plugins.Popup.Pages;
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LinhaIrrigacaoPopUp : PopUpPosicionavel,
                                       PresenterBase<LinhaIrrigacaoPopUpViewModel,
                                       int,
                                       Void>,
                                       LifecycleStep<int, Void>,
                                       PresenterHandle
    {
        public LinhaIrrigacaoPopUp(LinhaIrrigacaoPopUpViewModel linhaIrrigacaoPopUpViewModel)
        {
            // The view model is assigned before InitializeComponent so XAML bindings resolve
            // against it as soon as the controls are built.
            BindingContext = ModeloApresentacao = linhaIrrigacaoPopUpViewModel;

            InitializeComponent();
        }

        public LinhaIrrigacaoPopUpViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        public Task<Boolean> Finish(Void result)
        {
            return ModeloApresentacao.Finish(result);
        }

        public Task<Void> RunAsync(Int32 input,
                                         PresentationExecutionContext context,
                                         CancellationToken cancellationToken = default(CancellationToken))
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        public Task<Boolean> FinishWithError(Exception exception)
        {
            return ModeloApresentacao.FinishWithError(exception);
        }

        protected override Boolean OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so Xamarin.Forms does no default
            // back navigation and the view model decides how to leave.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            return true;
        }
        protected override bool OnBackgroundClicked()
        {
            // Same path as the back button, so a tap outside the popup behaves like going back.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            return true;
        }
    }
}
