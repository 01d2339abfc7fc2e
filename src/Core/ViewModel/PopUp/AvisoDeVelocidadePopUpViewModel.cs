namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp
{
    /// <summary>The working-speed notice: it only closes (back or a tap on its background).</summary>
    public class AvisoDeVelocidadePopUpViewModel : ModeloApresentacao<Void, Void>
    {
    }
}
