namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.PopUp
{
    using System.Threading;
    using System.Threading.Tasks;
    using Rg.Plugins.Popup.Pages;
    using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp;
    using Solribex.Presentation.View;
    using Solribex.Presentation.View.UseCase;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// Página do PopUp de aviso de velocidade de trabalho.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvisoDeVelocidadeTrabalhoPopUp : PopupPage, PresenterBase<AvisoDeVelocidadePopUpViewModel, Void, Void>, LifecycleStep<Void, Void>, System.IDisposable, PresenterHandle
    {
        /// <summary>
        /// Instancia a página do PopUp de aviso de velocidade de trabalho.
        /// </summary>
        /// <param name="avisoDeVelocidadePopUpViewModel">ViewModel da página do PopUp de aviso de velocidade de trabalho.</param>
        public AvisoDeVelocidadeTrabalhoPopUp(AvisoDeVelocidadePopUpViewModel avisoDeVelocidadePopUpViewModel)
            : base()
        {
            // The same view model instance serves as the binding context and as the target of
            // every lifecycle call below, so the page keeps no state of its own.
            this.BindingContext = this.ModeloApresentacao = avisoDeVelocidadePopUpViewModel;
            // The context is assigned before the XAML loads, so the page already sees the view
            // model when the elements are created.
            this.InitializeComponent();
        }

        /// <summary>
        /// Recupera a <see cref="AvisoDeVelocidadePopUpViewModel"/> do PopUp de aviso de velocidade de trabalho.
        /// </summary>
        public AvisoDeVelocidadePopUpViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Recupera o título da página.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        /// <summary>
        /// Libera os recursos da página.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Finaliza a execução do PopUp com o resultado informado.
        /// </summary>
        /// <param name="result">Resultado da execução.</param>
        /// <returns>Indica se a finalização ocorreu.</returns>
        public Task<bool> Finish(Void result)
        {
            return this.ModeloApresentacao.Finish(result);
        }

        /// <summary>
        /// Finaliza a execução do PopUp com erro.
        /// </summary>
        /// <param name="exception">Erro ocorrido.</param>
        /// <returns>Indica se a finalização ocorreu.</returns>
        public Task<bool> FinishWithError(System.Exception exception)
        {
            return this.ModeloApresentacao.FinishWithError(exception);
        }

        /// <summary>
        /// Executa o PopUp.
        /// </summary>
        /// <param name="input">Entrada da execução.</param>
        /// <param name="context">Contexto da execução.</param>
        /// <param name="cancellationToken">Token de cancelamento.</param>
        /// <returns>Resultado da execução.</returns>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // Running, finishing and failing are all handed to the view model, so the page's
            // lifecycle is the view model's lifecycle.
            return this.ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        /// <summary>
        /// Trata o pressionamento do botão voltar.
        /// </summary>
        /// <returns>Sempre verdadeiro.</returns>
        protected override bool OnBackButtonPressed()
        {
            // The returned task is not awaited, so the handler returns at once and the view model
            // decides when the pop-up closes.
            this.ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            // Returning true marks the back press as handled, so the page does not close by
            // itself.
            return true;
        }

        /// <summary>
        /// Trata o toque fora do PopUp.
        /// </summary>
        /// <returns>Sempre verdadeiro.</returns>
        protected override bool OnBackgroundClicked()
        {
            // A tap outside the pop-up goes through the same view model path as the back button,
            // so both exits behave alike.
            this.ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            return true;
        }
    }
}
