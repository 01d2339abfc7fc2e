namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>Edits the speed goal (MetasSensor.Velocidade) of the goals' clone.</summary>
    public class ConfigurarMetasDeVelocidadeViewModel : ModeloDeConfiguracao
    {
        public ConfigurarMetasDeVelocidadeViewModel(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
        }
    }

    /// <summary>Edits the yield goal (MetasIndicador.Rendimento) of the goals' clone.</summary>
    public class ConfigurarMetasDeRendimentoViewModel : ModeloDeConfiguracao
    {
        public ConfigurarMetasDeRendimentoViewModel(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
        }
    }

    /// <summary>Edits the worked-area goal (MetasIndicador.AreaTrabalhada) of the goals' clone.</summary>
    public class ConfigurarMetasDeAreaTrabalhadaViewModel : ModeloDeConfiguracao
    {
        public ConfigurarMetasDeAreaTrabalhadaViewModel(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
        }
    }
}
