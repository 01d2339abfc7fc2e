/*
 * Exposes the page's own title through the PresenterHandle interface, as one part of the page's
 * partial class.
 */
using System;
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Teste;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Teste
{
    public partial class TesteDeVolumeLinhaEtapa2 : ContentPage, PresenterBase<TesteDeVolumeLinhaEtapa2ViewModel, Tuple<int, int>, Void>, PresenterHandle, LifecycleStep<Tuple<int, int>, Void>, IDisposable
    {
        /// <summary>
        /// Implemented explicitly, so it is reachable only through a PresenterHandle reference; it
        /// reads the current page Title on each access and offers no setter.
        /// </summary>
        string PresenterHandle.Title { get => Title; }
    }
}
