/*
 * Xamarin.Forms page that acts as the presenter for its view model, using that model as its
 * binding context and passing every presenter call (run with an Int32 input, finish, finish with
 * error) straight through to it. The hardware back button is also routed to the model rather than
 * handled by the page.
 */
using System;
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
    public partial class ConfiguracaoAvancadaDeEnderecoLinha : ContentPage, PresenterBase<
        ConfiguracaoAvancadaDeEnderecoLinhaViewModel, Int32, Void>
    {
        public ConfiguracaoAvancadaDeEnderecoLinha(ConfiguracaoAvancadaDeEnderecoLinhaViewModel
            configuracaoAvancadaDeEnderecoLinhaViewModel)
        {
            // Set before InitializeComponent so the XAML bindings find the view model as soon as
            // they are created.
            BindingContext = ModeloApresentacao = configuracaoAvancadaDeEnderecoLinhaViewModel;

            InitializeComponent();
        }

        public ConfiguracaoAvancadaDeEnderecoLinhaViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        public async Task<Boolean> Finish(Void result)
        {
            return await ModeloApresentacao.Finish(result);
        }

        public async Task<Boolean> FinishWithError(Exception exception)
        {
            return await ModeloApresentacao.FinishWithError(exception);
        }

        public Task<Void> RunAsync(Int32 input, PresentationExecutionContext context,
            CancellationToken cancellationToken = default)
        {
            // Returns the model's task directly, so completion and cancellation are decided by the
            // view model.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            // Started without awaiting, so the handler returns at once.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);

            // Returning true marks the press as handled, suppressing the default back navigation.
            return true;
        }
    }
}
