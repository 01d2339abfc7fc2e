namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>Where the central irrigation line sits: ahead of the reference (positive offset) or behind it (negative).</summary>
    public enum EnumPosicaoDaLinhaCentral
    {
        Frontal,
        Traseira
    }

    /// <summary>Where the irrigation bar sits from the GPS: ahead of it (positive distance) or behind it (negative).</summary>
    public enum EnumPosicaoDaBarraDeIrrigacao
    {
        Frontal,
        Traseira
    }
}
