/*
 * Maximum working speed screen built on ModeloDeConfiguracao; its one extra button opens the speed
 * notice pop-up and keeps the state that open reports.
 */
using System.Windows.Input;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>Edits the maximum working speed; the info button opens the speed notice.</summary>
    public class ConfigurarVelocidadeDeTrabalhoViewModel : ModeloDeConfiguracao
    {
        private EstadosDoBotao estadoBtnInformacao;

        public ConfigurarVelocidadeDeTrabalhoViewModel(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
            // The pop-up takes Void.Value and returns nothing; only the button state comes back,
            // through the callback.
            BtnImagemInformacao = new Command(async () => await AbrirTelaAsync<AvisoDeVelocidadePopUpViewModel, Void, Void>(Void.Value, estado => EstadoBtnInformacao = estado));
        }

        public EstadosDoBotao EstadoBtnInformacao { get => estadoBtnInformacao; set => SetProperty(ref estadoBtnInformacao, value); }

        public ICommand BtnImagemInformacao { get; }
    }
}
