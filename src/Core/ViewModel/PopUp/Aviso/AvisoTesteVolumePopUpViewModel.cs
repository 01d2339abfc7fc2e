namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp.Aviso
{
    /// <summary>Asks before the volume test opens the two valves.</summary>
    public class AvisoTesteVolumePopUpViewModel : ModeloAviso<Void>
    {
    }
}
