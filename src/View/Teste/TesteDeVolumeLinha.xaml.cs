/*
 * A page that presents TesteDeVolumeLinhaViewModel for an int input and a Void result: it binds to
 * the view model and hands every lifecycle call, and the hardware back button, over to it.
 */
using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Teste;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Teste {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TesteDeVolumeLinha : ContentPage, PresenterBase<TesteDeVolumeLinhaViewModel, int, Void> {
        public TesteDeVolumeLinha(TesteDeVolumeLinhaViewModel testeDeVolumeLinhaViewModel) {
            // The page and its bindings share one view model instance, set before the markup
            // loads; a null argument would make each forwarded call below throw.
            BindingContext = ModeloApresentacao = testeDeVolumeLinhaViewModel;
            InitializeComponent();
        }

        public TesteDeVolumeLinhaViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Empty because the page owns nothing to release, though
        /// PresentationExecutionContext.RunAsync still calls it after the run.
        /// </summary>
        public void Dispose() { }

        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);

        public Task<Void> RunAsync(int input, Presentation.View.PresentationExecutionContext context,
                                   CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        protected override bool OnBackButtonPressed() {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            // True keeps Xamarin.Forms from popping the page itself; the view model's task is left
            // running unawaited.
            return true;
        }
    }
}
