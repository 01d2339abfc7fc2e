using System.Windows.Input;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp
{
    public class GpsPopUpViewModel : ModeloPopUp<Void>
    {
        private EstadosDoBotao estadoBtnInformacao;

        public EstadosDoBotao EstadoBtnInformacao { get => estadoBtnInformacao; set => SetProperty(ref estadoBtnInformacao, value); }

        public ICommand BtnInformacao { get; }
    }
}
