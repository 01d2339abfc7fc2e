// Stand-in for the irrigation controller (a device): it keeps the parameters it is sent, and
// opens a line's valves for the given time on the platform's timer, reporting the progress.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Irrigacao.Host
{
    public class ControladorIrrigacaoSimulado : IControladorIrrigacao
    {
        private static readonly TimeSpan Intervalo = TimeSpan.FromMilliseconds(50);

        public ControladorIrrigacaoSimulado(ParametrosDoDispositivo parametros) => Parametros = parametros;

        public ParametrosDoDispositivo Parametros { get; }

        /// <summary>The line whose valves are open, with those valves; none while all are closed.</summary>
        public (int Linha, IReadOnlyList<int> Valvulas)? ValvulasAbertas { get; private set; }

        public Task EnviarParametrosAsync(ParametrosDoDispositivo parametros)
        {
            Parametros.CopiarDe(parametros);
            return Task.CompletedTask;
        }

        public Task AbrirValvulasAsync(int linha, IReadOnlyList<int> valvulas, TimeSpan tempo, Action<double> aoProgredir, CancellationToken cancelamento)
        {
            var fim = new TaskCompletionSource<bool>();
            var relogio = Stopwatch.StartNew();
            ValvulasAbertas = (linha, valvulas.ToList());
            Device.StartTimer(Intervalo, () =>
            {
                var progresso = tempo > TimeSpan.Zero ? Math.Min(100, 100 * relogio.Elapsed.TotalMilliseconds / tempo.TotalMilliseconds) : 100;
                if (!cancelamento.IsCancellationRequested)
                    aoProgredir(progresso);
                if (progresso < 100 && !cancelamento.IsCancellationRequested)
                    return true;
                ValvulasAbertas = null;
                fim.TrySetResult(true);
                return false;
            });
            return fim.Task;
        }
    }
}
