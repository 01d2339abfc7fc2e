/*
 * Xamarin.Forms page for configuring irrigation commands, which hands its presenter lifecycle
 * calls (run, finish, finish with error) and the hardware back button straight to the view model
 * it receives.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarComandosDeIrrigacao : ContentPage, PresenterBase<ConfigurarComandosDeIrrigacaoViewModel, Void, Void>, LifecycleStep<Void, Void>, IDisposable, PresenterHandle
    {
        public ConfigurarComandosDeIrrigacao(ConfigurarComandosDeIrrigacaoViewModel configurarComandosDeIrrigacaoViewModel)
        {
            // The view model is set as binding context before the XAML loads, so bindings declared
            // in the markup resolve against it as they are created.
            BindingContext = ModeloApresentacao = configurarComandosDeIrrigacaoViewModel;
            InitializeComponent();
        }

        public ConfigurarComandosDeIrrigacaoViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default) => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        protected override bool OnBackButtonPressed()
        {
            // The returned task is not awaited, so the handler returns right away.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);

            // Returning true marks the back press as handled, so Xamarin.Forms does not pop the
            // page itself.
            return true;
        }
    }
}
