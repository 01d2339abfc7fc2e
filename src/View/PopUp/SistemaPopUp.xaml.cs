/*
 * Popup view that passes its presenter lifecycle (run, finish and finish with error) to the view
 * model that is also its binding context. Back-button presses and background taps both go to the
 * view model's back action.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.PopUp {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SistemaPopUp : PopUpPosicionavel,
		PresenterBase<SistemaPopUpViewModel, Void, Void>, LifecycleStep<Void, Void>, IDisposable, Presentation.View.PresenterHandle {
		public SistemaPopUp(SistemaPopUpViewModel sistemaPopUpViewModel) {
			// The view model is set as binding context before InitializeComponent, so XAML
			// bindings resolve against it from the start.
			BindingContext = this.ModeloApresentacao = sistemaPopUpViewModel;
			InitializeComponent();
		}

		public SistemaPopUpViewModel ModeloApresentacao { get; }

		public void Dispose() {
		}

		public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

		public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);

		public Task<Void> RunAsync(Void input, Presentation.View.PresentationExecutionContext context, CancellationToken cancellationToken = default)
			=> ModeloApresentacao.RunAsync(input, context, cancellationToken);

		/// <summary>
		/// Returning true marks the press as handled, so the view model's back action decides what
		/// happens instead of the default closing.
		/// </summary>
		protected override bool OnBackButtonPressed() {
			ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
			return true;
		}

		/// <summary>
		/// A background tap takes the same back path as the hardware back button.
		/// </summary>
		protected override bool OnBackgroundClicked() {
			ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
			return true;
		}

		/// <summary>
		/// Exposes the page's inherited title through the presenter handle interface.
		/// </summary>
		string Presentation.View.PresenterHandle.Title => base.Title;
	}
}
