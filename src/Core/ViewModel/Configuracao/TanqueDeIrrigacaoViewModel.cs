namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>Fills the tank: edits the litres present in it (CapacidadePresenteNoTanqueEmLitros).</summary>
    public class TanqueDeIrrigacaoViewModel : ModeloDeConfiguracao
    {
        public TanqueDeIrrigacaoViewModel(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
        }
    }
}
