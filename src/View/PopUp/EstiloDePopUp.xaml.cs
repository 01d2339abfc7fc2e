/*
 * Backs a compiled XAML resource dictionary; the constructor loads the entries declared in the
 * paired XAML file.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstiloDePopUp: ResourceDictionary
    {
        public EstiloDePopUp()
        {
            // Without this call, the dictionary stays empty.
            InitializeComponent();
        }
    }
}
