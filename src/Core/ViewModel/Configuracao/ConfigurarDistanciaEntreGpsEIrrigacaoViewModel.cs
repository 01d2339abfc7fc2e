using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>
    /// The distance from the GPS to the irrigation bar: the page shows its magnitude, and the bar's
    /// position gives its sign (ahead positive, behind negative).
    /// </summary>
    public class ConfigurarDistanciaEntreGpsEIrrigacaoViewModel : ModeloDeConfiguracao
    {
        private EnumPosicaoDaBarraDeIrrigacao posicaoDaBarraDeIrrigacao;

        public ConfigurarDistanciaEntreGpsEIrrigacaoViewModel(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
            IrrigacaoParaTras = new Command(() => PosicaoDaBarraDeIrrigacao = EnumPosicaoDaBarraDeIrrigacao.Traseira);
            IrrigacaoParaFrente = new Command(() => PosicaoDaBarraDeIrrigacao = EnumPosicaoDaBarraDeIrrigacao.Frontal);
        }

        public double DistanciaEntreGpsEaIrrigacaoEmMetros
        {
            get => Parametros.DistanciaEntreGpsEaIrrigacaoEmMetros;
            set
            {
                Parametros.DistanciaEntreGpsEaIrrigacaoEmMetros = PosicaoDaBarraDeIrrigacao == EnumPosicaoDaBarraDeIrrigacao.Traseira ? -Math.Abs(value) : Math.Abs(value);
                OnPropertyChanged();
            }
        }

        public EnumPosicaoDaBarraDeIrrigacao PosicaoDaBarraDeIrrigacao
        {
            get => posicaoDaBarraDeIrrigacao;
            set
            {
                if (SetProperty(ref posicaoDaBarraDeIrrigacao, value))
                    DistanciaEntreGpsEaIrrigacaoEmMetros = DistanciaEntreGpsEaIrrigacaoEmMetros;
            }
        }

        public ICommand IrrigacaoParaTras { get; }

        public ICommand IrrigacaoParaFrente { get; }

        private ParametrosDoDispositivo Parametros => IrrigationViewModel.DispControlandoClone.Parametros;

        /// <summary>The clone starts again from the device, and the position from the sign of its distance.</summary>
        protected override void OnStart()
        {
            base.OnStart();
            SetProperty(ref posicaoDaBarraDeIrrigacao, Parametros.DistanciaEntreGpsEaIrrigacaoEmMetros < 0 ? EnumPosicaoDaBarraDeIrrigacao.Traseira : EnumPosicaoDaBarraDeIrrigacao.Frontal, nameof(PosicaoDaBarraDeIrrigacao));
            OnPropertyChanged(nameof(DistanciaEntreGpsEaIrrigacaoEmMetros));
        }
    }
}
