// Stand-in for Android's Application: the process's application context.
using Android.Content;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        public static Context Context { get; } = new Application();
    }
}
