/*
 * The system menu pop-up, with no input and no result. Five buttons each open one screen, all with
 * Void input: device commands, installation, working speed, goals and GPS information. Each button
 * has its own EstadosDoBotao property that its command updates, so the view can draw each button's
 * state separately.
 */
using System.Windows.Input;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Informacao;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp
{
    public class SistemaPopUpViewModel : ModeloPopUp<Void>
    {
        private EstadosDoBotao estadoBtnConfiguracaoDispositivo;
        private EstadosDoBotao estadoBtnConfiguracaoDeInstalacao;
        private EstadosDoBotao estadoBtnSistemaVelocidadeDeTrabalho;
        private EstadosDoBotao estadoBtnConfiguracaoDeMetas;
        private EstadosDoBotao estadoBtnInformacao;

        public SistemaPopUpViewModel()
        {
            // Command and state names do not pair one to one. BtnConfiguracoesDispositivo drives
            // EstadoBtnConfiguracaoDispositivo, and BtnConfigurarVelocidadeDeTrabalho drives
            // EstadoBtnSistemaVelocidadeDeTrabalho. Views must bind by these exact names.
            BtnConfiguracoesDispositivo = ComandoDeTela<ConfigurarComandosDeIrrigacaoViewModel, Void, Void>(() => Void.Value, estado => EstadoBtnConfiguracaoDispositivo = estado);
            BtnConfiguracaoDeInstalacao = ComandoDeTela<ConfigurarInstalacaoViewModel, Void, Void>(() => Void.Value, estado => EstadoBtnConfiguracaoDeInstalacao = estado);
            BtnConfigurarVelocidadeDeTrabalho = ComandoDeTela<ConfigurarVelocidadeDeTrabalhoViewModel, Void, Void>(() => Void.Value, estado => EstadoBtnSistemaVelocidadeDeTrabalho = estado);
            BtnConfiguracaoDeMetas = ComandoDeTela<ConfiguracaoDeMetasViewModel, Void, Void>(() => Void.Value, estado => EstadoBtnConfiguracaoDeMetas = estado);
            // Opens the same GPS information screen as the GPS pop-up's information button, but
            // with this pop-up's own state property.
            BtnInformacao = ComandoDeTela<InformacaoDoGpsViewModel, Void, Void>(() => Void.Value, estado => EstadoBtnInformacao = estado);
        }

        public EstadosDoBotao EstadoBtnConfiguracaoDispositivo { get => estadoBtnConfiguracaoDispositivo; set => SetProperty(ref estadoBtnConfiguracaoDispositivo, value); }

        public EstadosDoBotao EstadoBtnConfiguracaoDeInstalacao { get => estadoBtnConfiguracaoDeInstalacao; set => SetProperty(ref estadoBtnConfiguracaoDeInstalacao, value); }

        public EstadosDoBotao EstadoBtnSistemaVelocidadeDeTrabalho { get => estadoBtnSistemaVelocidadeDeTrabalho; set => SetProperty(ref estadoBtnSistemaVelocidadeDeTrabalho, value); }

        public EstadosDoBotao EstadoBtnConfiguracaoDeMetas { get => estadoBtnConfiguracaoDeMetas; set => SetProperty(ref estadoBtnConfiguracaoDeMetas, value); }

        /// <summary>
        /// Separate from GpsPopUpViewModel's property of the same name; each pop-up tracks its own
        /// button.
        /// </summary>
        public EstadosDoBotao EstadoBtnInformacao { get => estadoBtnInformacao; set => SetProperty(ref estadoBtnInformacao, value); }

        public ICommand BtnConfiguracoesDispositivo { get; }

        public ICommand BtnConfiguracaoDeInstalacao { get; }

        public ICommand BtnConfigurarVelocidadeDeTrabalho { get; }

        public ICommand BtnConfiguracaoDeMetas { get; }

        public ICommand BtnInformacao { get; }
    }
}
