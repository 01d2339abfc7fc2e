// Stand-in for the presentation framework's task helper: awaits a task and resumes on the captured
// context (the UI thread on the tablet).
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Solribex.Presentation.View
{
    public static class TarefaExtensions
    {
        public static ConfiguredTaskAwaitable<T> WithSync<T>(this Task<T> tarefa) => tarefa.ConfigureAwait(true);
    }
}
