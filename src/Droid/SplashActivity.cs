/*
 * Launcher activity that starts MainActivity and finishes at once. NoHistory keeps it off the back
 * stack, so Back from MainActivity never returns to it.
 */
using Android.App;
using Android.Content;
using Android.OS;

namespace PrivoMex.Droid
{
    /// <summary>
    /// The launcher: starts MainActivity and closes.
    /// </summary>
    [Activity(Label = "Мій Поліс mobile", Icon = "@drawable/icon", MainLauncher = true, NoHistory = true)]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            StartActivity(new Intent(this, typeof(MainActivity)));
            Finish();
        }
    }
}
