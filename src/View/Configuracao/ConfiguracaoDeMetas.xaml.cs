/*
 * Xamarin.Forms page that is the presenter for a ConfiguracaoDeMetasViewModel: it binds to the
 * view model and hands the run, finish and finish-with-error calls, plus the hardware back press,
 * straight to it.
 */
using System;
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
    public partial class ConfiguracaoDeMetas : ContentPage, PresenterBase<ConfiguracaoDeMetasViewModel,
        Void, Void>, PresenterHandle
    {
        public ConfiguracaoDeMetasViewModel ModeloApresentacao { get; }

        public ConfiguracaoDeMetas(ConfiguracaoDeMetasViewModel configuracaoDeMetasViewModel)
        {
            // The binding context is set before InitializeComponent so bindings declared in XAML
            // resolve against the view model as they are created.
            this.BindingContext = this.ModeloApresentacao = configuracaoDeMetasViewModel;
            InitializeComponent();
        }

        /// <summary>
        /// Explicit interface member that exposes the page's own Title.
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

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true cancels Xamarin.Forms' default back navigation, leaving the view
            // model's back handling, started here without awaiting, to decide what happens.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            return true;
        }
    }
}
