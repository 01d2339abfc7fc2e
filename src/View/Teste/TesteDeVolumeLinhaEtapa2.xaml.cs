/*
 * A Xamarin.Forms page that fulfils its presenter contract by handing every call to its view
 * model. The constructor binds the view model before building the XAML. Finish, FinishWithError
 * and RunAsync forward unchanged to it. The hardware back button is intercepted and routed to the
 * view model instead of closing the page.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Teste;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Teste
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TesteDeVolumeLinhaEtapa2 : ContentPage, PresenterBase<TesteDeVolumeLinhaEtapa2ViewModel, Tuple<int, int>, Void>
    {
        public TesteDeVolumeLinhaEtapa2(TesteDeVolumeLinhaEtapa2ViewModel testeDeVolumeLinhaEtapa2ViewModel)
        {
            // The binding context is assigned before InitializeComponent, so XAML bindings resolve
            // against the view model as elements are created.
            this.BindingContext = ModeloApresentacao = testeDeVolumeLinhaEtapa2ViewModel;
            InitializeComponent();
        }

        public TesteDeVolumeLinhaEtapa2ViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);
        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);

        public Task<Void> RunAsync(
            Tuple<int, int> input,
            PresentationExecutionContext context,
            CancellationToken cancellationToken = default) => ModeloApresentacao.RunAsync(input, context, cancellationToken);
        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the press as handled, so Xamarin.Forms does not pop the page
            // itself; what happens next is left to the view model's call.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            return true;
        }
    }
}
