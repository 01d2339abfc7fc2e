/*
 * A Xamarin.Forms page for the valve-inertia configuration screen that also acts as its presenter,
 * with the injected view model serving as binding context. The run, finish and error calls, and
 * the hardware back button, are all passed straight to that view model.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarInerciaDasValvulasDeIrrigacao : ContentPage, PresenterBase<ConfigurarInerciaDasValvulasDeIrrigacaoViewModel, Void, Void>, LifecycleStep<Void, Void>, System.IDisposable, PresenterHandle
    {
        public ConfigurarInerciaDasValvulasDeIrrigacao(ConfigurarInerciaDasValvulasDeIrrigacaoViewModel configurarInerciaDasValvulasDeIrrigacaoViewModel)
        {
            // The binding context is set before InitializeComponent, so the elements built from
            // the XAML pick up the view model as they are created.
            BindingContext = ModeloApresentacao = configurarInerciaDasValvulasDeIrrigacaoViewModel;
            InitializeComponent();
        }

        public ConfigurarInerciaDasValvulasDeIrrigacaoViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Exposes the page's own Title through the PresenterHandle interface.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        public void Dispose()
        {
        }

        public Task<bool> Finish(Void result)
        {
            return ModeloApresentacao.Finish(result);
        }

        public Task<bool> FinishWithError(System.Exception exception)
        {
            return ModeloApresentacao.FinishWithError(exception);
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            // Returning true marks the press as handled, so Xamarin.Forms does not pop the page
            // itself and navigation is left to the view model.
            return true;
        }
    }
}
