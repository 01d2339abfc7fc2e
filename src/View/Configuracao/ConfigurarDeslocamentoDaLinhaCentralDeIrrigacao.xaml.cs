/*
 * A Xamarin.Forms page that uses the view model it is given as its binding context and passes
 * every presenter call (finish, error, run and back navigation) to that view model.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarDeslocamentoDaLinhaCentralDeIrrigacao : PresenterBase<ConfigurarDeslocamentoDaLinhaCentralDeIrrigacaoViewModel, Void, Void>
    {
        public ConfigurarDeslocamentoDaLinhaCentralDeIrrigacao(ConfigurarDeslocamentoDaLinhaCentralDeIrrigacaoViewModel configurarDeslocamentoDaLinhaCentralDeIrrigacaoViewModel)
        {
            // The view model is assigned before InitializeComponent, so the bindings built from
            // the XAML find their context already set.
            BindingContext = ModeloApresentacao = configurarDeslocamentoDaLinhaCentralDeIrrigacaoViewModel;
            InitializeComponent();
        }

        public ConfigurarDeslocamentoDaLinhaCentralDeIrrigacaoViewModel ModeloApresentacao { get; }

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

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            // The returned task is not awaited. Returning true marks the back press as handled, so
            // Xamarin.Forms does not pop the page itself.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);

            return true;
        }

        /// <summary>
        /// This explicit interface member exposes the page's own Title through PresenterHandle.
        /// </summary>
        string PresenterHandle.Title => base.Title;
    }
}
