using System;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp.Aviso
{
    /// <summary>Asks whether to go on with the valve picked first; the input is (line, valve).</summary>
    public class AvisoTesteVolumeEtapaSelecaoPopUpViewModel : ModeloAviso<Tuple<int, int>>
    {
        private int numeroDaValvula;

        public int NumeroDaValvula { get => numeroDaValvula; private set => SetProperty(ref numeroDaValvula, value); }

        protected override void OnStart() => NumeroDaValvula = Input.Item2;
    }
}
