/*
 * A Xamarin.Forms page that presents the view model it is given. It takes no input and produces no
 * result (Void on both sides). Running, finishing and failing are forwarded straight to that view
 * model, and the hardware back button is routed to it as well.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Irrigacao.Irrigation.Traducao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

#pragma warning disable 612
#pragma warning disable 1591

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarVelocidadeDeTrabalho : ContentPage,
        PresenterBase<ConfigurarVelocidadeDeTrabalhoViewModel, Void, Void>, PresenterHandle
    {
        public ConfigurarVelocidadeDeTrabalho(ConfigurarVelocidadeDeTrabalhoViewModel configurarVelocidadeDeTrabalhoViewModel)
        {
            // Using one instance for both the binding context and the presenter calls keeps the
            // XAML bindings and the delegated calls on the same view model.
            BindingContext = ModeloApresentacao = configurarVelocidadeDeTrabalhoViewModel;

            InitializeComponent();
        }

        public ConfigurarVelocidadeDeTrabalhoViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => Title;

        /// <summary>
        /// The page does not dispose the view model it was given.
        /// </summary>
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
            // The returned task is not awaited, and returning true cancels the default back
            // navigation, so the view model decides what happens next.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            return true;
        }
    }
}
