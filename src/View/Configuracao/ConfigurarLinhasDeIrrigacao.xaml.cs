/*
 * A Xamarin.Forms page that acts as a thin presenter for a configuration view model. It holds one
 * view model, which is also its binding source, and passes every lifecycle call (run, finish,
 * finish with error) straight to it. The hardware back button is also routed to the view model
 * rather than to default navigation.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarLinhasDeIrrigacao : ContentPage,
        PresenterBase<ConfigurarLinhasDeIrrigacaoViewModel, Void, Void>,
        LifecycleStep<Void, Void>,
        System.IDisposable,
        PresenterHandle
    {
        public ConfigurarLinhasDeIrrigacao(ConfigurarLinhasDeIrrigacaoViewModel configurarLinhasDeIrrigacaoViewModel)
        {
            // A null view model is rejected here, so every later delegation can assume one is
            // present.
            Requires.NotNull(configurarLinhasDeIrrigacaoViewModel, nameof(configurarLinhasDeIrrigacaoViewModel));
            // The context is set before InitializeComponent, so bindings declared in XAML resolve
            // against this view model as they are built.
            BindingContext = ModeloApresentacao = configurarLinhasDeIrrigacaoViewModel;
            InitializeComponent();
        }

        public ConfigurarLinhasDeIrrigacaoViewModel ModeloApresentacao { get; }

        /// <summary>
        /// The handle title is the page's own Title.
        /// </summary>
        string PresenterHandle.Title => Title;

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
            // Returning true tells Xamarin.Forms the press was handled, which suppresses the
            // default page pop and leaves leaving the page to the view model.
            return true;
        }
    }
}
