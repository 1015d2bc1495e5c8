/*
 * Builds the home screen: it picks a phone or tablet layout, requests a banner ad, sets the title
 * text and two buttons in the bundled font, and opens Activity2 or the about screen on a tap. It
 * also holds the static screen helpers that the other activities shown call. IsTabletDevice
 * chooses each screen's layout and text sizes, and the raw pixel height getter sizes Activity2's
 * buttons.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Gms.Ads;

namespace DhamaQuotes
{
    [Activity(Label = "MainActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainActivity : Activity
    {
        protected AdView mAdView;
        /// <summary>
        /// Stores the owning activity and does nothing when an ad is closed.
        /// </summary>
        private class AdListener : Android.Gms.Ads.AdListener
        {
            private MainActivity that;
            public AdListener(MainActivity t)
            {
                that = t;
            }

            public override void OnAdClosed()
            {

            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            //Load Phone and Tablet layouts
            bool isTablet = IsTabletDevice(this);
            if (isTablet)
            {
                SetContentView(Resource.Layout.Main_Tablet);
            }
            else
            {
                SetContentView(Resource.Layout.Main);
            }



            //Attach AdView with AdView Object
            mAdView = FindViewById<AdView>(Resource.Id.adView);

            //Create AdRequest Object
            var adRequestBuilder = new AdRequest.Builder();
            var adRequest = adRequestBuilder.Build();

            mAdView.LoadAd(adRequest);
            mAdView.SetY(mAdView.Height); //To display add below the screen

            string fontPath = "Zawgyi-One.ttf";
            Typeface typeface = Typeface.CreateFromAsset(Assets, fontPath);
            //Load the Text
            TextView txtTitle = this.FindViewById<TextView>(Resource.Id.txtInfo);
            txtTitle.Typeface = typeface;
            txtTitle.TextAlignment = TextAlignment.Center;
            txtTitle.Gravity = GravityFlags.Center;

            txtTitle.SetTextColor(Color.White);
            txtTitle.Text = "\nျမန္မာျပည္မွ ေက်းဇူးရွင္\nဆရာေတာ္၊သံဃာေတာ္\nမ်ား၏\nအဆိုုအမိန္႔ ၾသ၀ါဒစကား\n၉၀၀ ေက်ာ္ကိုု\nထုုတ္ႏႈတ္စုုစည္း\nေပးထားျခင္း ျဖစ္ပါသည္။";

            //Setup button 1
            Button btnControl = FindViewById<Button>(Resource.Id.button1);
            btnControl.Typeface = typeface;
            btnControl.Text = "ဆရာေတာ္မ်ားေရြးခ်ယ္ရန္";

            //Setup button 2
            Button btnAbout = FindViewById<Button>(Resource.Id.btnInfo);

            // The 25-pixel corner radius gives the about button rounded orange corners in place of
            // its layout background.
            PaintDrawable drawable = new PaintDrawable(Color.Orange);
            drawable.SetCornerRadius(25);
            btnAbout.Background = drawable;

            if (isTablet)
            {
                txtTitle.SetTextSize(Android.Util.ComplexUnitType.Sp, 22);
                btnControl.SetTextSize(Android.Util.ComplexUnitType.Sp, 22);
                btnAbout.SetTextSize(Android.Util.ComplexUnitType.Sp, 20);

            }
            else
            {
                txtTitle.SetTextSize(Android.Util.ComplexUnitType.Sp, 15);
                btnControl.SetTextSize(Android.Util.ComplexUnitType.Sp, 15);
                btnAbout.SetTextSize(Android.Util.ComplexUnitType.Sp, 12);
            }



            //Setup click handler

            btnControl.Click += (e, r) =>
                    {
                        // Each tap starts a new Activity2 on top of this screen, so Back returns
                        // here.
                        var activity2 = new Intent(this, typeof(Activity2));
                        this.StartActivity(activity2);
                    };


            btnAbout.Click += (e, r) =>
                    {
                        var aboutActivity = new Intent(this, typeof(AboutActivity));
                        this.StartActivity(aboutActivity);

                    };

        }



        /// <summary>
        /// Divides each pixel dimension by the physical dots per inch on that axis to get inches,
        /// then takes the diagonal. For 1080 by 1920 pixels at 480 dpi that gives 2.25 and 4
        /// inches, a diagonal of about 4.59, so not a tablet. For 1600 by 2560 at 320 dpi it gives
        /// 5 and 8 inches, about 9.43, so a tablet.
        /// </summary>
        public static bool IsTabletDevice(Context context)
        {

            var metrics = context.Resources.DisplayMetrics;
            var widthInches = metrics.WidthPixels / metrics.Xdpi;
            var heightInches = metrics.HeightPixels / metrics.Ydpi;
            //screen diagonal would be
            double diagonalInches = Math.Sqrt((Math.Pow(widthInches, 2) + Math.Pow(heightInches, 2)));
            // The threshold is inclusive, so a diagonal of exactly 6 inches counts as a tablet.
            bool isTablet = diagonalInches >= 6;
            return isTablet;

        }

        /// <summary>
        /// Returns raw pixels.
        /// </summary>
        public static float GetScreenWidth(Context context)
        {
            var metrics = context.Resources.DisplayMetrics;
            return metrics.WidthPixels;

        }

        /// <summary>
        /// Returns raw pixels, as the width getter does; Activity2 divides this by numberOfMonks
        /// plus six to get each button's height.
        /// </summary>
        public static float GetScreenHeight(Context context)
        {
            var metrics = context.Resources.DisplayMetrics;
            return metrics.HeightPixels;
        }

    }
}
