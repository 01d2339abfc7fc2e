/*
 * Edits the central line's offset as a positive magnitude plus a front or back choice, both stored
 * through one parameter. The distance property reads Distancia and writes through
 * DefinirMagnitude, and the position property is a two-way view of ParaTras; the two commands only
 * set that position. AvisarMudanca raises both names at once, since one stored value backs them
 * both.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>The central line's offset: its magnitude, and the position that gives its sign.</summary>
    public class ConfigurarDeslocamentoDaLinhaCentralDeIrrigacaoViewModel : ModeloDeDistanciaComSentido
    {
        public ConfigurarDeslocamentoDaLinhaCentralDeIrrigacaoViewModel(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
            BtnDeslocamentoParaTras = new Command(() => PosicaoDaLinhaCentral = EnumPosicaoDaLinhaCentral.Traseira);
            BtnDeslocamentoParaFrente = new Command(() => PosicaoDaLinhaCentral = EnumPosicaoDaLinhaCentral.Frontal);
        }

        public double DeslocamentoDaLinhaCentralEmMetros { get => Distancia; set => DefinirMagnitude(value); }

        public EnumPosicaoDaLinhaCentral PosicaoDaLinhaCentral
        {
            // ParaTras true reads as Traseira and false as Frontal, so there is no third state.
            get => ParaTras ? EnumPosicaoDaLinhaCentral.Traseira : EnumPosicaoDaLinhaCentral.Frontal;
            set => ParaTras = value == EnumPosicaoDaLinhaCentral.Traseira;
        }

        public ICommand BtnDeslocamentoParaTras { get; }

        public ICommand BtnDeslocamentoParaFrente { get; }

        protected override double Distancia { get => Parametros.DeslocamentoDaLinhaCentralEmMetros; set => Parametros.DeslocamentoDaLinhaCentralEmMetros = value; }

        protected override void AvisarMudanca()
        {
            OnPropertyChanged(nameof(PosicaoDaLinhaCentral));
            OnPropertyChanged(nameof(DeslocamentoDaLinhaCentralEmMetros));
        }
    }
}
