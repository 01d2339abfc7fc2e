/*
 * Backs a resource dictionary whose entries are declared in the paired XAML, which is compiled at
 * build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstilosDoRoot : ResourceDictionary
    {
        public EstilosDoRoot()
        {
            // Fills this dictionary with the entries declared in that XAML.
            InitializeComponent();
        }
    }
}
