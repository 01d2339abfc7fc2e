/*
 * A resource dictionary compiled from its paired XAML markup, whose entries are loaded when
 * constructed.
 */
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.Avaliacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstilosDeAvaliacao : Xamarin.Forms.ResourceDictionary
    {
        public EstilosDeAvaliacao()
        {
            // Loads the XAML-defined resources; without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
