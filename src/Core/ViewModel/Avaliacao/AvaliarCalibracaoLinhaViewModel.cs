/*
 * Shows one line's calibration values: the line number arrives as Input, and the per-speed list is
 * read from the shared ResultadosDosTestes for that line. Three buttons open the calibration test
 * for this line and the working-speed and theoretical-dose screens, each recording the state it
 * reports in its own property. After each of those screens is awaited, Atualizar reads the list
 * again, so it shows the results as they stand on return.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Teste;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Avaliacao
{
    /// <summary>The evaluation of a line's calibration (the input): per speed, what its tests gave.</summary>
    public class AvaliarCalibracaoLinhaViewModel : ModeloApresentacao<int, Void>
    {
        private readonly ResultadosDosTestes resultados;
        private int linha;
        /// <summary>
        /// An empty array rather than null, so a bound list has something to show before OnStart
        /// fills it.
        /// </summary>
        private IReadOnlyList<ValoresCalibracao> listaDeValores = new ValoresCalibracao[0];
        private EstadosDoBotao estadoBtnTesteCalibracao;
        private EstadosDoBotao estadoBtnVelocidadeTrabalho;
        private EstadosDoBotao estadoBtnDoseTeorica;

        public AvaliarCalibracaoLinhaViewModel(ResultadosDosTestes resultados)
        {
            this.resultados = resultados;
            BtnTesteDeCalibracao = new Command(async () =>
            {
                // The test screen receives Linha as input; the callback stores whichever button
                // state the open reports.
                await AbrirTelaAsync<TesteDeCalibracaoLinhaViewModel, int, Void>(Linha, estado => EstadoBtnTesteCalibracao = estado);
                Atualizar();
            });
            BtnVelocidadeDeTrabalho = new Command(async () =>
            {
                await AbrirTelaAsync<ConfigurarVelocidadeDeTrabalhoViewModel, Void, Void>(Void.Value, estado => EstadoBtnVelocidadeTrabalho = estado);
                Atualizar();
            });
            BtnDoseTeorica = new Command(async () =>
            {
                await AbrirTelaAsync<DoseTeoricaViewModel, Void, Void>(Void.Value, estado => EstadoBtnDoseTeorica = estado);
                Atualizar();
            });
        }

        public int Linha { get => linha; private set => SetProperty(ref linha, value); }

        public IReadOnlyList<ValoresCalibracao> ListaDeValores { get => listaDeValores; private set => SetProperty(ref listaDeValores, value); }

        public EstadosDoBotao EstadoBtnTesteCalibracao { get => estadoBtnTesteCalibracao; set => SetProperty(ref estadoBtnTesteCalibracao, value); }

        public EstadosDoBotao EstadoBtnVelocidadeTrabalho { get => estadoBtnVelocidadeTrabalho; set => SetProperty(ref estadoBtnVelocidadeTrabalho, value); }

        public EstadosDoBotao EstadoBtnDoseTeorica { get => estadoBtnDoseTeorica; set => SetProperty(ref estadoBtnDoseTeorica, value); }

        public ICommand BtnTesteDeCalibracao { get; }

        public ICommand BtnVelocidadeDeTrabalho { get; }

        public ICommand BtnDoseTeorica { get; }

        protected override void OnStart()
        {
            // Linha must be set before Atualizar, which reads it; until then it is 0.
            Linha = Input;
            Atualizar();
        }

        private void Atualizar() => ListaDeValores = resultados.Valores(Linha);
    }
}
