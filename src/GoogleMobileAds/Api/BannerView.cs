/*
 * Puts a banner on screen through a platform client. The constructor asks
 * GoogleMobileAdsClientFactory for a client, passing itself as the listener, then creates the
 * banner at once with the unit id, size and position. LoadAd and Show forward to that client. The
 * client reports back through the explicit IAdListener methods, each raising the matching public
 * event with this view as sender.
 */
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A banner ad, shown through the platform's banner client; the client reports back through
    /// this object's IAdListener methods, each raising its event.
    /// </summary>
    public class BannerView : IAdListener
    {
        private IGoogleMobileAdsBannerClient client;

        public event EventHandler<EventArgs> AdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public event EventHandler<EventArgs> AdOpened;
        public event EventHandler<EventArgs> AdClosing;
        public event EventHandler<EventArgs> AdClosed;
        public event EventHandler<EventArgs> AdLeftApplication;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsBannerClient(this);
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request)
        {
            // Handlers attached after this call can miss a result that the client reports during
            // it.
            client.LoadAd(request);
        }

        public void Show()
        {
            client.ShowBannerView();
        }

        /// <summary>
        /// With no handler attached the event is null, and the call does nothing.
        /// </summary>
        void IAdListener.FireAdLoaded() { AdLoaded?.Invoke(this, EventArgs.Empty); }

        void IAdListener.FireAdFailedToLoad(string message)
        {
            AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = message });
        }

        void IAdListener.FireAdOpened() { AdOpened?.Invoke(this, EventArgs.Empty); }

        void IAdListener.FireAdClosing() { AdClosing?.Invoke(this, EventArgs.Empty); }

        void IAdListener.FireAdClosed() { AdClosed?.Invoke(this, EventArgs.Empty); }

        void IAdListener.FireAdLeftApplication() { AdLeftApplication?.Invoke(this, EventArgs.Empty); }
    }
}
