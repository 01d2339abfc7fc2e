/*
 * Shows a Xamarin.Forms page for the given view model and forwards its run and finish calls to it.
 * The constructor makes the view model both the binding context and the presenter model, and the
 * hardware back button is also handed to it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao;

[Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
public partial class ConfigurarMetasDeAreaTrabalhada : Xamarin.Forms.ContentPage, Solribex.Presentation.View.UseCase.PresenterBase<Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao.ConfigurarMetasDeAreaTrabalhadaViewModel, Void, Void>, Solribex.Presentation.View.UseCase.LifecycleStep<Void, Void>
{
    public ConfigurarMetasDeAreaTrabalhada(Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao.ConfigurarMetasDeAreaTrabalhadaViewModel configurarMetasDeAreaTrabalhadaViewModel)
    {
        // This is set before InitializeComponent so that XAML bindings resolve against the view
        // model as soon as they are created.
        BindingContext = ModeloApresentacao = configurarMetasDeAreaTrabalhadaViewModel;

        InitializeComponent();
    }

    public Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao.ConfigurarMetasDeAreaTrabalhadaViewModel ModeloApresentacao { get; }

    public void Dispose()
    {
    }

    public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

    public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);

    public Task<Void> RunAsync(Void input, Solribex.Presentation.View.PresentationExecutionContext context, CancellationToken cancellationToken = default) => ModeloApresentacao.RunAsync(input, context, cancellationToken);

    protected override bool OnBackButtonPressed()
    {
        // The returned task is not awaited, so back handling continues in the view model after
        // this method returns.
        ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);

        // Returning true stops Xamarin.Forms from popping the page itself, which leaves navigation
        // to the view model.
        return true;
    }

    /// <summary>
    /// This explicit implementation exposes the page's own Title through the handle interface.
    /// </summary>
    string Solribex.Presentation.View.PresenterHandle.Title => base.Title;
}
