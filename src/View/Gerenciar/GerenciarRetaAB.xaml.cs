/*
 * Xamarin.Forms page that hands its whole presenter lifecycle (run, finish, finish with error) to
 * a GerenciarRetaABViewModel and keeps no logic of its own. The view model becomes the binding
 * context before the XAML loads, and the back button is routed to it.
 */
using System;
using System.Threading.Tasks;
using System.Threading;

using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Gerenciar;
using Solribex.Aplicacao.Irrigacao.Irrigation.Traducao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Gerenciar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GerenciarRetaAB : ContentPage, PresenterBase<GerenciarRetaABViewModel, Void, Void>
    {
        public GerenciarRetaAB(GerenciarRetaABViewModel gerenciarRetaABViewModel)
        {
            // Setting the context before InitializeComponent lets the XAML bindings resolve
            // against the view model as the elements are built.
            BindingContext = ModeloApresentacao = gerenciarRetaABViewModel;
            InitializeComponent();
        }

        public GerenciarRetaABViewModel ModeloApresentacao { get; }

        public void Dispose() {}
        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);
        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default) => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        protected override bool OnBackButtonPressed()
        {
            // The task is not awaited, because this override is synchronous and must return at
            // once.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            // Returning true cancels the platform's default back navigation, leaving the
            // page to the view model.
            return true;
        }
    }
}
