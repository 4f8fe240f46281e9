// Stand-in for Android's Service: a context the host creates and calls.
using Android.Content;

namespace Android.App
{
    public class Service : ContextWrapper
    {
    }
}
