using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Gms.Ads;
using Android.Views;
using Android.Widget;
using Mono.Data.Sqlite;
using Xunit;

namespace DhamaQuotes.Tests
{
    // The stand-in device and $HOME, where Activity3 copies the database, are process-wide: the tests
    // share one class, which xunit runs one test at a time, each with its own HOME and a phone screen.
    public class AppTests : IDisposable
    {
        // Activity2.setNames, by button index.
        static readonly string[] Names =
        {
            "ဆရာေတာ္မ်ားအားလံုုး",
            "အရွင္ဇနကာဘိ၀ံသ",
            "မင္းကြန္းဆရာေတာ္ဘုရားၾကီး",
            " ေရႊဥမင္ဆရာေတာ္ ဘုရားႀကီး ",
            "သီတဂူဆရာေတာ္အရွင္ဉာဏိႆ     ရ",
            " ေဒါက္တာနႏၵမာလာဘိ၀ံသ",
            "တိပိဋကဓရ ေယာဆရာေတာ္ ",
            "ဆရာေတာ္ဦးေဇာတိက",
            "အရွင္ေဆကိႏၵ",
            "အရွင္ဆႏၵာဓိက"
        };

        /// <summary>
        /// This is the packaged database beside the build. ShownId queries it, and the copy test
        /// compares the copy in HOME with it byte for byte.
        /// </summary>
        static readonly string Asset = Path.Combine(AppContext.BaseDirectory, "Assets", "Quotes_Zawgyi.db");

        /// <summary>
        /// A new folder is made for each test, since xunit builds a new instance of the class for
        /// every test.
        /// </summary>
        readonly string home = Directory.CreateTempSubdirectory().FullName;
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the process's HOME
        /// before the constructor replaces it.
        /// </summary>
        readonly string oldHome = Environment.GetEnvironmentVariable("HOME");

        public AppTests() => Environment.SetEnvironmentVariable("HOME", home);

        public void Dispose()
        {
            // This puts the stub's default phone back, so a tablet screen set by a test is undone
            // even when its asserts fail, because xunit calls Dispose after a failed test too.
            SetScreen(1080, 1920, 480);
            Environment.SetEnvironmentVariable("HOME", oldHome);
            Directory.Delete(home, true);
        }

        static void SetScreen(int width, int height, float dpi)
        {
            var screen = Application.Context.Resources.DisplayMetrics;
            (screen.WidthPixels, screen.HeightPixels, screen.Xdpi, screen.Ydpi) = (width, height, dpi, dpi);
        }

        /// <summary>
        /// Returns whatever is on top after the start. Without ClearTop flags, the new activity is
        /// pushed above any left by earlier tests.
        /// </summary>
        static Activity Start(Type activity, int? button = null)
        {
            var intent = new Intent(Application.Context, activity);
            // With no button given, the intent carries no extra at all, which
            // QuotesWithoutAButtonExtraShowIdZero depends on.
            if (button is int index)
                intent.PutExtra("button", index);
            Application.Context.StartActivity(intent);
            return Application.TopActivity;
        }

        /// <summary>
        /// Views are read from the current top, so after a tap that opens another screen, the new
        /// screen's views are found. An id missing from that layout gives null.
        /// </summary>
        static T Find<T>(int id) where T : View => Application.TopActivity.FindViewById<T>(id);

        static void Tap(int id) => Find<View>(id).PerformClick();

        // The ID of the row that the quote screen shows: exactly one row has its NAME and QUOTE.
        static long ShownId()
        {
            // This queries the packaged asset, not the app's copy in HOME, so the lookup does not
            // depend on what the copy holds.
            using var db = new SqliteConnection($"Data Source={Asset};Read Only=True");
            db.Open();
            using var cmd = db.CreateCommand();
            cmd.CommandText = "SELECT ID FROM QUOTES WHERE NAME = @name AND QUOTE = @quote";
            cmd.Parameters.AddWithValue("@name", Find<TextView>(Resource.Id.txtName).Text);
            cmd.Parameters.AddWithValue("@quote", Find<TextView>(Resource.Id.textView1).Text);
            var ids = new List<long>();
            using var reader = cmd.ExecuteReader();
            while (reader.Read())
                ids.Add(reader.GetInt64(0));
            // Assert.Single fails on zero or several matches, so a cut, joined or mismatched name
            // and quote fails here.
            return Assert.Single(ids);
        }

