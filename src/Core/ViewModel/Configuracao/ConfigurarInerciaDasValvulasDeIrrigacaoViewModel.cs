using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>
    /// The valves' opening and closing times. It opens over the irrigation commands screen and edits the same
    /// clone, so it keeps that screen's pending edits: confirm keeps and sends only its two times, back
    /// restores only them.
    /// </summary>
    public class ConfigurarInerciaDasValvulasDeIrrigacaoViewModel : ModeloDeConfiguracao
    {
        private readonly IControladorIrrigacao controlador;
        private EstadosDoBotao estadoBtnInformacaoAberturaValvula;
        private EstadosDoBotao estadoBtnInformacaoFechamentoValvula;

        public ConfigurarInerciaDasValvulasDeIrrigacaoViewModel(IrrigationViewModel irrigationViewModel, IControladorIrrigacao controlador) : base(irrigationViewModel)
        {
            this.controlador = controlador;
            BtnInformacaoAberturaValvula = new Command(async () => await AbrirTelaAsync<AvisoInerciaDaValvulaPopUpViewModel, Void, Void>(Void.Value, estado => EstadoBtnInformacaoAberturaValvula = estado));
            BtnInformacaoFechamentoValvula = new Command(async () => await AbrirTelaAsync<AvisoInerciaDaValvulaPopUpViewModel, Void, Void>(Void.Value, estado => EstadoBtnInformacaoFechamentoValvula = estado));
        }

        public EstadosDoBotao EstadoBtnInformacaoAberturaValvula { get => estadoBtnInformacaoAberturaValvula; set => SetProperty(ref estadoBtnInformacaoAberturaValvula, value); }

        public EstadosDoBotao EstadoBtnInformacaoFechamentoValvula { get => estadoBtnInformacaoFechamentoValvula; set => SetProperty(ref estadoBtnInformacaoFechamentoValvula, value); }

        public ICommand BtnInformacaoAberturaValvula { get; }

        public ICommand BtnInformacaoFechamentoValvula { get; }

        /// <summary>The clone is the commands screen's, already started from the device.</summary>
        protected override void OnStart()
        {
        }

        public override Task VoltarComBackButtonPressAsync(Void resultado)
        {
            Copiar(IrrigationViewModel.DispControlando.Parametros, IrrigationViewModel.DispControlandoClone.Parametros);
            return Finish(resultado);
        }

        protected override Task ConfirmarEdicaoAsync()
        {
            Copiar(IrrigationViewModel.DispControlandoClone.Parametros, IrrigationViewModel.DispControlando.Parametros);
            return controlador.EnviarParametrosAsync(IrrigationViewModel.DispControlando.Parametros);
        }

        private static void Copiar(ParametrosDoDispositivo origem, ParametrosDoDispositivo destino)
        {
            destino.TempoParaAberturaDaValvulaDoTanqueEmMilissegundos = origem.TempoParaAberturaDaValvulaDoTanqueEmMilissegundos;
            destino.TempoParaFechamentoDaValvulaDoTanqueEmMilissegundos = origem.TempoParaFechamentoDaValvulaDoTanqueEmMilissegundos;
        }
    }
}
