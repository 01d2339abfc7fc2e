/*
 * A Xamarin.Forms page that acts as a thin presenter: it binds to the view model it is given and
 * passes every run, finish and error call on to it, taking an int input and producing no result
 * value.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfiguracaoDeTempoDeCalibracaoLinha : ContentPage, PresenterBase<ConfiguracaoDeTempoDeCalibracaoLinhaViewModel, int, Void>, PresenterHandle
    { 
        public ConfiguracaoDeTempoDeCalibracaoLinha(ConfiguracaoDeTempoDeCalibracaoLinhaViewModel configuracaoDeTempoDeCalibracaoLinhaViewModel)
        {
            // One instance serves as both the binding source and ModeloApresentacao, and it is set
            // before InitializeComponent so bindings made while the markup loads find it already
            // present.
            BindingContext = ModeloApresentacao = configuracaoDeTempoDeCalibracaoLinhaViewModel;

            InitializeComponent();
        }

        public ConfiguracaoDeTempoDeCalibracaoLinhaViewModel ModeloApresentacao { get; }

        /// <summary>
        /// The PresenterHandle title simply reuses the page's own Title.
        /// </summary>
        string PresenterHandle.Title => Title;

        #region Implemention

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

        public Task<Void> RunAsync(int input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        #endregion

        protected override bool OnBackButtonPressed()
        {
            // The returned task is not awaited, so the handler returns immediately.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value); 

            // Returning true marks the back press as handled, which blocks the default page pop
            // and leaves going back to the view model.
            return true;
        }
    }
}
