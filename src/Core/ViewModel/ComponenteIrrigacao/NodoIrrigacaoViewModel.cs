/*
 * Display text for the plant dose. The theoretical radius and volume are formatted live from the
 * device parameters, while the real ones are plain strings that start as "-" until someone sets
 * them. The constructor subscribes to the parameters' PropertyChanged and re-raises each change
 * under the matching text property's name, so labels bound to the text refresh.
 */
using System.ComponentModel;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.ComponenteIrrigacao
{
    /// <summary>The plant dose: the theoretical one from the parameters, the real one from the line tests.</summary>
    public class NodoIrrigacaoViewModel : ObjetoObservavel
    {
        private readonly ParametrosDoDispositivo parametros;
        private string raioIrrigacaoReal = "-";
        private string volumePlantaReal = "-";

        public NodoIrrigacaoViewModel(IrrigationViewModel irrigationViewModel)
        {
            parametros = irrigationViewModel.DispControlando.Parametros;
            parametros.PropertyChanged += AoMudarParametro;
        }

        /// <summary>
        /// N2 gives two decimals in the current culture, e.g. 35 becomes 35.00 in an English
        /// culture.
        /// </summary>
        public string RaioIrrigacaoTeorico => parametros.RaioDeIrrigacaoEmCentimetro.ToString("N2");

        public string VolumePlantaTeorico => $"{parametros.VolumePorPlantaEmLitros:N2} L";

        public string RaioIrrigacaoReal { get => raioIrrigacaoReal; set => Definir(ref raioIrrigacaoReal, value); }

        public string VolumePlantaReal { get => volumePlantaReal; set => Definir(ref volumePlantaReal, value); }

        private void AoMudarParametro(object sender, PropertyChangedEventArgs e)
        {
            // Changes to any other parameter raise nothing here.
            if (e.PropertyName == nameof(ParametrosDoDispositivo.RaioDeIrrigacaoEmCentimetro))
                OnPropertyChanged(nameof(RaioIrrigacaoTeorico));
            else if (e.PropertyName == nameof(ParametrosDoDispositivo.VolumePorPlantaEmLitros))
                OnPropertyChanged(nameof(VolumePlantaTeorico));
        }
    }
}
