// Stand-in for Mono.Android's Android.Views.IMenu: a menu's items, in the order they were added.
using Android.Runtime;

namespace Android.Views
{
    public interface IMenu : IJavaObject
    {
        IMenuItem Add(int groupId, int itemId, int order, string title);

        IMenuItem GetItem(int index);

        int Size();
    }
}
