/*
 * A Xamarin.Forms page that acts as the presenter for configuring speed goals. It binds its XAML
 * to the view model and forwards the run, finish and error calls to it. The page keeps no flow
 * state of its own, so input, results and cancellation pass straight through to the view model.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Irrigacao.Irrigation.Traducao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarMetasDeVelocidade :
        ContentPage,
        Presentation.View.UseCase.PresenterBase<ConfigurarMetasDeVelocidadeViewModel, Void, Void>
    {
        public ConfigurarMetasDeVelocidade(ConfigurarMetasDeVelocidadeViewModel configurarMetasDeVelocidadeViewModel)
        {
            // The view model is assigned before InitializeComponent so the XAML bindings resolve
            // against it as soon as they are created.
            BindingContext = ModeloApresentacao = configurarMetasDeVelocidadeViewModel;
            InitializeComponent();
        }

        public ConfigurarMetasDeVelocidadeViewModel ModeloApresentacao { get; }


        /// <summary>
        /// Explicit interface implementation that gives the presenter contract the page's own
        /// Title.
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

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            // The returned task is not awaited. Returning true stops the default back navigation,
            // so the view model decides how to go back.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
            return true;
        }
    }
}
