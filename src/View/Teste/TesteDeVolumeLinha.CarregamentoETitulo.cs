/*
 * Builds the page at runtime by loading its XAML markup and then binding the named page element to
 * its field, and exposes the page's own title through the presenter handle.
 */
namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Teste {
    
    
    public partial class TesteDeVolumeLinha : global::Xamarin.Forms.ContentPage, global::Solribex.Presentation.View.UseCase.PresenterBase<global::Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Teste.TesteDeVolumeLinhaViewModel, int, Void>, Solribex.Presentation.View.UseCase.LifecycleStep<int, Void>, global::System.IDisposable, Solribex.Presentation.View.PresenterHandle {
        
        string global::Solribex.Presentation.View.PresenterHandle.Title {
            get => base.Title;
        }
        
        private void __InitComponentRuntime() {
            // Loading must come first, because the name lookup below only finds elements that this
            // load registers in the page's name scope.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(TesteDeVolumeLinha));
            this.telaTesteDeVolumeLinha = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ContentPage>(this, "telaTesteDeVolumeLinha");
        }
    }
}
