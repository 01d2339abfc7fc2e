using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.Core
{
    /// <summary>
    /// The irrigation controller, as far as the screens make it work. The tablet's host hands it in.
    /// </summary>
    public interface IControladorIrrigacao
    {
        /// <summary>The parameters the controller holds when the app starts.</summary>
        ParametrosDoDispositivo Parametros { get; }

        /// <summary>Takes the parameters the user confirmed.</summary>
        Task EnviarParametrosAsync(ParametrosDoDispositivo parametros);

        /// <summary>
        /// Opens the given valves of a line for the given time, reporting the progress from 0 to 100,
        /// and closes them when the time is over or the cancellation asks.
        /// </summary>
        Task AbrirValvulasAsync(int linha, IReadOnlyList<int> valvulas, TimeSpan tempo, Action<double> aoProgredir, CancellationToken cancelamento);
    }
}
