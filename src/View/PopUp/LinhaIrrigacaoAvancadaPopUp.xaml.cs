/*
 * Shows a popup bound to its view model and hands it the whole presenter lifecycle. Running with
 * an int input, finishing and finishing with an error all delegate to the view model. A
 * back-button press or a background tap both start the view model's return-by-back-press action.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LinhaIrrigacaoAvancadaPopUp : PopUpPosicionavel,PresenterBase<LinhaIrrigacaoAvancadaPopUpViewModel,int,Void>
    {
       
        public LinhaIrrigacaoAvancadaPopUp(LinhaIrrigacaoAvancadaPopUpViewModel linhaIrrigacaoAvancadaPopUpViewModel)
        {
            // The view model is assigned before InitializeComponent, so bindings built from the
            // XAML already find their context.
            BindingContext = ModeloApresentacao = linhaIrrigacaoAvancadaPopUpViewModel;
            InitializeComponent();
            
        }
        
        public LinhaIrrigacaoAvancadaPopUpViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Explicit interface member that exposes the page's own Title as the presenter's title.
        /// </summary>
        string PresenterHandle.Title => base.Title;
        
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

        public Task<Void> RunAsync(int input, PresentationExecutionContext context, CancellationToken cancellationToken = new CancellationToken())
        {
           // The view model runs the input and produces the Void result that Finish later
           // completes.
           return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so Xamarin.Forms does not pop the
            // page itself.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // A background tap uses the same back-press action as the hardware back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            return true;
        }
    }
}
