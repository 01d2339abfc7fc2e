namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp.Aviso
{
    /// <summary>Asks before the calibration test opens the line's valves.</summary>
    public class AvisoTesteCalibracaoPopUpViewModel : ModeloAviso<Void>
    {
    }
}
