/*
 * Irrigation lines menu: three buttons open the GPS-to-irrigation distance, line spacing and
 * central line offset screens with no input or result. Each open receives a callback that writes
 * the reported state into that button's property, which a view can bind through the state
 * converters. No command acts after its screen closes, and nothing happens in OnStart.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>The irrigation lines menu: each button opens a settings screen; back returns.</summary>
    public class ConfigurarLinhasDeIrrigacaoViewModel : ModeloApresentacao<Void, Void>
    {
        private EstadosDoBotao estadoBtnDistanciaGpsEIrrigacao;
        private EstadosDoBotao estadoBtnDistanciaEntreLinhas;
        private EstadosDoBotao estadoBtnDeslocamentoLinhaCentral;

        public ConfigurarLinhasDeIrrigacaoViewModel()
        {
            // Only Void.Value goes to each opened screen, so this menu passes them no data.
            BtnConfigurarTelaDistanciaEntreGpsEIrrigacao = new Command(async () => await AbrirTelaAsync<ConfigurarDistanciaEntreGpsEIrrigacaoViewModel, Void, Void>(Void.Value, estado => EstadoBtnDistanciaGpsEIrrigacao = estado));
            BtnConfigurarDistanciaEntreLinhas = new Command(async () => await AbrirTelaAsync<ConfigurarDistanciaEntreLinhasViewModel, Void, Void>(Void.Value, estado => EstadoBtnDistanciaEntreLinhas = estado));
            BtnConfigurarDeslocamentoDaLinhaCentralDeIrrigacao = new Command(async () => await AbrirTelaAsync<ConfigurarDeslocamentoDaLinhaCentralDeIrrigacaoViewModel, Void, Void>(Void.Value, estado => EstadoBtnDeslocamentoLinhaCentral = estado));
        }

        /// <summary>
        /// Each state starts as Normal and is changed only by its own button's callback.
        /// </summary>
        public EstadosDoBotao EstadoBtnDistanciaGpsEIrrigacao { get => estadoBtnDistanciaGpsEIrrigacao; set => SetProperty(ref estadoBtnDistanciaGpsEIrrigacao, value); }

        public EstadosDoBotao EstadoBtnDistanciaEntreLinhas { get => estadoBtnDistanciaEntreLinhas; set => SetProperty(ref estadoBtnDistanciaEntreLinhas, value); }

        public EstadosDoBotao EstadoBtnDeslocamentoLinhaCentral { get => estadoBtnDeslocamentoLinhaCentral; set => SetProperty(ref estadoBtnDeslocamentoLinhaCentral, value); }

        public ICommand BtnConfigurarTelaDistanciaEntreGpsEIrrigacao { get; }

        public ICommand BtnConfigurarDistanciaEntreLinhas { get; }

        public ICommand BtnConfigurarDeslocamentoDaLinhaCentralDeIrrigacao { get; }
    }
}
