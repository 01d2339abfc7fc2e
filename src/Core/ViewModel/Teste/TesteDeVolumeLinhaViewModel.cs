/*
 * Step one of a line's volume test: it lists the line's valves. When one is tapped, it asks for
 * confirmation in a warning pop-up. Only if that returns true does it run step two with the same
 * line and valve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp.Aviso;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Teste
{
    /// <summary>The volume test of a line (the input), step one: the first of the two valves.</summary>
    public class TesteDeVolumeLinhaViewModel : ModeloApresentacao<int, Void>
    {
        private readonly ParametrosDoDispositivo parametros;
        private int linha;
        /// <summary>
        /// Starts empty, so bindings see a list before OnStart fills it.
        /// </summary>
        private IReadOnlyList<int> valvulas = new int[0];

        public TesteDeVolumeLinhaViewModel(IrrigationViewModel irrigationViewModel)
        {
            parametros = irrigationViewModel.DispControlando.Parametros;
            BtnSelecionarValvula = new Command<int>(async valvula =>
            {
                // The tuple is built once, so the warning and step two receive the same line and
                // valve.
                var linhaEValvula = Tuple.Create(Linha, valvula);
                if (await Context.RunAsync<AvisoTesteVolumeEtapaSelecaoPopUpViewModel, Tuple<int, int>, bool>(linhaEValvula))
                    await Context.RunAsync<TesteDeVolumeLinhaEtapa2ViewModel, Tuple<int, int>, Void>(linhaEValvula);
            });
        }

        public int Linha { get => linha; private set => SetProperty(ref linha, value); }

        /// <summary>The numbers of the line's valves.</summary>
        public IReadOnlyList<int> Valvulas { get => valvulas; private set => SetProperty(ref valvulas, value); }

        /// <summary>Takes the picked valve's number.</summary>
        public ICommand BtnSelecionarValvula { get; }

        protected override void OnStart()
        {
            Linha = Input;
            // Rebuilt from the parameter count on every start: 6 valves per line gives 1 to 6.
            Valvulas = Enumerable.Range(1, parametros.QuantidadeDeValvulasPorLinhas).ToList();
        }
    }
}
