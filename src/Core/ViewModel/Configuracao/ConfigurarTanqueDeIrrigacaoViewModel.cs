/*
 * Adds nothing to its ModeloDeConfiguracao base beyond handing it the IrrigationViewModel, so
 * every tank field this screen shows comes from that base.
 */
namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>The tank's capacity and alarm level.</summary>
    public class ConfigurarTanqueDeIrrigacaoViewModel : ModeloDeConfiguracao
    {
        public ConfigurarTanqueDeIrrigacaoViewModel(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
        }
    }
}
