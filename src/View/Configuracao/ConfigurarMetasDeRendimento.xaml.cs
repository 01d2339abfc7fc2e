/*
 * Xamarin.Forms page for configuring yield targets: it takes its view model as the binding context
 * and passes the run and finish calls on to it, so the view model drives the flow and produces the
 * result.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class ConfigurarMetasDeRendimento : PresenterBase<ConfigurarMetasDeRendimentoViewModel, Void, Void>, PresenterHandle
  {
    public ConfigurarMetasDeRendimento(
      ConfigurarMetasDeRendimentoViewModel configurarMetasDeRendimentoViewModel)
    {
      // The view model is assigned before InitializeComponent, so the XAML bindings get their
      // source as soon as the page is built.
      this.BindingContext = this.ModeloApresentacao = configurarMetasDeRendimentoViewModel;
      this.InitializeComponent();
    }

    public ConfigurarMetasDeRendimentoViewModel ModeloApresentacao { get; }

    string PresenterHandle.Title => this.Title;

    public void Dispose()
    {
    }

    public Task<bool> Finish(Void result) => this.ModeloApresentacao.Finish(result);

    public Task<bool> FinishWithError(System.Exception exception) => this.ModeloApresentacao.FinishWithError(exception);

    public Task<Void> RunAsync(
      Void input,
      PresentationExecutionContext context,
      CancellationToken cancellationToken = default) => this.ModeloApresentacao.RunAsync(input, context, cancellationToken);

    protected override bool OnBackButtonPressed()
    {
      // The call is not awaited; returning true stops the platform's default back navigation,
      // leaving the view model to decide how to go back.
      this.ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);
      return true;
    }
  }
}
