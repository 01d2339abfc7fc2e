/*
 * Shows a Xamarin.Forms page for configuring the distance between the GPS and the irrigation. The
 * page passes each presenter call (run, finish, finish with error) straight to its view model,
 * which is also its binding context.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ConfigurarDistanciaEntreGpsEIrrigacao : ContentPage,
    PresenterBase<ConfigurarDistanciaEntreGpsEIrrigacaoViewModel, Void, Void>
{
    public ConfigurarDistanciaEntreGpsEIrrigacao(
        ConfigurarDistanciaEntreGpsEIrrigacaoViewModel configurarDistanciaEntreGpsEIrrigacaoViewModel)
    {        
        // Assigning the binding context before InitializeComponent means bindings created while
        // the XAML loads already see the view model.
        BindingContext = ModeloApresentacao = configurarDistanciaEntreGpsEIrrigacaoViewModel;
        
        InitializeComponent();
    }

    public ConfigurarDistanciaEntreGpsEIrrigacaoViewModel ModeloApresentacao { get; }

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

    public Task<Void> RunAsync(Void input, Presentation.View.PresentationExecutionContext context, CancellationToken cancellationToken = default)
    {
        return ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }

    protected override bool OnBackButtonPressed()
    {
        // The view model's back navigation is started but not awaited. Returning true stops the
        // platform from popping the page itself.
        ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value);

        return true;
    }

    /// <summary>
    /// This explicit interface implementation exposes the page's own Title through PresenterHandle.
    /// </summary>
    string Presentation.View.PresenterHandle.Title
    {
        get => Title;
    }
}
