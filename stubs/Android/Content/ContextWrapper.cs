// Stand-in for Android's ContextWrapper: the base of the host's activities, services and application.
namespace Android.Content
{
    public class ContextWrapper : Context
    {
    }
}
