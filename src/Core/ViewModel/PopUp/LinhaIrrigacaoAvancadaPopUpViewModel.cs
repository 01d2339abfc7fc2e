/*
 * The advanced menu for one irrigation line. The line number arrives as the pop-up's input and is
 * copied into Linha on start. Each of the three buttons opens a configuration screen with that
 * number as its input. Every button reports its look through its own EstadosDoBotao property,
 * which the view binds to.
 */
using System.Windows.Input;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp
{
    public class LinhaIrrigacaoAvancadaPopUpViewModel : ModeloPopUp<int>
    {
        private int linha;
        private EstadosDoBotao estadoConfigurarInerciaDaValvulaDeIrrigacaoLinha;
        private EstadosDoBotao estadoConfiguracaoDeTempoDeCalibracaoLinha;
        private EstadosDoBotao estadoTesteDeCalibracaoLinha;

        public LinhaIrrigacaoAvancadaPopUpViewModel()
        {
            // The input lambdas read Linha when a command runs, not when it is built. At
            // construction Linha is still 0; only OnStart sets the real number.
            BtnConfigurarInerciaDaValvulaDeIrrigacaoLinha = ComandoDeTela<ConfigurarInerciaDaValvulaDeIrrigacaoLinhaViewModel, int, Void>(() => Linha, estado => EstadoConfigurarInerciaDaValvulaDeIrrigacaoLinha = estado);
            BtnConfiguracaoDeTempoDeCalibracaoLinha = ComandoDeTela<ConfiguracaoDeTempoDeCalibracaoLinhaViewModel, int, Void>(() => Linha, estado => EstadoConfiguracaoDeTempoDeCalibracaoLinha = estado);
            // The pop-up's address button shows EstadoTesteDeCalibracaoLinha.
            BtnConfiguracaoAvancadaEndereco = ComandoDeTela<ConfiguracaoAvancadaDeEnderecoLinhaViewModel, int, Void>(() => Linha, estado => EstadoTesteDeCalibracaoLinha = estado);
        }

        public int Linha { get => linha; private set => SetProperty(ref linha, value); }

        public EstadosDoBotao EstadoConfigurarInerciaDaValvulaDeIrrigacaoLinha { get => estadoConfigurarInerciaDaValvulaDeIrrigacaoLinha; set => SetProperty(ref estadoConfigurarInerciaDaValvulaDeIrrigacaoLinha, value); }

        public EstadosDoBotao EstadoConfiguracaoDeTempoDeCalibracaoLinha { get => estadoConfiguracaoDeTempoDeCalibracaoLinha; set => SetProperty(ref estadoConfiguracaoDeTempoDeCalibracaoLinha, value); }

        public EstadosDoBotao EstadoTesteDeCalibracaoLinha { get => estadoTesteDeCalibracaoLinha; set => SetProperty(ref estadoTesteDeCalibracaoLinha, value); }

        public ICommand BtnConfigurarInerciaDaValvulaDeIrrigacaoLinha { get; }

        public ICommand BtnConfiguracaoDeTempoDeCalibracaoLinha { get; }

        public ICommand BtnConfiguracaoAvancadaEndereco { get; }

        /// <summary>
        /// Copies the input, so the bindings and the command lambdas see the line being shown.
        /// </summary>
        protected override void OnStart() => Linha = Input;
    }
}