        [Fact]
        public void SplashOpensTheMainScreenOnceAfterItsDelayAndBackLeaves()
        {
            var before = Application.TopActivity;
            int mains = 0;
            // The count uses Interlocked, since ActivityStarted is raised on whichever thread
            // starts the activity, and the splash's delayed start need not run on the test's
            // thread.
            Action<Activity> count = activity => { if (activity is MainActivity) Interlocked.Increment(ref mains); };
            Application.ActivityStarted += count;
            try
            {
                Start(typeof(LauncherActivity));
                Start(typeof(AboutActivity)).OnBackPressed(); // the splash is resumed within its delay
                Assert.IsType<LauncherActivity>(Application.TopActivity);
                // The test polls for up to 10 s, then waits 500 ms more, so that a second,
                // duplicate start of MainActivity would be counted before mains is checked.
                var clock = System.Diagnostics.Stopwatch.StartNew();
                while (Application.TopActivity is not MainActivity && clock.Elapsed < TimeSpan.FromSeconds(10))
                    Thread.Sleep(50);
                Thread.Sleep(500);
                Assert.IsType<MainActivity>(Application.TopActivity).OnBackPressed();
                // The stack was before, Launcher, Main. Back on Main can only leave before on top
                // if the splash has already finished itself.
                Assert.Same(before, Application.TopActivity);
                Assert.Equal(1, mains);
            }
            finally
            {
                // The event is static, so the handler is removed; otherwise it would keep counting
                // starts in later tests.
                Application.ActivityStarted -= count;
            }
        }

        [Fact]
        public void MainScreenShowsItsTextAndAdAndOpensTheChooserAndAbout()
        {
            Start(typeof(MainActivity));
            Assert.StartsWith("\nျမန္မာျပည္မွ ေက်းဇူးရွင္", Find<TextView>(Resource.Id.txtInfo).Text);
            Assert.Equal("ဆရာေတာ္မ်ားေရြးခ်ယ္ရန္", Find<Button>(Resource.Id.button1).Text);
            // In the stub, only LoadAd sets Request, so a non-null value means the screen asked
            // for an ad.
            Assert.NotNull(Find<AdView>(Resource.Id.adView).Request);
            Tap(Resource.Id.button1);
            Assert.IsType<Activity2>(Application.TopActivity);

            // A fresh MainActivity is pushed above the chooser, since nothing resets the stack.
            Start(typeof(MainActivity));
            Tap(Resource.Id.btnInfo);
            Assert.IsType<AboutActivity>(Application.TopActivity);
        }

        [Fact]
        public void ChooserListsTheTeachersAndPassesTheTappedIndex()
        {
            Start(typeof(Activity2));
            var list = Find<LinearLayout>(Resource.Id.linearLayout1);
            // The sequences are compared by count and order, so the list must hold exactly these
            // ten buttons in this order.
            Assert.Equal(Names, Enumerable.Range(0, list.ChildCount).Select(i => ((Button)list.GetChildAt(i)).Text));
            // Tapping the eighth button and expecting 7 in the extra shows that the index passed
            // is zero-based.
            list.GetChildAt(7).PerformClick();
            var quotes = Assert.IsType<Activity3>(Application.TopActivity);
            Assert.Equal(7, quotes.Intent.GetIntExtra("button", -1));
        }

        [Fact]
        public void QuotesShowRowsOfTheChosenTeacher()
        {
            // ShownId alone is the check here: the shown name and quote must match exactly one
            // row.
            var quotes = Start(typeof(Activity3), 7);
            ShownId();
            Assert.Equal(Names[7].Trim(), Find<TextView>(Resource.Id.txtName).Text);
            var root = ((ViewGroup)quotes.FindViewById(Android.Resource.Id.Content)).GetChildAt(0);
            // Any of the five backgrounds passes, so the test does not depend on which one is
            // picked.
            Assert.Contains(root.Background.Name, new[] { "BG1", "BG2", "BG3", "BG4", "BG5" });

            Tap(Resource.Id.btnNext);
            ShownId();
            Assert.Equal(Names[7].Trim(), Find<TextView>(Resource.Id.txtName).Text);
            Tap(Resource.Id.btnBack);
            Assert.IsType<MainActivity>(Application.TopActivity);

            // Index 0 must also show a single existing row.
            Start(typeof(Activity3), 0);
            ShownId();
        }

