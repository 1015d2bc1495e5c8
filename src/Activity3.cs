/*
 * Displays one quote at a time for the button index passed in by Activity2, reading the quote by
 * ID from a bundled SQLite database. StartHere loads the layout, starts an ad request, styles the
 * two text views and wires the buttons, then runs the first query. Each query, whether the first
 * or one from Next, picks a random ID within the range tied to nameID and switches to a random
 * background. On first use it copies the database from assets into the personal folder, then reads
 * the row. The Random instance, nameID and randNum are shared across all queries for the life of
 * the activity.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using System.IO;
using System.Data;
using Mono.Data.Sqlite;
using Android.Gms.Ads;
using Android.Graphics;

namespace DhamaQuotes
{
    [Activity(Label = "Activity3", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class Activity3 : Activity
    {
        protected AdView mAdView;
        /// <summary>
        /// One instance serves both the ID pick and the background pick, so each Next tap draws
        /// from the same sequence.
        /// </summary>
        private Random rand = new Random();
        /// <summary>
        /// randNum holds the last picked quote ID and is left unchanged when nameID matches no
        /// case, so the next query reuses it; nameID is the button index from the intent.
        /// </summary>
        private int randNum, nameID;
        private bool isTablet;

        private TextView quoteView, txtName;
        private Android.Views.View rootView;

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
            isTablet = MainActivity.IsTabletDevice(this);
            StartHere();
        }

        private void StartHere()
        {
            // Returns -1 when the intent has no "button" extra, and -1 matches no case in
            // getRandomNumberBasedOnNameID.
            int id = this.Intent.GetIntExtra("button", -1);
            string msg = string.Format("Button ID = {0}", id);

            nameID = id;


            //Set font
            Typeface typeface = Typeface.CreateFromAsset(Assets, "Zawgyi-One.ttf");

            //Load Phone and Tablet layouts
            if (isTablet)
            {
                SetContentView(Resource.Layout.Layout3_Tablet);
            }
            else
            {
                SetContentView(Resource.Layout.Layout3);

            }

            //Get main rootview layout
            rootView = ((ViewGroup)FindViewById(Android.Resource.Id.Content)).GetChildAt(0);

            //Attach AdView with AdView Object
            mAdView = FindViewById<AdView>(Resource.Id.adView);

            //Create AdRequest Object
            var adRequestBuilder = new AdRequest.Builder();
            var adRequest = adRequestBuilder.Build();

            // The ad loads asynchronously, so the rest of StartHere and the first query do not
            // wait for it.
            mAdView.LoadAd(adRequest);


            //Setup TextView
            txtName = FindViewById<TextView>(Resource.Id.txtName);
            txtName.Typeface = typeface;
            txtName.TextAlignment = TextAlignment.Center;
            txtName.Gravity = GravityFlags.Center;
            txtName.SetTextColor(Color.Cyan);

            // This placeholder shows only until a query returns a row, which overwrites it with
            // the NAME column.
            txtName.Text = msg;

            if (isTablet)
            {
                txtName.SetTextSize(Android.Util.ComplexUnitType.Sp, 22);
            }
            else
            {
                txtName.SetTextSize(Android.Util.ComplexUnitType.Sp, 18);
            }


            quoteView = FindViewById<TextView>(Resource.Id.textView1);
            quoteView.Typeface = typeface;
            quoteView.VerticalScrollBarEnabled = true;

            if (isTablet)
            {
                quoteView.SetTextSize(Android.Util.ComplexUnitType.Sp, 22);
            }
            else
            {
                quoteView.SetTextSize(Android.Util.ComplexUnitType.Sp, 18);
            }

            // Shown until a query finds a row for the chosen ID; if none is found, this text
            // stays.
            quoteView.Text = "သေဘာထား ကြဲလြဲမႈ ဆိုတာ ဓမၼတာ အတိုင္း ေလာကမွာ ရွိတာ မ်ိဳးေပါ့။ သူ႕ဘက္ ကိုယ့္ဘက္ ေျပာစရာ ရွိတာေတာ့ ေျပာရမွာေပါ့။ ဒါေပမယ့္ ငယ္သူက ၾကီးသူနဲ႔ ေျပာၾကတဲ့ အခါ သေဘာထား ကြဲလြဲမႈပင္ ျဖစ္ေစကာမူ ' ဂါရေ၀ါစ'နဲ႔ ေျပာရတယ္။ ၾကီးသူ ကလည္း ငယ္သူနဲ႕ေျပာၾကတဲ့ အခါ သေဘာထား ကြဲလြဲခ်က္ပင္ ျဖစ္ေစ ကာမူ ငါအၾကီးပဲ ဆိုျပီး အထက္စီး ကေန မေျပာရဘူး။ ' နိ၀ါေတာစ ' နဲ႔ ေၿပာရတယ္။ အခ်ိန္တုိင္း မိမိကုိယ္ကုိ ေမးပါ။ အခု အခ်ိန္မွာ ငါဘာ ရေနသလဲ။ ကုသိုလ္လား၊ ဥစၥာလား၊ ပညာ လားေပါ့။ ဒီသုံးခု တစ္ခုမွ ရမေနဘူး ဆုိရင္ အဲဒါ အခ်ိန္ကုိ ျဖဳန္းတာပဲ။ အခ်ိန္ကုိ ျဖဳန္းတယ္ ဆုိတာ မိမိ လူ႔ဘ၀ေနရမယ့္ အသက္ေတြကုိ ျဖဳန္းပစ္ရာ ေရာက္တယ္ ဆုိတာကုိ လူသားတုိင္း သတိထား သင့္တယ္။";

            //Setup button with click handler
            Button btnBack = FindViewById<Button>(Resource.Id.btnBack);
            btnBack.Click += ( e, r ) =>
                    {
                        var mainActivity = new Intent(this, typeof(MainActivity));
                        // Goes back to the open main screen instead of stacking a new one on top.
                        mainActivity.AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
                        this.StartActivity(mainActivity);
                    };

            //Setup button with click handler Next
            Button btnNext = FindViewById<Button>(Resource.Id.btnNext);
            btnNext.Click += (e, r) =>
                    {
                        // Resets the scroll position so the next quote starts at the top instead
                        // of at the old offset.
                        ScrollView scrollView = FindViewById<ScrollView>(Resource.Id.scrollView1);
                        scrollView.ScrollTo(0, 0);

                        QueryDataFromDatabase();
                    };



            // The first quote loads at once, so the screen shows a database row without waiting
            // for Next.
            QueryDataFromDatabase();

        }//EndStartHere






        /// <summary>
        /// Random.Next excludes its upper bound, so the ranges meet without overlap: case 7 gives 0
        /// to 293, case 9 gives 294 to 460, and so on until case 4 ends at 916. Case 0 spans 0 to
        /// 916, the union of them all. Any other nameID, including -1, leaves randNum as it was.
        /// </summary>
        private void getRandomNumberBasedOnNameID()
        {
            switch (nameID)
            {
                case 7:
                    randNum = rand.Next(0, 294);
                    break;

                case 9:
                    randNum = rand.Next(294, 461);
                    break;

                case 1:
                    randNum = rand.Next(461, 526);
                    break;

                case 2:
                    randNum = rand.Next(526, 549);
                    break;

                case 8:
                    randNum = rand.Next(549, 604);
                    break;

                case 3:
                    randNum = rand.Next(604, 645);
                    break;

                case 5:
                    randNum = rand.Next(645, 801);
                    break;

                case 6:
                    randNum = rand.Next(801, 877);
                    break;

                case 4:
                    randNum = rand.Next(877, 917);
                    break;

                case 0: //0:Default
                    randNum = rand.Next(0, 917);
                    break;

                default:
                    break;
            }
        }

        private void switchRandomBG()
        {

            // Next(1, 6) returns 1 to 5, and each value picks the background drawable with that
            // number.
            switch (rand.Next(1, 6))
            {
                case 1:
                    rootView.SetBackgroundResource(Resource.Drawable.BG1);

                    break;
                case 2:
                    rootView.SetBackgroundResource(Resource.Drawable.BG2);


                    break;
                case 3:
                    rootView.SetBackgroundResource(Resource.Drawable.BG3);


                    break;
                case 4:
                    rootView.SetBackgroundResource(Resource.Drawable.BG4);


                    break;
                case 5:
                    rootView.SetBackgroundResource(Resource.Drawable.BG5);


                    break;

                default:

                    rootView.SetBackgroundResource(Resource.Drawable.BG1);


                    break;
            }

        }


        /// <summary>
        /// Each call draws a new ID and background, makes sure the database file exists, then reads
        /// the row with that ID. The connection is opened and closed on every call, and the finally
        /// block closes it even when the query throws.
        /// </summary>
        private void QueryDataFromDatabase()
        {
        

            getRandomNumberBasedOnNameID();

            switchRandomBG();

            //Query the Database
            var documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            var dbPath = System.IO.Path.Combine(documentsPath, "Quotes_Zawgyi.db");



            //Create the database if it doesn't exist
            if (!File.Exists(dbPath))
            {
                // The existence check is repeated below, so the else branch reports a missing file
                // if the copy did not create one.
                CopyDatabase("Quotes_Zawgyi.db");
            }



            if (File.Exists(dbPath))
            {
                SqliteConnection sqlite = new SqliteConnection($"Data Source = {dbPath};");

                try
                {
                    sqlite.Open();

                    using (IDbCommand cmd = sqlite.CreateCommand())
                    {
                        // The ID is bound as a parameter rather than written into the SQL text.
                        cmd.CommandText = "SELECT * FROM [QUOTES] WHERE ID = @id";
                        IDbDataParameter idParam = cmd.CreateParameter();
                        idParam.ParameterName = "@id";
                        idParam.Value = randNum;
                        cmd.Parameters.Add(idParam);



                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            // If several rows share the ID, the last one read wins; if none match,
                            // both views keep their previous text.
                            while (reader.Read())
                            {
                                txtName.Text = string.Format("{0}", reader["NAME"]);
                                quoteView.Text = string.Format("{0}", reader["QUOTE"]);

                            }
                        }
                    }

                }
                catch (Exception e)
                {
                    // The error is shown in the name view instead of propagating, so the quote
                    // view keeps its earlier text.
                    txtName.Text = string.Format("Sqlite error: {0}", e.Message);

                }
                finally
                {
                    sqlite.Close();
                    sqlite.Dispose();
                    sqlite = null;
                }

            }
            else
            {

                txtName.Text = "Database file does not exist!";


            }
        }

        /// <summary>
        /// Streams the named asset into the personal folder in 1024-byte chunks. An existing file
        /// is left untouched, so a changed asset does not replace a database that was already
        /// copied.
        /// </summary>
        private void CopyDatabase(string dataBaseName)
        {
            var documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            var dbPath = System.IO.Path.Combine(documentsPath, dataBaseName);


            //Check if it already exists
            if (!File.Exists(dbPath))
            {
                //CopyDatabase from stream
                Stream inputStream = Assets.Open(dataBaseName);
                // Copied to a temporary file that is moved into place only when complete, so a
                // failed copy leaves no partial database and is done again on the next run.
                FileStream outputStream = new FileStream(dbPath + ".tmp", System.IO.FileMode.Create);

                //Prepare 
                int length = 1024;
                // FileMode.Create above overwrites any .tmp left by an earlier interrupted copy,
                // so the copy starts clean.
                byte[] outPut = new byte[length];
                int size = outPut.Length;
                int sizeRead;

                // Read returns 0 at the end of the stream. Only sizeRead bytes are written, so a
                // short final chunk, say 300 of 1024, writes just those 300.
                while ((sizeRead = inputStream.Read(outPut, 0, size)) > 0)
                {
                    //Write from Inputstream to outputstream
                    outputStream.Write(outPut, 0, sizeRead);
                }

                outputStream.Flush();
                outputStream.Close();
                inputStream.Close();
                // File.Move throws if the destination already exists, and the check at the top of
                // this method rules that out.
                File.Move(dbPath + ".tmp", dbPath);


            }
        }




    }
}
