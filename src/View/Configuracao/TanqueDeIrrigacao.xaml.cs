/*
 * Xamarin.Forms page that serves as the presenter for an irrigation tank view model. It forwards
 * run, finish and error calls to that view model. The view model is both the binding context and
 * the target of every presenter call, so the page keeps no state of its own.
 */
using System;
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
    public partial class TanqueDeIrrigacao : ContentPage, PresenterBase<TanqueDeIrrigacaoViewModel, Void, Void>
    {
        public TanqueDeIrrigacao(TanqueDeIrrigacaoViewModel tanqueDeIrrigacaoViewModel)
        {
            // Set before InitializeComponent so bindings created while the XAML loads resolve
            // against the view model.
            BindingContext = ModeloApresentacao = tanqueDeIrrigacaoViewModel;
            InitializeComponent();
        }

        public TanqueDeIrrigacaoViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Explicit interface member exposing the page's own Title through PresenterHandle.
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

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context,
            CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            // The task is not awaited. Returning true marks the press as handled, so Xamarin.Forms
            // does not pop the page itself and leaving is left to the view model.
            _ = ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            return true;
        }
    }
}
