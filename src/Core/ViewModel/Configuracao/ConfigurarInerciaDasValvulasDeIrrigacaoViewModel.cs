/*
 * Valve opening and closing times, edited through the ModeloDeConfiguracao base with the
 * IrrigationViewModel passed to it. Two info buttons open the same valve-inertia notice pop-up
 * with no input or result. Each records the returned state in its own property, so only the
 * pressed button changes look.
 */
using System.Windows.Input;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>
    /// The valves' opening and closing times. It opens over the irrigation commands screen and edits the same
    /// clone, keeping that screen's pending edits.
    /// </summary>
    public class ConfigurarInerciaDasValvulasDeIrrigacaoViewModel : ModeloDeConfiguracao
    {
        private EstadosDoBotao estadoBtnInformacaoAberturaValvula;
        private EstadosDoBotao estadoBtnInformacaoFechamentoValvula;

        public ConfigurarInerciaDasValvulasDeIrrigacaoViewModel(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
            // Both commands open the same pop-up type; they differ only in which state property
            // the callback writes.
            BtnInformacaoAberturaValvula = new Command(async () => await AbrirTelaAsync<AvisoInerciaDaValvulaPopUpViewModel, Void, Void>(Void.Value, estado => EstadoBtnInformacaoAberturaValvula = estado));
            BtnInformacaoFechamentoValvula = new Command(async () => await AbrirTelaAsync<AvisoInerciaDaValvulaPopUpViewModel, Void, Void>(Void.Value, estado => EstadoBtnInformacaoFechamentoValvula = estado));
        }

        /// <summary>
        /// Starts as Normal, the enum's default, until a callback changes it.
        /// </summary>
        public EstadosDoBotao EstadoBtnInformacaoAberturaValvula { get => estadoBtnInformacaoAberturaValvula; set => SetProperty(ref estadoBtnInformacaoAberturaValvula, value); }

        public EstadosDoBotao EstadoBtnInformacaoFechamentoValvula { get => estadoBtnInformacaoFechamentoValvula; set => SetProperty(ref estadoBtnInformacaoFechamentoValvula, value); }

        public ICommand BtnInformacaoAberturaValvula { get; }

        public ICommand BtnInformacaoFechamentoValvula { get; }
    }
}
