/*
 * Shows a portrait list of buttons, one for each entry of a fixed name table, and opens the quote
 * screen for whichever button is tapped. OnCreate picks the phone or tablet layout, finds the
 * container and calls StartEverything. StartEverything calls setNames before it builds the
 * buttons, so that order must hold. Each button's Tag carries its array index, and the click
 * handler passes that index to Activity3 under the "button" extra.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;

namespace DhamaQuotes
{
    [Activity(Label = "Activity2", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class Activity2 : Activity
    {
        private LinearLayout subLayout;
        /// <summary>
        /// One less than the button count: the loop builds numberOfMonks + 1 buttons and setNames
        /// sizes the array the same way, so changing it also means changing the hard-coded indices
        /// 0 to 9.
        /// </summary>
        private int numberOfMonks;
        private string[] names;
        private bool isTablet;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState); //Always do this
            isTablet = MainActivity.IsTabletDevice(this);

            //Load Phone and Tablet layouts
            if (isTablet)
            {
                SetContentView(Resource.Layout.Layout2_Tablet);
            }
            else
            {
                SetContentView(Resource.Layout.Layout2);
            }

            numberOfMonks = 9; //This is the number of buttons
            subLayout = FindViewById<LinearLayout>(Resource.Id.linearLayout1);

            StartEverything();
        }


        //***************** MY CUSTOM UNITS ********************//

        private void StartEverything()
        {
            setNames();

           //Custom font settings
            string fontPath = "Zawgyi-One.ttf";
            Typeface typeface = Typeface.CreateFromAsset(Assets, fontPath);



            // The extra slot is index 0, so with numberOfMonks at 9 this creates 10 buttons,
            // indices 0 to 9, one per name.
            int n = numberOfMonks + 1;
            Button[] buttons = new Button[n];
            int width = subLayout.Width;
            int height = subLayout.Height;

            // With numberOfMonks at 9 each button gets one fifteenth of the raw screen height; on
            // a 1920-pixel-tall screen that is 1920 / 15 = 128 pixels.
            int myHeight = (int)(MainActivity.GetScreenHeight(this) / ( numberOfMonks + 6));
            int myWidth = (int)(MainActivity.GetScreenWidth(this) * 0.3);

            Console.WriteLine("SubLayout width and height = {0}, {1}", width, height);

            for (int i = 0; i < n; i++)
            {
                //Create a new Button
                buttons[i] = new Button(this);
                buttons[i].Text = names[i];
                // The index is stored boxed here and unboxed in buttonClickHandler, where it
                // becomes the ID Activity3 uses to choose a quote range.
                buttons[i].Tag = i;
                buttons[i].Typeface = typeface;
                buttons[i].SetHeight(myHeight);

                //Add the button to the subLayout
                subLayout.AddView(buttons[i]);

                //Assign a click event to the button
                buttons[i].Click += new EventHandler(buttonClickHandler);

                //Styling
                if (isTablet)
                {
                    buttons[i].SetTextSize(Android.Util.ComplexUnitType.Sp, 22);
                }
                else
                {

                }
            }
        }

        private void buttonClickHandler(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // The cast only succeeds because StartEverything stored an int in Tag. Activity3 maps
            // 0 to its full quote range and each of 1 to 9 to a range of its own.
            int id = (int)btn.Tag;

            Intent activity3 = new Intent(this, typeof(Activity3));
            activity3.PutExtra("button", id);
            this.StartActivity(activity3);
        }

        private void setNames()
        {
            // The array length must match the button count, or the loop in StartEverything reads
            // past its end.
            names = new string[numberOfMonks + 1];
            names[9] = "အရွင္ဆႏၵာဓိက";
            names[8] = "အရွင္ေဆကိႏၵ";
            names[7] = "ဆရာေတာ္ဦးေဇာတိက";
            names[6] = "တိပိဋကဓရ ေယာဆရာေတာ္ ";
            names[5] = " ေဒါက္တာနႏၵမာလာဘိ၀ံသ";
            names[4] = "သီတဂူဆရာေတာ္အရွင္ဉာဏိႆ     ရ";
            names[3] = " ေရႊဥမင္ဆရာေတာ္ ဘုရားႀကီး ";
            names[2] = "မင္းကြန္းဆရာေတာ္ဘုရားၾကီး";
            names[1] = "အရွင္ဇနကာဘိ၀ံသ";
            names[0] = "ဆရာေတာ္မ်ားအားလံုုး";

        }

      

    }
}
