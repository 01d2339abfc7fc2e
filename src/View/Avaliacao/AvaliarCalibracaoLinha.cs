/*
 * A Xamarin.Forms page that serves as the presenter for an int input with a Void result,
 * forwarding RunAsync, Finish and FinishWithError unchanged to the view model it receives, which
 * is also its binding context.
 */
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Avaliacao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using System;
using System.Threading.Tasks;

using Solribex.Presentation.View.Layout;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Avaliacao
{
    public partial class AvaliarCalibracaoLinha : ContentPage, PresenterBase<AvaliarCalibracaoLinhaViewModel, int, Void>
    {
        public AvaliarCalibracaoLinha(AvaliarCalibracaoLinhaViewModel avaliarCalibracaoLinhaViewModel)
        {
            // Assigned before InitializeComponent, so the elements that call creates inherit this
            // binding context.
            BindingContext = ModeloApresentacao = avaliarCalibracaoLinhaViewModel;
            InitializeComponent();
        }
        public AvaliarCalibracaoLinhaViewModel ModeloApresentacao { get; }
        /// <summary>
        /// Releases nothing, including the view model.
        /// </summary>
        public void Dispose() { }
        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);
        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);
        public Task<Void> RunAsync(int input, PresentationExecutionContext context, CancellationToken cancellationToken = default) => ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }
}
