/*
 * The tank menu pop-up, with no input. One button opens the irrigation tank screen and the other
 * its configuration screen. Each button shows its state in its own EstadosDoBotao property for the
 * view.
 */
using System.Windows.Input;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp
{
    public class TanquePopUpViewModel : ModeloPopUp<Void>
    {
        private EstadosDoBotao estadoBtnTanqueDeIrrigacao;
        private EstadosDoBotao estadoBtnConfiguracaoTanqueDeIrrigacao;

        public TanquePopUpViewModel()
        {
            // The two commands are independent; each writes only its own state property, so their
            // order of creation does not matter.
            BtnConfiguracaoTanqueDeIrrigacao = ComandoDeTela<ConfigurarTanqueDeIrrigacaoViewModel, Void, Void>(() => Void.Value, estado => EstadoBtnConfiguracaoTanqueDeIrrigacao = estado);
            BtnTanqueDeIrrigacao = ComandoDeTela<TanqueDeIrrigacaoViewModel, Void, Void>(() => Void.Value, estado => EstadoBtnTanqueDeIrrigacao = estado);
        }

        public EstadosDoBotao EstadoBtnTanqueDeIrrigacao { get => estadoBtnTanqueDeIrrigacao; set => SetProperty(ref estadoBtnTanqueDeIrrigacao, value); }

        public EstadosDoBotao EstadoBtnConfiguracaoTanqueDeIrrigacao { get => estadoBtnConfiguracaoTanqueDeIrrigacao; set => SetProperty(ref estadoBtnConfiguracaoTanqueDeIrrigacao, value); }

        public ICommand BtnTanqueDeIrrigacao { get; }

        public ICommand BtnConfiguracaoTanqueDeIrrigacao { get; }
    }
}
