/*
 * Xamarin.Forms page bound to the irrigation tank configuration view model, forwarding the
 * presenter lifecycle and back-button presses to it.
 */
using System;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarTanqueDeIrrigacao : ContentPage, PresenterBase<ConfigurarTanqueDeIrrigacaoViewModel, Void, Void>, IDisposable
    {
        public ConfigurarTanqueDeIrrigacao(ConfigurarTanqueDeIrrigacaoViewModel configurarTanqueDeIrrigacaoViewModel)
        {
            // Setting BindingContext before InitializeComponent lets the compiled XAML bindings
            // resolve against the view model as soon as the markup loads.
            BindingContext = ModeloApresentacao = configurarTanqueDeIrrigacaoViewModel;

            InitializeComponent();
        }

        /// <summary>
        /// Assigned only in the constructor and shared with BindingContext, so every delegated call
        /// below acts on the object the page is bound to.
        /// </summary>
        public ConfigurarTanqueDeIrrigacaoViewModel ModeloApresentacao { get; }

        public void Dispose() { }

        /// <summary>
        /// Finish, FinishWithError and RunAsync all hand off to the view model.
        /// </summary>
        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);
        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);

        public Task<Void> RunAsync(Void input,
            Solribex.Presentation.View.PresentationExecutionContext context,
            System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            // Returning true marks the press as handled, suppressing Xamarin.Forms' default back
            // navigation and leaving it to the view model call above.
            return true;
        }
    }
}
