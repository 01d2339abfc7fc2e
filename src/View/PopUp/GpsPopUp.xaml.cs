/*
 * A popup page that passes its presenter role to the view model: the constructor makes the view
 * model both the exposed model and the binding context, the presenter methods forward to it, and
 * back-button presses or taps outside the popup go to the view model's back handler.
 */
using Rg.Plugins.Popup.Pages;
using System;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GpsPopUp : PopUpPosicionavel, PresenterBase<GpsPopUpViewModel, Void, Void>
    {
        public GpsPopUpViewModel ModeloApresentacao { get; }

        public GpsPopUp(GpsPopUpViewModel gpsPopUpViewModel)
        {
            // Set before InitializeComponent so bindings made while the XAML loads already see the
            // view model.
            BindingContext = ModeloApresentacao = gpsPopUpViewModel;
            InitializeComponent();
        }

        /// <summary>
        /// Explicit interface member that reports the page's own Title.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        public void Dispose() { }
        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);
        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default) 
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the press handled, so the popup framework does not close the
            // page itself.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            return true;
        }
        protected override bool OnBackgroundClicked()
        {
            // A tap outside the popup is treated the same as the back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            return true;
        }
    }
}
