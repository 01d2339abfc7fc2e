using System.Windows.Input;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp
{
    public class LinhaIrrigacaoAvancadaPopUpViewModel : ModeloPopUp<int>
    {
        private int linha;
        private EstadosDoBotao estadoConfigurarInerciaDaValvulaDeIrrigacaoLinha;
        private EstadosDoBotao estadoConfiguracaoDeTempoDeCalibracaoLinha;
        private EstadosDoBotao estadoTesteDeCalibracaoLinha;

        public int Linha { get => linha; private set => SetProperty(ref linha, value); }

        public EstadosDoBotao EstadoConfigurarInerciaDaValvulaDeIrrigacaoLinha { get => estadoConfigurarInerciaDaValvulaDeIrrigacaoLinha; set => SetProperty(ref estadoConfigurarInerciaDaValvulaDeIrrigacaoLinha, value); }

        public EstadosDoBotao EstadoConfiguracaoDeTempoDeCalibracaoLinha { get => estadoConfiguracaoDeTempoDeCalibracaoLinha; set => SetProperty(ref estadoConfiguracaoDeTempoDeCalibracaoLinha, value); }

        public EstadosDoBotao EstadoTesteDeCalibracaoLinha { get => estadoTesteDeCalibracaoLinha; set => SetProperty(ref estadoTesteDeCalibracaoLinha, value); }

        public ICommand BtnConfigurarInerciaDaValvulaDeIrrigacaoLinha { get; }

        public ICommand BtnConfiguracaoDeTempoDeCalibracaoLinha { get; }

        public ICommand BtnConfiguracaoAvancadaEndereco { get; }

        protected override void OnStart() => Linha = Input;
    }
}
