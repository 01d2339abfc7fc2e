// Stand-in for the presentation framework: base of every view model. RunAsync keeps the context
// and input, starts the model, and returns a task that Finish completes and FinishWithError faults.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Solribex.Presentation.View.UseCase
{
    public abstract class PresentationModelBase<TIn, TOut> : LifecycleStep<TIn, TOut>, INotifyPropertyChanged
    {
        private TaskCompletionSource<TOut> execucao;

        public event PropertyChangedEventHandler PropertyChanged;

        protected PresentationExecutionContext Context { get; private set; }

        protected TIn Input { get; private set; }

        public virtual Task<TOut> RunAsync(TIn input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            Context = context;
            Input = input;
            var atual = execucao = new TaskCompletionSource<TOut>();
            cancellationToken.Register(() => atual.TrySetCanceled());
            OnStart();
            return atual.Task;
        }

        public Task<bool> Finish(TOut result) => Task.FromResult(execucao?.TrySetResult(result) ?? false);

        public Task<bool> FinishWithError(Exception exception) => Task.FromResult(execucao?.TrySetException(exception) ?? false);

        /// <summary>Runs when the screen starts, after the input and context are kept.</summary>
        protected virtual void OnStart()
        {
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
