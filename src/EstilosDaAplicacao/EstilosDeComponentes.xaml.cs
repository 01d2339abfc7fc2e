/*
 * Code-behind for a ResourceDictionary whose entries come from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.EstilosDaAplicacao {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstilosDeComponentes : ResourceDictionary {
        public EstilosDeComponentes() {
            // Loads the XAML entries; without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
