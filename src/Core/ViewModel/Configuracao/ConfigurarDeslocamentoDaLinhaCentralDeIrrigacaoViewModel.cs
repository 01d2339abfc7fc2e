using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>
    /// The central line's offset: the page shows its magnitude, and the position gives its sign
    /// (ahead positive, behind negative).
    /// </summary>
    public class ConfigurarDeslocamentoDaLinhaCentralDeIrrigacaoViewModel : ModeloDeConfiguracao
    {
        private EnumPosicaoDaLinhaCentral posicaoDaLinhaCentral;

        public ConfigurarDeslocamentoDaLinhaCentralDeIrrigacaoViewModel(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
            BtnDeslocamentoParaTras = new Command(() => PosicaoDaLinhaCentral = EnumPosicaoDaLinhaCentral.Traseira);
            BtnDeslocamentoParaFrente = new Command(() => PosicaoDaLinhaCentral = EnumPosicaoDaLinhaCentral.Frontal);
        }

        public double DeslocamentoDaLinhaCentralEmMetros
        {
            get => Parametros.DeslocamentoDaLinhaCentralEmMetros;
            set
            {
                Parametros.DeslocamentoDaLinhaCentralEmMetros = PosicaoDaLinhaCentral == EnumPosicaoDaLinhaCentral.Traseira ? -Math.Abs(value) : Math.Abs(value);
                OnPropertyChanged();
            }
        }

        public EnumPosicaoDaLinhaCentral PosicaoDaLinhaCentral
        {
            get => posicaoDaLinhaCentral;
            set
            {
                if (SetProperty(ref posicaoDaLinhaCentral, value))
                    DeslocamentoDaLinhaCentralEmMetros = DeslocamentoDaLinhaCentralEmMetros;
            }
        }

        public ICommand BtnDeslocamentoParaTras { get; }

        public ICommand BtnDeslocamentoParaFrente { get; }

        private ParametrosDoDispositivo Parametros => IrrigationViewModel.DispControlandoClone.Parametros;

        /// <summary>The clone starts again from the device, and the position from the sign of its offset.</summary>
        protected override void OnStart()
        {
            base.OnStart();
            SetProperty(ref posicaoDaLinhaCentral, Parametros.DeslocamentoDaLinhaCentralEmMetros < 0 ? EnumPosicaoDaLinhaCentral.Traseira : EnumPosicaoDaLinhaCentral.Frontal, nameof(PosicaoDaLinhaCentral));
            OnPropertyChanged(nameof(DeslocamentoDaLinhaCentralEmMetros));
        }
    }
}
