/*
 * Code-behind for a build-time-compiled XAML resource dictionary whose entries are declared in
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Teste
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstilosDeTeste : ResourceDictionary
    {
        public EstilosDeTeste()
        {
            // Loads the entries from the paired XAML; without this call the dictionary stays
            // empty.
            InitializeComponent();
        }
    }
}
