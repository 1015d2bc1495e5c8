using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace DhamaQuotes
{
    [Activity(Label = "Dhamma Quotes", MainLauncher = true, Icon = "@mipmap/icon", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LauncherActivity : Activity
    {
        private bool startupStarted;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            //Load Tablet or Phone Layouts
            bool isTablet = MainActivity.IsTabletDevice(this);

            if (isTablet)
            {
                SetContentView(Resource.Layout.LauncherLayout);
            }
            else
            {
                SetContentView(Resource.Layout.LauncherLayout);
            }
           
        }



        /// <summary>
        /// The delayed start runs on the first resume only, so a screen that is resumed again
        /// within the delay does not launch MainActivity twice.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            if (startupStarted)
            {
                return;
            }
            startupStarted = true;
            Task startupWork = new Task(() =>
            {
                //Create a new task for the loading screen so that it also runs along with the Activity
                SimulateStartup();
            });
            startupWork.Start();
        }

        /// <summary>
        /// async void, so any exception is not observed by the task started in OnResume.
        /// </summary>
        async void SimulateStartup()
        {
            await Task.Delay(3000); // Simulate a 3 seconds work to make it seem that it's loading ... 
            // Application.Context is used because this runs off the UI thread after the delay, and
            // the context may not be an activity.
            StartActivity(new Intent(Application.Context, typeof(MainActivity))); //Make intent and start the Activity
            Finish(); // Back from the main screen leaves the app instead of returning to this screen
        }
    }
}
