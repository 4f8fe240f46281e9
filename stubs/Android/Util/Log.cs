// Stand-in for Android's Log: debug lines go to standard error, as logcat keeps them apart from the screen.
using System;

namespace Android.Util
{
    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            Console.Error.WriteLine("D/" + tag + ": " + msg);
            return 0;
        }
    }
}
