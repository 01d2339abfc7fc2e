/*
 * Edits the distance from the GPS to the irrigation bar as a positive magnitude plus the bar's
 * front or back position, both kept in one parameter. Reads go through Distancia and writes
 * through DefinirMagnitude. The position maps to and from ParaTras, and the two commands set it
 * directly. AvisarMudanca raises both property names together.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>The distance from the GPS to the irrigation bar: its magnitude, and the bar's position that gives its sign.</summary>
    public class ConfigurarDistanciaEntreGpsEIrrigacaoViewModel : ModeloDeDistanciaComSentido
    {
        public ConfigurarDistanciaEntreGpsEIrrigacaoViewModel(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
            IrrigacaoParaTras = new Command(() => PosicaoDaBarraDeIrrigacao = EnumPosicaoDaBarraDeIrrigacao.Traseira);
            IrrigacaoParaFrente = new Command(() => PosicaoDaBarraDeIrrigacao = EnumPosicaoDaBarraDeIrrigacao.Frontal);
        }

        public double DistanciaEntreGpsEaIrrigacaoEmMetros { get => Distancia; set => DefinirMagnitude(value); }

        public EnumPosicaoDaBarraDeIrrigacao PosicaoDaBarraDeIrrigacao
        {
            get => ParaTras ? EnumPosicaoDaBarraDeIrrigacao.Traseira : EnumPosicaoDaBarraDeIrrigacao.Frontal;
            set => ParaTras = value == EnumPosicaoDaBarraDeIrrigacao.Traseira;
        }

        public ICommand IrrigacaoParaTras { get; }

        public ICommand IrrigacaoParaFrente { get; }

        /// <summary>
        /// Distancia reads and writes the parameter directly, with no copy kept on this screen.
        /// </summary>
        protected override double Distancia { get => Parametros.DistanciaEntreGpsEaIrrigacaoEmMetros; set => Parametros.DistanciaEntreGpsEaIrrigacaoEmMetros = value; }

        protected override void AvisarMudanca()
        {
            OnPropertyChanged(nameof(PosicaoDaBarraDeIrrigacao));
            OnPropertyChanged(nameof(DistanciaEntreGpsEaIrrigacaoEmMetros));
        }
    }
}
