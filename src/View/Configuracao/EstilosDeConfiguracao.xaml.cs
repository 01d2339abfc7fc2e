/*
 * A resource dictionary whose entries come from its paired XAML, compiled ahead rather than parsed
 * at runtime.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstilosDeConfiguracao : ResourceDictionary
    {
        public EstilosDeConfiguracao()
        {
            // Loads the XAML-declared entries; without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
