using System;
using System.Threading;
using System.Threading.Tasks;

using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Teste;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Teste
{
    /// <summary>
    /// Teste de calibração de linha.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TesteDeCalibracaoLinha : ContentPage, PresenterBase<TesteDeCalibracaoLinhaViewModel, int, Void>
    {
        /// <summary>
        /// Modelo de apresentação da página.
        /// </summary>
        public TesteDeCalibracaoLinhaViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Construtor da teste de calibração de linha.
        /// </summary>
        /// <param name="testeDeCalibracaoLinhaViewModel">Modelo de apresentação.</param>
        public TesteDeCalibracaoLinha(TesteDeCalibracaoLinhaViewModel testeDeCalibracaoLinhaViewModel)
        {
            // The view model is assigned before InitializeComponent so XAML bindings find it when
            // the page is built; the XAML also binds through ModeloApresentacao by reference.
            BindingContext = ModeloApresentacao = testeDeCalibracaoLinhaViewModel;

            InitializeComponent();
        }

        /// <summary>
        /// Explicit implementation maps the presenter title to the page Title, so both always show
        /// the same text.
        /// </summary>
        string PresenterHandle.Title => Title;

        /// <summary>
        /// Requisita o fim da execução com um resultado opcional.
        /// </summary>
        /// <param name="result">Resultado da execução (nulo é válido).</param>
        /// <returns>Nulo caso o fim da execução seja válido, exceção se a interface gráfica não sabe finalizar a execução agora.</returns>
        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

        /// <summary>
        /// Requisita o fim da execução com uma exceção que causou o erro.
        /// A interface gráfica tem a responsabilidade de exibir a exceção de algum modo particular.
        /// Algumas interfaces gráficas não suportam essa chamada em alguns momentos, por exemplo uma mensagem de Toast em Android
        /// ela não tem como apresentar toda a informação do erro que ocoreu.
        /// </summary>
        /// <param name="exception">Exceção que causou o erro.</param>
        /// <returns>Nulo caso o fim da execução seja válido, exceção se a interface gráfica não sabe finalizar a execução agora.</returns>
        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);

        /// <summary>
        /// Execution is delegated entirely to the view model; the page keeps no state of its own.
        /// </summary>
        public Task<Void> RunAsync(int input, PresentationExecutionContext context, CancellationToken cancellationToken = default) => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        /// <summary>
        /// Empty because the page holds no resources of its own to release.
        /// </summary>
        public void Dispose()
        {
        }

        protected override bool OnBackButtonPressed()
        {
            // The navigation task is discarded, so the back key never waits for the view model; it
            // alone decides whether and how the page leaves.
            _ = ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            // Returning true stops Xamarin.Forms from popping the page itself, so navigation runs
            // only through the view model.
            return true;
        }
    }
}
