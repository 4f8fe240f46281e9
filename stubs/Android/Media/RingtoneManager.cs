// Stand-in for Android.Media: the push service imports the namespace and calls nothing in it.
namespace Android.Media
{
    public static class RingtoneManager
    {
    }
}
