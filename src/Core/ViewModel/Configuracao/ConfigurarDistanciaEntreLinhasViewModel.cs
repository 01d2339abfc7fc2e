using System.Windows.Input;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>The distance between lines; the page shows the number of lines and the working width that follow from it.</summary>
    public class ConfigurarDistanciaEntreLinhasViewModel : ModeloDeConfiguracao
    {
        public ConfigurarDistanciaEntreLinhasViewModel(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
        }

        public EstadosDoBotao EstadoBtnInformacaoQuantLinhas => EstadosDoBotao.Normal;

        public EstadosDoBotao EstadoBtnInformacaoLargTrabalho => EstadosDoBotao.Normal;

        /// <summary>None: the page keeps this info button disabled.</summary>
        public ICommand BtnImagemInformacaoLargTrabalho => null;
    }
}
