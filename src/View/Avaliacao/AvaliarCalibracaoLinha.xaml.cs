/*
 * Xamarin.Forms page with compiled XAML that presents AvaliarCalibracaoLinhaViewModel as a
 * lifecycle step taking an int and giving Void.
 */
using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Avaliacao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Avaliacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvaliarCalibracaoLinha : ContentPage, PresenterBase<AvaliarCalibracaoLinhaViewModel, int, Void>, LifecycleStep<int, Void>, System.IDisposable, PresenterHandle
    {
        public AvaliarCalibracaoLinha()
        {
            // Builds the page from its compiled XAML; named elements exist only after this call.
            InitializeComponent();
        }
    }
}
