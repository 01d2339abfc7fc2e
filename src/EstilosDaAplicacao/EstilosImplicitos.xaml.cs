/*
 * Resource dictionary whose entries are defined in its paired XAML markup and compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Irrigacao.Irrigation.EstilosDaAplicacao
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class EstilosImplicitos : ResourceDictionary
  {
    public EstilosImplicitos()
    {
      // Adds the XAML-defined entries to this dictionary when it is constructed.
      InitializeComponent();
    }
  }
}
