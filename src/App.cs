using Solribex.Aplicacao.Irrigacao.Irrigation.Core;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Teste;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Solribex.Presentation.View;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation
{
    /// <summary>
    /// The app, as the tablet's platform project loads it: registers the shared services and runs the
    /// main screen with what the host hands in.
    /// </summary>
    public class App : Application
    {
        public App(SessaoUsuario sessaoUsuario, bool alturaPontoCalculado, SinglePrecisionScreenFactory screenFactory, IControladorIrrigacao controlador)
        {
            var navegacao = new NavigationPage();
            MainPage = navegacao;
            Contexto = new PresentationExecutionContext(navegacao, typeof(App).Assembly);
            Contexto.Register(controlador);
            Contexto.Register(new IrrigationViewModel(controlador));
            Contexto.Register(new ResultadosDosTestes(Contexto.Resolve<IrrigationViewModel>()));
            _ = Contexto.RunAsync<RootViewModel, (SessaoUsuario, bool, SinglePrecisionScreenFactory), Void>((sessaoUsuario, alturaPontoCalculado, screenFactory));
        }

        public PresentationExecutionContext Contexto { get; }
    }
}
