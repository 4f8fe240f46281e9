// Stand-in for Mono.Android's Android.Views.IMenuItem: a menu item's id, title and checked state.
using Android.Runtime;

namespace Android.Views
{
    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }

        string Title { get; }

        bool IsChecked { get; }

        IMenuItem SetChecked(bool @checked);
    }
}
