/*
 * Step two of a line's volume test. From the line and first valve given as input, it offers the
 * valve on either side as the second valve, then runs the test on the pair. OnStart works out the
 * two neighbours and whether each exists. BtnSelecionarValvula records the pick, marks one button
 * pressed and reveals Testar. BtnTestar sorts the two valve numbers and hands them to the base
 * class's TestarAsync, along with a callback that records the line's volume test.
 */
using System;
using System.Windows.Input;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.PopUp.Aviso;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Teste
{
    /// <summary>
    /// The volume test, step two (the input is the line and the first valve): one of the first
    /// valve's neighbours is picked, then both open for the calibration test time.
    /// </summary>
    public class TesteDeVolumeLinhaEtapa2ViewModel : ModeloDeTeste<Tuple<int, int>>
    {
        /// <summary>
        /// BtnSelecionarValvula compares its parameter with this text; any other string counts as
        /// the right neighbour.
        /// </summary>
        private const string ValvulaVizinhaEsquerda = "valvulaVizinhaEsquerda";
        private int numeroPrimeiraValvulaSelecionada;
        private int numeroSegundaValvulaEsquerda;
        private int numeroSegundaValvulaDireita;
        private bool botaoSegundaValvulaEsquerdaVisivel;
        private bool botaoSegundaValvulaDireitaVisivel;
        private EstadosDoBotao estadoBtnSegundaValvulaEsquerda;
        private EstadosDoBotao estadoBtnSegundaValvulaDireita;
        private bool barraDeValvulaSelecionada;
        private EstadosDoBotao estadoBtnTestar;
        /// <summary>
        /// The picked neighbour's number; 0 until a neighbour is picked.
        /// </summary>
        private int segundaValvula;

        public TesteDeVolumeLinhaEtapa2ViewModel(IControladorIrrigacao controlador, IrrigationViewModel irrigationViewModel, ResultadosDosTestes resultados)
            : base(controlador, irrigationViewModel)
        {
            BtnSelecionarValvula = new Command<string>(vizinha =>
            {
                var esquerda = vizinha == ValvulaVizinhaEsquerda;
                EstadoBtnSegundaValvulaEsquerda = esquerda ? EstadosDoBotao.Pressionado : EstadosDoBotao.Normal;
                EstadoBtnSegundaValvulaDireita = esquerda ? EstadosDoBotao.Normal : EstadosDoBotao.Pressionado;
                // After any tap exactly one of the two buttons is Pressionado, so picking again
                // switches the choice.
                segundaValvula = esquerda ? NumeroSegundaValvulaEsquerda : NumeroSegundaValvulaDireita;
                BarraDeValvulaSelecionada = true;
            });
            BtnTestar = new Command(async () =>
            {
                // Sorted ascending whichever side was picked. First valve 5 with the left
                // neighbour 4 gives {4, 5}; with the right neighbour 6 it gives {5, 6}.
                var valvulas = new[] { Math.Min(NumeroPrimeiraValvulaSelecionada, segundaValvula), Math.Max(NumeroPrimeiraValvulaSelecionada, segundaValvula) };
                await TestarAsync<AvisoTesteVolumePopUpViewModel>(valvulas, estado => EstadoBtnTestar = estado, EstadosDoBotao.Erro,
                    () => resultados.RegistrarTesteDeVolume(Linha));
            });
        }

        public int NumeroPrimeiraValvulaSelecionada { get => numeroPrimeiraValvulaSelecionada; private set => SetProperty(ref numeroPrimeiraValvulaSelecionada, value); }

        /// <summary>
        /// Always pressed: the first valve was chosen in step one and cannot change here.
        /// </summary>
        public EstadosDoBotao EstadoBtnPrimeiraValvulaSelecionada => EstadosDoBotao.Pressionado;

        public int NumeroSegundaValvulaEsquerda { get => numeroSegundaValvulaEsquerda; private set => SetProperty(ref numeroSegundaValvulaEsquerda, value); }

        public int NumeroSegundaValvulaDireita { get => numeroSegundaValvulaDireita; private set => SetProperty(ref numeroSegundaValvulaDireita, value); }

        /// <summary>False for the line's first valve, which has no left neighbour.</summary>
        public bool BotaoSegundaValvulaEsquerdaVisivel { get => botaoSegundaValvulaEsquerdaVisivel; private set => SetProperty(ref botaoSegundaValvulaEsquerdaVisivel, value); }

        /// <summary>False for the line's last valve, which has no right neighbour.</summary>
        public bool BotaoSegundaValvulaDireitaVisivel { get => botaoSegundaValvulaDireitaVisivel; private set => SetProperty(ref botaoSegundaValvulaDireitaVisivel, value); }

        public EstadosDoBotao EstadoBtnSegundaValvulaEsquerda { get => estadoBtnSegundaValvulaEsquerda; private set => SetProperty(ref estadoBtnSegundaValvulaEsquerda, value); }

        public EstadosDoBotao EstadoBtnSegundaValvulaDireita { get => estadoBtnSegundaValvulaDireita; private set => SetProperty(ref estadoBtnSegundaValvulaDireita, value); }

        /// <summary>Takes "valvulaVizinhaEsquerda" or "valvulaVizinhaDireita".</summary>
        public ICommand BtnSelecionarValvula { get; }

        /// <summary>True once the second valve is picked: "Testar" shows.</summary>
        public bool BarraDeValvulaSelecionada { get => barraDeValvulaSelecionada; private set => SetProperty(ref barraDeValvulaSelecionada, value); }

        /// <summary>Erro ("Parar") while the test runs.</summary>
        public EstadosDoBotao EstadoBtnTestar { get => estadoBtnTestar; set => SetProperty(ref estadoBtnTestar, value); }

        public ICommand BtnTestar { get; }

        protected override void OnStart()
        {
            (Linha, NumeroPrimeiraValvulaSelecionada) = (Input.Item1, Input.Item2);
            // With 8 valves per line and first valve 8, the neighbours are 7 and 9. The left
            // button shows, and the right one hides because 8 < 8 fails. With first valve 1, the
            // left neighbour 0 is hidden.
            NumeroSegundaValvulaEsquerda = Input.Item2 - 1;
            NumeroSegundaValvulaDireita = Input.Item2 + 1;
            BotaoSegundaValvulaEsquerdaVisivel = Input.Item2 > 1;
            BotaoSegundaValvulaDireitaVisivel = Input.Item2 < Parametros.QuantidadeDeValvulasPorLinhas;
        }
    }
}
