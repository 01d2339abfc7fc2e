/*
 * Installation menu: four buttons open the navigation guide, irrigation commands, lines and tank
 * screens, each with no input and no result. Each stores the state its open reports in its own
 * property. Confirm ends this screen with Void.Value as its result. Nothing is loaded in OnStart,
 * and nothing is refreshed when a child screen closes, since no command does anything after its
 * await.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>The installation menu: each button opens a settings screen; back and confirm return.</summary>
    public class ConfigurarInstalacaoViewModel : ModeloApresentacao<Void, Void>
    {
        private EstadosDoBotao estadoConfigurarTelaGuiaDeNavegacao;
        private EstadosDoBotao estadoConfigurarTelaComandosDeIrrigacao;
        private EstadosDoBotao estadoConfigurarTelaLinhasDeIrrigacao;
        private EstadosDoBotao estadoConfigurarTelaTanqueDeIrrigacao;

        public ConfigurarInstalacaoViewModel()
        {
            // Finish is awaited inside the command, so the command's task ends only after the
            // finish completes.
            BtnConfirmar = new Command(async () => await Finish(Void.Value));
            // Every open passes Void.Value, so the opened screens get no data from this menu.
            BtnConfigurarTelaGuiaDeNavegacao = new Command(async () => await AbrirTelaAsync<ConfigurarGuiaDeNavegacaoViewModel, Void, Void>(Void.Value, estado => EstadoConfigurarTelaGuiaDeNavegacao = estado));
            BtnConfigurarTelaComandosDeIrrigacao = new Command(async () => await AbrirTelaAsync<ConfigurarComandosDeIrrigacaoViewModel, Void, Void>(Void.Value, estado => EstadoConfigurarTelaComandosDeIrrigacao = estado));
            BtnConfigurarTelaLinhasDeIrrigacao = new Command(async () => await AbrirTelaAsync<ConfigurarLinhasDeIrrigacaoViewModel, Void, Void>(Void.Value, estado => EstadoConfigurarTelaLinhasDeIrrigacao = estado));
            BtnConfigurarTelaTanqueDeIrrigacao = new Command(async () => await AbrirTelaAsync<ConfigurarTanqueDeIrrigacaoViewModel, Void, Void>(Void.Value, estado => EstadoConfigurarTelaTanqueDeIrrigacao = estado));
        }

        /// <summary>
        /// All four states start as Normal and change only through the callbacks above; nothing
        /// here resets them later.
        /// </summary>
        public EstadosDoBotao EstadoConfigurarTelaGuiaDeNavegacao { get => estadoConfigurarTelaGuiaDeNavegacao; set => SetProperty(ref estadoConfigurarTelaGuiaDeNavegacao, value); }

        public EstadosDoBotao EstadoConfigurarTelaComandosDeIrrigacao { get => estadoConfigurarTelaComandosDeIrrigacao; set => SetProperty(ref estadoConfigurarTelaComandosDeIrrigacao, value); }

        public EstadosDoBotao EstadoConfigurarTelaLinhasDeIrrigacao { get => estadoConfigurarTelaLinhasDeIrrigacao; set => SetProperty(ref estadoConfigurarTelaLinhasDeIrrigacao, value); }

        public EstadosDoBotao EstadoConfigurarTelaTanqueDeIrrigacao { get => estadoConfigurarTelaTanqueDeIrrigacao; set => SetProperty(ref estadoConfigurarTelaTanqueDeIrrigacao, value); }

        public ICommand BtnConfirmar { get; }

        public ICommand BtnConfigurarTelaGuiaDeNavegacao { get; }

        public ICommand BtnConfigurarTelaComandosDeIrrigacao { get; }

        public ICommand BtnConfigurarTelaLinhasDeIrrigacao { get; }

        public ICommand BtnConfigurarTelaTanqueDeIrrigacao { get; }
    }
}
