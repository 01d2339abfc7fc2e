namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.ComponenteIrrigacao
{
    public class NodoLinhasIrrigacaoViewModel
    {
        public NodoLinhasIrrigacaoViewModel(int linha) => NumeroDaLinha = linha.ToString();

        public string NumeroDaLinha { get; }
    }
}
