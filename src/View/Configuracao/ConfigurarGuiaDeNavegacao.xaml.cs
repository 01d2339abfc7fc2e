/*
 * Xamarin.Forms page that shows a navigation-guide configuration view model and hands the
 * presenter contract over to it. The constructor makes the injected view model both the binding
 * context and ModeloApresentacao. Finish, FinishWithError and RunAsync each return the view
 * model's own task unchanged, and the hardware back button is routed to the view model as well.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Irrigacao.Irrigation.Traducao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Struct.Double;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ConfigurarGuiaDeNavegacao : ContentPage, PresenterBase<ConfigurarGuiaDeNavegacaoViewModel, Void, Void> , PresenterHandle
	{
        public ConfigurarGuiaDeNavegacao( ConfigurarGuiaDeNavegacaoViewModel configurarGuiaDeNavegacaoViewModel)
        {
            // One instance serves both XAML bindings and presenter calls, so both act on the same
            // state.
            BindingContext = ModeloApresentacao = configurarGuiaDeNavegacaoViewModel;
            InitializeComponent();
            
        }

        public ConfigurarGuiaDeNavegacaoViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Explicit interface member that reports the page's own Title.
        /// </summary>
        string PresenterHandle.Title => Title;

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
            // The returned task is not awaited. Returning true marks the press as handled, so
            // Xamarin.Forms does not pop the page itself and navigation is left to the view model.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            return true;
        }
    }
}
