using Solribex.Aplicacao.Irrigacao.Irrigation.Core.ViewModel.Configuracao;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao
{
    public partial class ConfigurarComandosDeIrrigacao : ContentPage, 
        PresenterBase<ConfigurarComandosDeIrrigacaoViewModel, Void, Void>
    {
        public ConfigurarComandosDeIrrigacao()
        {
            InitializeComponent();
            // Also set in XAML; uses the page's x:Name, assigned by InitializeComponent.
            NavigationPage.SetHasNavigationBar(configurarComandosDeIrrigacao, false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, not once in the constructor, so returning from the valve
            // inertia screen configures the presenter again.
            this.ConfigurarApresentador();
        }

        /// <summary>
        /// Reads the view model again through every binding of the page, so it shows the values that
        /// the valve inertia screen left.
        /// </summary>
        private void ConfigurarApresentador() => OnPropertyChanged(nameof(ModeloApresentacao));
    }
}
