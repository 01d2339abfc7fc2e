// Stand-in for the presentation framework the app is built on (not served on any registry):
// presenter and lifecycle interfaces, the base of every view model, and the context that runs
// a screen for a view-model type.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Solribex
{
    /// <summary>Result or input of a screen that carries nothing.</summary>
    public readonly struct Void
    {
        public static readonly Void Value;
    }
}

namespace Solribex.Presentation.View
{
    public interface PresenterHandle : IDisposable
    {
        string Title { get; }
    }
}

namespace Solribex.Presentation.View.UseCase
{
    public interface LifecycleStep<TIn, TOut>
    {
        Task<TOut> RunAsync(TIn input, PresentationExecutionContext context, CancellationToken cancellationToken = default);
        Task<bool> Finish(TOut result);
        Task<bool> FinishWithError(Exception exception);
    }

    /// <summary>Marks a page whose lifecycle the framework runs; the stand-in runs every page's.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class UsingLifecycleAttribute : Attribute
    {
    }

    /// <summary>A page that presents <typeparamref name="TModel"/>.</summary>
    public interface PresenterBase<TModel, TIn, TOut> : LifecycleStep<TIn, TOut>, PresenterHandle, IDisposable
    {
    }
}
