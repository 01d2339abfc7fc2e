/*
 * Code-behind for a XAML resource dictionary whose entries are compiled with the assembly and
 * loaded on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Gerenciar {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstilosDeGerenciar : ResourceDictionary {
        public EstilosDeGerenciar() {
            // Loads the entries declared in the paired XAML; without this call the dictionary
            // stays empty.
            InitializeComponent();
        }
    }
}
