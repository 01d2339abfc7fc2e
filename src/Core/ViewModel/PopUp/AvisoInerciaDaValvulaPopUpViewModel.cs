namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp
{
    /// <summary>What valve inertia is: static text; back or a tap on the background closes it.</summary>
    public class AvisoInerciaDaValvulaPopUpViewModel : ModeloApresentacao<Void, Void>
    {
    }
}
