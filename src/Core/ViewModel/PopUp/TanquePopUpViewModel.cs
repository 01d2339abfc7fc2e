using System.Windows.Input;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp
{
    public class TanquePopUpViewModel : ModeloPopUp<Void>
    {
        private EstadosDoBotao estadoBtnTanqueDeIrrigacao;
        private EstadosDoBotao estadoBtnConfiguracaoTanqueDeIrrigacao;

        public EstadosDoBotao EstadoBtnTanqueDeIrrigacao { get => estadoBtnTanqueDeIrrigacao; set => SetProperty(ref estadoBtnTanqueDeIrrigacao, value); }

        public EstadosDoBotao EstadoBtnConfiguracaoTanqueDeIrrigacao { get => estadoBtnConfiguracaoTanqueDeIrrigacao; set => SetProperty(ref estadoBtnConfiguracaoTanqueDeIrrigacao, value); }

        public ICommand BtnTanqueDeIrrigacao { get; }

        public ICommand BtnConfiguracaoTanqueDeIrrigacao { get; }
    }
}
