using Solribex.Aplicacao.Irrigacao.Irrigation.Core;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.Repository;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Teste;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Solribex.Presentation.View;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation
{
    /// <summary>
    /// The app, as the tablet's platform project loads it: registers the shared services and runs the
    /// main screen with what the host hands in.
    /// </summary>
    public class App : Application
    {
        public App(SessaoUsuario sessaoUsuario, bool alturaPontoCalculado, SinglePrecisionScreenFactory screenFactory, IControladorIrrigacao controlador, string pastaDeDados = null)
        {
            var navegacao = new NavigationPage();
            MainPage = navegacao;
            Contexto = new PresentationExecutionContext(navegacao, typeof(App).Assembly);
            Contexto.Register(controlador);
            Contexto.Register(new IrrigationViewModel(controlador));
            // The app's data folder; a host without Xamarin.Essentials' file system hands in its own.
            Contexto.Register(new RepositorioRetasAB(pastaDeDados ?? FileSystem.AppDataDirectory));
            Contexto.Register(new ResultadosDosTestes(Contexto.Resolve<IrrigationViewModel>()));
            _ = Contexto.RunAsync<RootViewModel, (SessaoUsuario, bool, SinglePrecisionScreenFactory), Void>((sessaoUsuario, alturaPontoCalculado, screenFactory));
        }

        public PresentationExecutionContext Contexto { get; }
    }
}
