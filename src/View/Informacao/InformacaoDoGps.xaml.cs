/*
 * A Xamarin.Forms page that forwards every presenter call (run, finish, finish with error) to the
 * view model it receives, which also serves as its binding context. The hardware back button is
 * handed to the view model instead of the default page navigation.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Informacao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Informacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InformacaoDoGps : ContentPage, PresenterBase<InformacaoDoGpsViewModel, Void, Void>, PresenterHandle
    {
        public InformacaoDoGps(InformacaoDoGpsViewModel viewModel)
        {
            Requires.NotNull(viewModel, nameof(viewModel));
            // Both assignments happen before InitializeComponent, so the XAML bindings find the
            // view model as soon as they are created.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public InformacaoDoGpsViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        protected override bool OnBackButtonPressed()
        {
            // The returned task is not awaited, so the override returns at once; returning true
            // stops Xamarin.Forms from popping the page itself, leaving navigation to the view
            // model.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            return true;
        }

        /// <summary>
        /// Explicit implementation, so the page's Title is reached as the handle's title only
        /// through PresenterHandle.
        /// </summary>
        string PresenterHandle.Title => Title;
    }
}
