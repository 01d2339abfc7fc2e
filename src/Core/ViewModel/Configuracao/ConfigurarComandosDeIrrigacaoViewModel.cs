using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>The controller's own parameters: product, lines, valves, calibration time; it opens the valve inertia screen.</summary>
    public class ConfigurarComandosDeIrrigacaoViewModel : ModeloDeConfiguracao
    {
        private EstadosDoBotao estadoBtnInerciaDasValvulas;

        public ConfigurarComandosDeIrrigacaoViewModel(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
            BtnConfigurarTelaComandosDeIrrigacao = new Command(async () => await AbrirTelaAsync<ConfigurarInerciaDasValvulasDeIrrigacaoViewModel, Void, Void>(Void.Value, estado => EstadoBtnInerciaDasValvulas = estado));
        }

        /// <summary>The numbers of lines to choose from.</summary>
        public IList<int> ListaQuantidadeDeLinhas { get; } = Enumerable.Range(1, 10).ToList();

        /// <summary>The numbers of valves per line to choose from.</summary>
        public IList<int> ListaQuantidadeDeValvulasPorLinha { get; } = Enumerable.Range(1, 20).ToList();

        public EstadosDoBotao EstadoBtnInerciaDasValvulas { get => estadoBtnInerciaDasValvulas; set => SetProperty(ref estadoBtnInerciaDasValvulas, value); }

        public ICommand BtnConfigurarTelaComandosDeIrrigacao { get; }
    }
}
