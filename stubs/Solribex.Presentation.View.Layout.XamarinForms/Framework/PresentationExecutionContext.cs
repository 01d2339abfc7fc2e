// Stand-in for the presentation framework: runs a screen for a view-model type. It finds the
// page that presents the model, builds the view model (constructor arguments from the services
// the start registered) and the page, shows it, runs it and removes it when it finishes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Presentation.View
{
    public class PresentationExecutionContext
    {
        private readonly Dictionary<Type, Func<object>> services = new Dictionary<Type, Func<object>>();
        private readonly List<Assembly> assemblies = new List<Assembly>();

        public PresentationExecutionContext(NavigationPage navigation, params Assembly[] pageAssemblies)
        {
            Navigation = navigation;
            assemblies.AddRange(pageAssemblies);
            Register(this);
        }

        public NavigationPage Navigation { get; }

        public void Register<T>(T instance) => services[typeof(T)] = () => instance;

        public T Resolve<T>() => (T)Resolve(typeof(T));

        /// <summary>The screen on top: the last pop-up, or else the navigation's current page.</summary>
        public Page CurrentPage => PopupNavigation.Instance.PopupStack.LastOrDefault() ?? Navigation.CurrentPage;

        /// <summary>Creates the page of <typeparamref name="TModel"/> with its view model, without showing it.</summary>
        public Page CreatePage<TModel>()
        {
            var pageType = assemblies.SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => !t.IsAbstract && typeof(Page).IsAssignableFrom(t) && t.GetInterfaces()
                    .Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(PresenterBase<,,>)
                              && i.GetGenericArguments()[0] == typeof(TModel)))
                ?? throw new InvalidOperationException($"No page presents {typeof(TModel).Name}.");
            return (Page)Build(pageType, Build(typeof(TModel)));
        }

        /// <summary>Runs the screen of <typeparamref name="TModel"/> with the input and returns its result.</summary>
        public async Task<TOut> RunAsync<TModel, TIn, TOut>(TIn input)
        {
            var page = CreatePage<TModel>();
            try
            {
                return await ShowAsync((LifecycleStep<TIn, TOut>)page, input);
            }
            finally
            {
                (page as IDisposable)?.Dispose();
            }
        }

        /// <summary>Shows a page already created, runs it with the input and removes it when it finishes.</summary>
        public async Task<TOut> ShowAsync<TIn, TOut>(LifecycleStep<TIn, TOut> step, TIn input)
        {
            var page = (Page)step;
            if (page is PopupPage popup)
                await PopupNavigation.Instance.PushAsync(popup);
            else
                await Navigation.PushAsync(page);
            try
            {
                return await step.RunAsync(input, this);
            }
            finally
            {
                if (page is PopupPage shown)
                    await PopupNavigation.Instance.RemovePageAsync(shown);
                else if (Navigation.CurrentPage == page)
                    await Navigation.PopAsync(false);
                else
                    Navigation.Navigation.RemovePage(page);
            }
        }

        private object Resolve(Type type)
        {
            if (services.TryGetValue(type, out var factory))
                return factory();
            throw new InvalidOperationException($"No service registered for {type.Name}.");
        }

        private object Build(Type type, params object[] given)
        {
            var ctor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            var args = ctor.GetParameters()
                .Select(p => given.FirstOrDefault(p.ParameterType.IsInstanceOfType) ?? Resolve(p.ParameterType))
                .ToArray();
            return ctor.Invoke(args);
        }
    }
}
