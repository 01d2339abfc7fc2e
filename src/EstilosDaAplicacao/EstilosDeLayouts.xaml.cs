/*
 * Code-behind for a XAML-compiled resource dictionary whose entries load on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.EstilosDaAplicacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstilosDeLayouts : ResourceDictionary
    {
        public EstilosDeLayouts()
        {
            // Loads the XAML-declared resources; without this call the dictionary stays empty.
            InitializeComponent ();
        }
    }
}
