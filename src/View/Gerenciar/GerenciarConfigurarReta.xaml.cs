/*
 * A Xamarin.Forms page that serves as the presenter for the line-configuration view model,
 * forwarding the run, finish and error calls to it. The view model is injected through the
 * constructor and becomes the page's binding context. The hardware back button is also routed to
 * the view model instead of the default navigation.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.Repository;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.Repository.DetalhesReta;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Gerenciar;
using Solribex.Aplicacao.Irrigacao.Irrigation.Traducao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;
using static Solribex.Presentation.View.Layout.XamarinForms.Controls.DataGrid.DataGrid;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Gerenciar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GerenciarConfigurarReta : PresenterBase<GerenciarConfigurarRetaViewModel, Void, Void>
    {
        public GerenciarConfigurarReta(GerenciarConfigurarRetaViewModel gerenciarConfigurarRetaViewModel)
        {
            // The binding context is set before InitializeComponent, so bindings declared in the
            // XAML resolve against this view model as soon as they are created.
            BindingContext = ModeloApresentacao = gerenciarConfigurarRetaViewModel;

            InitializeComponent();
        }

        public GerenciarConfigurarRetaViewModel ModeloApresentacao { get; }

        public void Dispose() {}
        /// <summary>
        /// Each presenter call is passed straight to the view model, which owns the actual
        /// behaviour.
        /// </summary>
        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);
        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default) => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        protected override bool OnBackButtonPressed()
        {
            // The returned task is not awaited, so the handler returns at once while the view
            // model carries out the back navigation.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);

            // Returning true marks the press as handled, which stops Xamarin.Forms from popping
            // the page itself.
            return true;
        }
    }
}
