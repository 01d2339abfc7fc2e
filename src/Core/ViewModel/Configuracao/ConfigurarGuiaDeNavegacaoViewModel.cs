namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>The navigation guide: its entries are not bound yet, so back and confirm only return.</summary>
    public class ConfigurarGuiaDeNavegacaoViewModel : ModeloDeConfiguracao
    {
        public ConfigurarGuiaDeNavegacaoViewModel(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
        }
    }
}
