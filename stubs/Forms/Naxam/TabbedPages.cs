// Stand-in for Naxam.Controls.Forms: the bottom and top tab bars are plain Forms TabbedPages.
using Xamarin.Forms;

namespace Naxam.Controls.Forms
{
    public class BottomTabbedPage : TabbedPage
    {
    }

    public class TopTabbedPage : TabbedPage
    {
    }
}
