/*
 * Xamarin.Forms page that serves as the view of a presentation step with no input or output
 * values. It binds to its view model and forwards running, finishing and back-button handling to
 * it, so the step's flow lives in the view model.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarDistanciaEntreLinhas : ContentPage, PresenterBase<ConfigurarDistanciaEntreLinhasViewModel, Void, Void>, LifecycleStep<Void, Void>, System.IDisposable, PresenterHandle
    {
        public ConfigurarDistanciaEntreLinhasViewModel ModeloApresentacao { get; }

        public ConfigurarDistanciaEntreLinhas(ConfigurarDistanciaEntreLinhasViewModel configurarDistanciaEntreLinhasViewModel)
        {
            // The binding context is set before InitializeComponent so bindings declared in the
            // XAML resolve against the view model from the start.
            BindingContext = ModeloApresentacao = configurarDistanciaEntreLinhasViewModel;

            InitializeComponent();
        }

        public void Dispose()
        {
        }

        public Task<bool> Finish(Void result) =>
            ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(System.Exception exception) =>
            ModeloApresentacao.FinishWithError(exception);

        /// <summary>
        /// The input, execution context and cancellation token pass to the view model unchanged.
        /// </summary>
        public Task<Void> RunAsync(
            Void input,
            PresentationExecutionContext context,
            CancellationToken cancellationToken = default) =>
            ModeloApresentacao.RunAsync(input, context, cancellationToken);

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            // Returning true suppresses the platform's default back navigation, leaving the
            // response to the view model's call, which is started but not awaited.
            return true;
        }
    }
}
