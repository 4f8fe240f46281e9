// Stand-in for the Forms Android platform's FormsAppCompatActivity: LoadApplication puts the app on the headless screen.
using Android.App;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        protected void LoadApplication(Application application)
        {
            Application.SetCurrentApplication(application);
            HeadlessScreen.Show(application);
        }
    }
}
