using System.Linq;
using Rg.Plugins.Popup.Services;
using Solribex.Aplicacao.Irrigacao.Host;
using Solribex.Aplicacao.Irrigacao.Irrigation;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Xamarin.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Irrigacao.Testes
{
    /// <summary>Starts the app as the example host does, on the headless platform.</summary>
    public class Inicio
    {
        /// <param name="pastaDeDados">The app's data folder; a new temporary folder if none.</param>
        public Inicio(string pastaDeDados = null)
        {
            // The headless platform has no main-thread loop, like the example host: no test runner's context either.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            PlataformaSemTela.Iniciar();
            foreach (var popUp in PopupNavigation.Instance.PopupStack)
                PopupNavigation.Instance.RemovePageAsync(popUp);
            Controlador = new ControladorIrrigacaoSimulado(new ParametrosDoDispositivo
            {
                QuantidadeDeLinhas = 3,
                QuantidadeDeValvulasPorLinhas = 10,
                CapacidadeDoTanqueEmLitros = 1000,
                CapacidadePresenteNoTanqueEmLitros = 250,
                RaioDeIrrigacaoEmCentimetro = 30,
                VolumePorPlantaEmLitros = 2,
                TempoNoTesteDeCalibracaoPorSegundos = 0.3f,
            });
            PastaDeDados = pastaDeDados ?? System.IO.Directory.CreateTempSubdirectory("irrigacao").FullName;
            App = new App(new SessaoUsuario(), false, new SinglePrecisionScreenFactory(), Controlador, PastaDeDados);
            Tela.Dispor(Pagina);
        }

        public App App { get; }

        public ControladorIrrigacaoSimulado Controlador { get; }

        public string PastaDeDados { get; }

        public IrrigationViewModel IrrigationViewModel => App.Contexto.Resolve<IrrigationViewModel>();

        public Page Pagina => App.Contexto.CurrentPage;

        public string[] Textos => Tela.Textos(Pagina).ToArray();

        public Entry[] Entradas => Tela.Elementos(Pagina).OfType<Entry>().ToArray();

        public void Tocar(string texto, int n = 1) => Tela.Tocar(Pagina, texto, n);

        /// <summary>Waits up to five seconds for what the platform's timer or a task brings about.</summary>
        public static void Esperar(System.Func<bool> condicao)
        {
            var relogio = System.Diagnostics.Stopwatch.StartNew();
            while (!condicao() && relogio.Elapsed < System.TimeSpan.FromSeconds(5))
                System.Threading.Thread.Sleep(20);
            Xunit.Assert.True(condicao());
        }
    }
}
