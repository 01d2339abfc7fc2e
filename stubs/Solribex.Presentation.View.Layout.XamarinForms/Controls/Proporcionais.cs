// Stand-ins for the layout library's proportional controls: on the tablet they scale sizes to
// the screen; here they are the plain Xamarin.Forms controls.
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls
{
    public class ProportionalLabel : Label
    {
    }

    public class ProportionalGrid : Grid
    {
    }

    public class ProportionalFrame : Frame
    {
    }

    public class ProportionalEntry : Entry
    {
    }
}
