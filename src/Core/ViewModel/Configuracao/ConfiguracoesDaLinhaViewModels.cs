namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>Edits the calibration test time (TempoNoTesteDeCalibracaoPorSegundos), opened for one line.</summary>
    public class ConfiguracaoDeTempoDeCalibracaoLinhaViewModel : ModeloDeConfiguracaoLinha
    {
        public ConfiguracaoDeTempoDeCalibracaoLinhaViewModel(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
        }
    }

    /// <summary>Edits the line valves' opening and closing times, opened for one line.</summary>
    public class ConfigurarInerciaDaValvulaDeIrrigacaoLinhaViewModel : ModeloDeConfiguracaoLinha
    {
        public ConfigurarInerciaDaValvulaDeIrrigacaoLinhaViewModel(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
        }
    }

    /// <summary>The line's advanced address screen: its header only, as no address editor is known.</summary>
    public class ConfiguracaoAvancadaDeEnderecoLinhaViewModel : ModeloDeConfiguracaoLinha
    {
        public ConfiguracaoAvancadaDeEnderecoLinhaViewModel(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
        }
    }
}
