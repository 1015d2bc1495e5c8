// Stand-in for the Google Mobile Ads binding (Android.Gms.Ads): there is no ad network here, so a
// banner records the request it was given and serves no ad.
using Android.Content;
using Android.Views;

namespace Android.Gms.Ads
{
    public class AdView : View
    {
        public AdView(Context context) : base(context) { }

        /// <summary>The last request that LoadAd was given; null until then.</summary>
        public AdRequest? Request { get; private set; }

        public void LoadAd(AdRequest adRequest) => Request = adRequest;
    }

    public class AdRequest
    {
        AdRequest() { }

        public class Builder
        {
            public AdRequest Build() => new();
        }
    }

    public abstract class AdListener
    {
        public virtual void OnAdClosed() { }
    }
}
