using System.Linq;
using System.Windows.Input;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp.Aviso;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Teste
{
    /// <summary>
    /// The calibration test of a line (the input): opens all its valves for the calibration test
    /// time; then the volume the user collected gives the line's flow.
    /// </summary>
    public class TesteDeCalibracaoLinhaViewModel : ModeloDeTeste<int>
    {
        private readonly ResultadosDosTestes resultados;
        private EstadosDoBotao estadoBtnCalibrar;
        private double? volumeTotalColetado;
        private (int Valvulas, double Segundos)? testeConcluido;

        public TesteDeCalibracaoLinhaViewModel(IControladorIrrigacao controlador, IrrigationViewModel irrigationViewModel, ResultadosDosTestes resultados)
            : base(controlador, irrigationViewModel)
        {
            this.resultados = resultados;
            BtnCalibrar = new Command(async () =>
            {
                var teste = (Valvulas: Parametros.QuantidadeDeValvulasPorLinhas, Segundos: (double)Parametros.TempoNoTesteDeCalibracaoPorSegundos);
                await TestarAsync<AvisoTesteCalibracaoPopUpViewModel>(Enumerable.Range(1, teste.Valvulas).ToList(), estado => EstadoBtnCalibrar = estado,
                    EstadosDoBotao.Desabilitado, () => testeConcluido = teste);
            });
        }

        /// <summary>Desabilitado ("Parar") while the test runs.</summary>
        public EstadosDoBotao EstadoBtnCalibrar { get => estadoBtnCalibrar; set => SetProperty(ref estadoBtnCalibrar, value); }

        public ICommand BtnCalibrar { get; }

        /// <summary>The litres collected in the test; typed after a test that ran to its end, it calibrates the line.</summary>
        public double? VolumeTotalColetado
        {
            get => volumeTotalColetado;
            set
            {
                if (SetProperty(ref volumeTotalColetado, value) && testeConcluido is (int valvulas, double segundos) && value > 0)
                    resultados.RegistrarCalibracao(Linha, value.Value, valvulas, segundos);
            }
        }

        protected override void OnStart() => Linha = Input;

        protected override void AoIniciarTeste()
        {
            testeConcluido = null;
            VolumeTotalColetado = null;
        }
    }
}
