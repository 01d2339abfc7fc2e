/*
 * A Xamarin.Forms page that serves as the presenter for the installation-configuration view model
 * and hands its run, finish and error-completion calls straight to it. The view model is set as
 * both the binding context and the presenter model before the XAML loads.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarInstalacao : ContentPage, PresenterBase<Core.ViewModel.Configuracao.ConfigurarInstalacaoViewModel, Void, Void>
    {
		public ConfigurarInstalacao (Core.ViewModel.Configuracao.ConfigurarInstalacaoViewModel configurarInstalacaoViewModel)
		{
			// A null view model would break every delegating member, so it is rejected at
			// construction.
			Requires.NotNull(configurarInstalacaoViewModel, nameof(configurarInstalacaoViewModel));

			BindingContext = ModeloApresentacao = configurarInstalacaoViewModel;	
			InitializeComponent ();
		}

		public Core.ViewModel.Configuracao.ConfigurarInstalacaoViewModel ModeloApresentacao { get; }

		/// <summary>
		/// Explicit interface member exposing the page's own Title to presenter callers.
		/// </summary>
		string PresenterHandle.Title => Title;

        public void Dispose()
        {
            
        }

        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default) => ModeloApresentacao.RunAsync(input, context, cancellationToken);


        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            // Returning true blocks the default pop, leaving back navigation to the view model's
            // call above.
            return true;
        }
    }
}
