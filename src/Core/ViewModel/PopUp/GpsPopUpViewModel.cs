/*
 * A small menu pop-up with no input, whose one button opens the GPS information screen and shows
 * that screen's progress in EstadoBtnInformacao for the view to draw.
 */
using System.Windows.Input;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Informacao;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp
{
    public class GpsPopUpViewModel : ModeloPopUp<Void>
    {
        private EstadosDoBotao estadoBtnInformacao;

        public GpsPopUpViewModel()
        {
            BtnInformacao = ComandoDeTela<InformacaoDoGpsViewModel, Void, Void>(() => Void.Value, estado => EstadoBtnInformacao = estado);
        }

        public EstadosDoBotao EstadoBtnInformacao { get => estadoBtnInformacao; set => SetProperty(ref estadoBtnInformacao, value); }

        public ICommand BtnInformacao { get; }
    }
}
