namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao
{
    /// <summary>A settings screen for one irrigation line: it takes the line's number and shows it in its title.</summary>
    public abstract class ModeloDeConfiguracaoLinha : ModeloDeConfiguracao<int>
    {
        private int linha;

        protected ModeloDeConfiguracaoLinha(IrrigationViewModel irrigationViewModel) : base(irrigationViewModel)
        {
        }

        public int Linha { get => linha; private set => SetProperty(ref linha, value); }

        protected override void OnStart()
        {
            base.OnStart();
            Linha = Input;
        }
    }
}
