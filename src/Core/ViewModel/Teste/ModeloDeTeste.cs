using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Teste
{
    /// <summary>A line test: asks its warning, then opens valves of the line for the calibration test time while the progress bar runs.</summary>
    public abstract class ModeloDeTeste<TIn> : ModeloApresentacao<TIn, Void>
    {
        private readonly IControladorIrrigacao controlador;
        private CancellationTokenSource cancelamento;
        private int linha;
        private bool barraDeProgressoNaoSendoUsada = true;
        private double valorAtualDaBarraDeProgresso;

        protected ModeloDeTeste(IControladorIrrigacao controlador, IrrigationViewModel irrigationViewModel)
        {
            this.controlador = controlador;
            Parametros = irrigationViewModel.DispControlando.Parametros;
        }

        public int Linha { get => linha; protected set => SetProperty(ref linha, value); }

        /// <summary>False while the test runs: the header and the inputs are disabled meanwhile.</summary>
        public bool BarraDeProgressoNaoSendoUsada { get => barraDeProgressoNaoSendoUsada; private set => SetProperty(ref barraDeProgressoNaoSendoUsada, value); }

        /// <summary>The test's progress, from 0 to 100.</summary>
        public double ValorAtualDaBarraDeProgresso { get => valorAtualDaBarraDeProgresso; private set => SetProperty(ref valorAtualDaBarraDeProgresso, value); }

        protected ParametrosDoDispositivo Parametros { get; }

        /// <summary>
        /// The test button: while the test runs, it stops it; otherwise, once the warning of
        /// <typeparamref name="TAviso"/> is answered yes, it runs the test with <paramref name="valvulas"/>,
        /// the button in <paramref name="estadoTestando"/> meanwhile; <paramref name="aoConcluir"/> runs when the
        /// test ran to its end, before the button shows it.
        /// </summary>
        protected async Task TestarAsync<TAviso>(IReadOnlyList<int> valvulas, Action<EstadosDoBotao> mudarEstado, EstadosDoBotao estadoTestando, Action aoConcluir)
        {
            if (cancelamento != null)
            {
                cancelamento.Cancel();
                return;
            }
            if (!await AbrirTelaAsync<TAviso, Void, bool>(Void.Value, mudarEstado))
                return;
            var esteTeste = cancelamento = new CancellationTokenSource();
            AoIniciarTeste();
            ValorAtualDaBarraDeProgresso = 0;
            BarraDeProgressoNaoSendoUsada = false;
            mudarEstado(estadoTestando);
            try
            {
                await controlador.AbrirValvulasAsync(Linha, valvulas, TimeSpan.FromSeconds(Parametros.TempoNoTesteDeCalibracaoPorSegundos),
                    progresso => ValorAtualDaBarraDeProgresso = progresso, esteTeste.Token);
                if (!esteTeste.IsCancellationRequested)
                    aoConcluir();
            }
            finally
            {
                cancelamento = null;
                mudarEstado(EstadosDoBotao.Normal);
                BarraDeProgressoNaoSendoUsada = true;
            }
        }

        /// <summary>Runs when the valves are about to open.</summary>
        protected virtual void AoIniciarTeste()
        {
        }

        /// <summary>Leaving the screen stops a test that runs.</summary>
        public override Task VoltarComBackButtonPressAsync(Void resultado)
        {
            cancelamento?.Cancel();
            return base.VoltarComBackButtonPressAsync(resultado);
        }
    }
}
