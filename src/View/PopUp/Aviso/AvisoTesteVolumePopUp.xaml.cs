/*
 * Hosts a popup page that presents AvisoTesteVolumePopUpViewModel, with the view model doing the
 * work. The page's run, finish and error calls are all handed to the view model. The hardware back
 * button and background taps both go through the view model's back action.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp.Aviso;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.PopUp.Aviso
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvisoTesteVolumePopUp : Rg.Plugins.Popup.Pages.PopupPage, PresenterBase<AvisoTesteVolumePopUpViewModel, Void, bool>
    {
        public AvisoTesteVolumePopUp(AvisoTesteVolumePopUpViewModel avisoTesteVolumePopUpViewModel)
        {
            // The view model becomes the binding context before InitializeComponent, so the XAML
            // bindings resolve against it as the page loads.
            this.BindingContext = ModeloApresentacao = avisoTesteVolumePopUpViewModel;
            InitializeComponent();
        }

        public AvisoTesteVolumePopUpViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        public Task<bool> Finish(bool result) => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);

        public Task<bool> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default) => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        /// <summary>
        /// Explicit interface member that reports the page's own Title as the presenter title.
        /// </summary>
        string PresenterHandle.Title => Title;

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(false);
            // Returning true marks the back press as handled by this override.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // Background taps get the same handling as the back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(false);
            return true;
        }
    }
}
