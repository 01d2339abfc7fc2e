namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Informacao
{
    /// <summary>The GPS information screen: its values are literals in its XAML; back returns.</summary>
    public class InformacaoDoGpsViewModel : ModeloApresentacao<Void, Void>
    {
    }
}
