/*
 * Normal is the default value, so any unset state field reads as Normal.
 */
namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel
{
    public enum EstadosDoBotao
    {
        Normal,
        Pressionado,
        Desabilitado,
        Erro
    }
}
