/*
 * Shows a portrait-only about screen: it picks a tablet or phone layout, loads a banner ad, styles
 * a title and an info text with a font from the app's assets, and wires a button back to the main
 * screen. The tablet check decides both the layout and the text sizes, so both layouts need the
 * adView, txtTitle, txtInfo and button1 ids.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Gms.Ads;
using Android.Graphics;
using Android.Util;

namespace DhamaQuotes
{
    [Activity(Label = "AboutActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class AboutActivity : Activity
    {
        protected AdView mAdView;
        TextView txtInfo;
        TextView txtTitle;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Loaded before any view exists so that both text views can be given it; the Burmese
            // text below is shown with this font.
            Typeface tf = Typeface.CreateFromAsset(Assets, "Zawgyi-One.ttf");
            // Read once and used twice: for the layout choice here and for the text sizes further
            // down.
            bool isTablet = MainActivity.IsTabletDevice(this);

            if (isTablet)
            {
                SetContentView(Resource.Layout.About_Tablet);
            }
            else
            {
                SetContentView(Resource.Layout.About);
            }
            // FindViewById gives null if the chosen layout lacks this id, and the LoadAd call
            // below would then throw.
            this.mAdView = this.FindViewById<AdView>(Resource.Id.adView);
            AdRequest adRequest = new AdRequest.Builder().Build();
            mAdView.LoadAd(adRequest);

            txtTitle = FindViewById<TextView>(Resource.Id.txtTitle);
            txtTitle.Typeface = tf;
            txtTitle.TextAlignment = TextAlignment.Center;
            txtTitle.Gravity = GravityFlags.Center;
            txtTitle.SetTextColor(Color.Cyan);
            txtTitle.Text = "ဓမၼလက္ေဆာင္ စာစုမ်ား";

            txtInfo = FindViewById<TextView>(Resource.Id.txtInfo);
            txtInfo.Typeface = tf;
            txtInfo.VerticalScrollBarEnabled = true;

            // Sizes are in scaled pixels, so they also follow the user's font-size setting;
            // tablets get 22 for the title and 21 for the info, phones 18 for both.
            if (isTablet)
            {
                txtTitle.SetTextSize(ComplexUnitType.Sp, 22);
                txtInfo.SetTextSize(ComplexUnitType.Sp, 21);
            }
            else
            {
                txtTitle.SetTextSize(ComplexUnitType.Sp, 18);
                txtInfo.SetTextSize(ComplexUnitType.Sp, 18);
            }
            txtInfo.Text =
            "Dhamma Quotes application ေလးကို ျမန္မာမ်ား အားလံုးအတြက္ ရည္ရြယ္ျပီး ေရးသား ထုတ္လုပ္ထားျခင္း ျဖစ္ပါသည္။ "+
            "အထူးသျဖင့္ စိတ္မၾကည္လင္တဲ့ အခါ၊ စိတ္ပင္ပန္းတဲ့ အခါေတြမွာ ဒီ ဓမၼ စာစုေလးေတြကို ဖတ္ရင္ စိတ္ကို သက္သာေစပါတယ္။ "+
            "ေအးခ်မ္း ေစပါတယ္။ သဒၵါတရားကို တက္ေစပါတယ္။ ဒီ application ေလးက မိတ္ေဆြတို႔ကို အက်ိဳးမ်ားေစမယ္လိ႔ု ယံုၾကည္ပါတယ္။ "+
            "ဒီ application ေလးမွာ ပါတဲ့ ဓမၼ စာစုမ်ားကို "+
            "Young Buddhist Association (https://www.facebook.com/youngbuddhistassociation.mm)၊ "+
            "ဆရာေတာ္မ်ားရဲ႕ တရားေတာ္မ်ား နဲ႔ စာအုပ္ အခ်ိဳ႕တုိ႔မွ ရယူထားပါတယ္။ "+
            "\n\n"+
            "Developer ၏ website လိပ္စာမွာ wwww.quotesdev.example ျဖစ္ျပီး၊ email ျဖင့္ "+
            "ဆက္သြယ္ လိုုပါက support@quotesdev.example "+
            "သိုု႔ ဆက္သြယ္ ႏိုုင္ပါသည္။";


            Button btn = FindViewById<Button>(Resource.Id.button1);
            btn.Click += delegate
            {

                // Goes back to the open main screen instead of stacking a new one on top.
                var mainActivity = new Intent(this, typeof(MainActivity));
                // ClearTop finishes the activities above an existing MainActivity, this one
                // included, and SingleTop hands the intent to that instance without recreating it;
                // with no MainActivity in the stack a new one starts.
                mainActivity.AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
                StartActivity(mainActivity);
            };
        }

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
    }
}
