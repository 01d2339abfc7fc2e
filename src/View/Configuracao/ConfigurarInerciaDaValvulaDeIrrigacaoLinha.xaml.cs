/*
 * Xamarin.Forms page that hosts its view model and hands the presenter contract to it. RunAsync
 * takes an int input, and it, Finish and FinishWithError all pass straight through to the view
 * model. The hardware back button is also routed to the view model.
 */
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Presentation.View;
using System.Threading.Tasks;
using Solribex.Presentation.View.UseCase;
using System.Threading;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using System.CodeDom.Compiler;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ConfigurarInerciaDaValvulaDeIrrigacaoLinha : ContentPage, PresenterBase<ConfigurarInerciaDaValvulaDeIrrigacaoLinhaViewModel, int, Void>
	{
		public ConfigurarInerciaDaValvulaDeIrrigacaoLinha(ConfigurarInerciaDaValvulaDeIrrigacaoLinhaViewModel configurarInerciaDaValvulaDeIrrigacaoLinhaViewModel)
		{
			// The view model becomes the binding context before InitializeComponent, so XAML
			// bindings resolve against it as the page loads.
			this.BindingContext = ModeloApresentacao = configurarInerciaDaValvulaDeIrrigacaoLinhaViewModel;
			InitializeComponent();
		}

		public ConfigurarInerciaDaValvulaDeIrrigacaoLinhaViewModel ModeloApresentacao { get; }

		public void Dispose() { }

		public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

		public Task<bool> FinishWithError(System.Exception exception) => ModeloApresentacao.FinishWithError(exception);

		/// <summary>
		/// Explicit interface member exposing the page's own Title.
		/// </summary>
		string PresenterHandle.Title => base.Title;

		public Task<Void> RunAsync(int input, PresentationExecutionContext context, CancellationToken cancellationToken = default) =>
			ModeloApresentacao.RunAsync(input, context, cancellationToken);

		protected override bool OnBackButtonPressed()
		{
			// The returned task is not awaited. Returning true suppresses default back navigation,
			// leaving the view model to handle leaving the page.
			this.ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            return true;
		}
	}
}
