// Stand-in for Mono.Android's Android.Content.Context: a Java object whose resources give the display density (1 unless made with another).
using System;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public Context(float density)
        {
            Resources = new Resources(new DisplayMetrics { Density = density });
        }

        protected Context()
            : this(1f)
        {
        }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Resources = new Resources(new DisplayMetrics { Density = 1f });
        }

        public virtual Resources Resources { get; }

        /// <summary>
        /// Starts the intent's activity as the host does: on the main thread, a new instance gets the
        /// intent, then OnCreate.
        /// </summary>
        public virtual void StartActivity(Intent intent)
        {
            Xamarin.Forms.Platform.Android.HeadlessMainThread.Current.Send(_ =>
            {
                var activity = (Android.App.Activity)Activator.CreateInstance(intent.Component);
                activity.PerformCreate(intent);
            }, null);
        }
    }
}
