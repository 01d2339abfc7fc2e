/*
 * Passes the shared IrrigationViewModel through one get-only property, so a tank view can bind to
 * its members.
 */
namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.ComponenteIrrigacao
{
    public class NodoTanqueIrrigacaoViewModel
    {
        public NodoTanqueIrrigacaoViewModel(IrrigationViewModel irrigationViewModel) => IrrigationViewModel = irrigationViewModel;

        public IrrigationViewModel IrrigationViewModel { get; }
    }
}
