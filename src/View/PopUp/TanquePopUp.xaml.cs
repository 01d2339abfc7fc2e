/*
 * Shows a Xamarin.Forms popup that acts as a presenter step taking and returning Void, with its
 * view model doing all the work. Running, finishing and finishing with error are forwarded
 * unchanged to the view model, which also serves as the binding context. The hardware back button
 * and taps on the background both go to the same back action of the view model.
 */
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
    public partial class TanquePopUp 
        : PopUpPosicionavel
        , PresenterBase<TanquePopUpViewModel, Void, Void>
        , LifecycleStep<Void, Void>
        , IDisposable
        , PresenterHandle
    {
        public TanquePopUpViewModel ModeloApresentacao { get; }

        /// <summary>
        /// The explicit implementation exposes the page's own Title through the PresenterHandle
        /// interface.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        public TanquePopUp(TanquePopUpViewModel tanquePopUpViewModel)
        {
            // The binding context is set before InitializeComponent, so bindings declared in the
            // XAML already see the view model.
            BindingContext = ModeloApresentacao = tanquePopUpViewModel;
            InitializeComponent();
        }

        public void Dispose()
        {
            
        }

        public Task<bool> Finish(Void result)
        {
            return ModeloApresentacao.Finish(result);
        }

        public Task<bool> FinishWithError(Exception exception)
        {
            return ModeloApresentacao.FinishWithError(exception);
        }

        public Task<Void> RunAsync(
            Void input,
            PresentationExecutionContext context,
            CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(
                input,
                context,
                cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            // Returning true marks the press as handled. The back call is not awaited, so the view
            // model alone decides whether and when the popup closes.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            // A background tap is treated exactly like the back button.
            return true;
        }
    }
}