        [Fact]
        public void QuotesWithoutAButtonExtraShowIdZero()
        {
            Start(typeof(Activity3));
            // Without the extra, the screen shows the row whose ID is 0.
            Assert.Equal(0, ShownId());
        }

        // An asset whose reads fail after its first 4 KB, as an I/O error partway through the copy would.
        class FailingAsset : MemoryStream
        {
            public FailingAsset(byte[] data) : base(data) { }

            /// <summary>
            /// The check is on where a read starts. A first Read at 0 with an 81920-byte buffer
            /// returns up to 81920 bytes, and the next Read then starts at or past 4096 and throws.
            /// With a 1024-byte buffer, the reads at 0, 1024, 2048 and 3072 succeed and the one at
            /// 4096 throws.
            /// </summary>
            public override int Read(byte[] buffer, int offset, int count) =>
                Position < 4096 ? base.Read(buffer, offset, count) : throw new IOException("read error");
        }

        [Fact]
        public void QuotesCopyTheDatabaseOnceAndReportABrokenCopy()
        {
            string copy = Path.Combine(home, "Quotes_Zawgyi.db");
            // Opener is static, so the real one is kept here and put back in the finally block,
            // even if the assert fails.
            var open = AssetManager.Opener;
            AssetManager.Opener = name => new FailingAsset(File.ReadAllBytes(Asset));
            try
            {
                Assert.Throws<IOException>(() => Start(typeof(Activity3), 7));
            }
            finally
            {
                AssetManager.Opener = open;
            }
            // A clean start after the failure must copy again, so the partial file from the failed
            // read was not taken as a finished copy.
            Start(typeof(Activity3), 7);
            Assert.Equal(File.ReadAllBytes(Asset), File.ReadAllBytes(copy));

            // Overwriting the copy and starting again checks that an existing copy is not
            // replaced. The error shows in txtName instead of throwing, and the screen stays open.
            File.WriteAllText(copy, "not a database");
            Start(typeof(Activity3), 7);
            Assert.StartsWith("Sqlite error: ", Find<TextView>(Resource.Id.txtName).Text);
            Assert.IsType<Activity3>(Application.TopActivity);
            Assert.Equal("not a database", File.ReadAllText(copy));
        }

        [Fact]
        public void AboutShowsItsTextAndGoesBackToTheMainScreen()
        {
            Start(typeof(AboutActivity));
            Assert.Equal("ဓမၼလက္ေဆာင္ စာစုမ်ား", Find<TextView>(Resource.Id.txtTitle).Text);
            Assert.StartsWith("Dhamma Quotes application", Find<TextView>(Resource.Id.txtInfo).Text);
            Tap(Resource.Id.button1);
            Assert.IsType<MainActivity>(Application.TopActivity);
        }

        [Fact]
        public void TabletScreensUseTheirTextSizes()
        {
            // In inches, the default phone is 2.25 by 4 (1080 and 1920 at 480 dpi), and this
            // tablet is 5 by 8 (1600 and 2560 at 320 dpi).
            Assert.False(MainActivity.IsTabletDevice(Application.Context));
            SetScreen(1600, 2560, 320);
            Assert.True(MainActivity.IsTabletDevice(Application.Context));

            Start(typeof(MainActivity));
            // Each screen started on the tablet must size its text at 22 sp.
            Assert.Equal(22, Find<TextView>(Resource.Id.txtInfo).TextSize);
            Start(typeof(Activity2));
            Assert.Equal(22, ((Button)Find<LinearLayout>(Resource.Id.linearLayout1).GetChildAt(0)).TextSize);
            Start(typeof(Activity3), 7);
            Assert.Equal(22, Find<TextView>(Resource.Id.textView1).TextSize);
            Start(typeof(AboutActivity));
            Assert.Equal(22, Find<TextView>(Resource.Id.txtTitle).TextSize);
        }
    }
}
