/*
 * Loads and shows a full-screen ad through a platform client. The constructor gets a client from
 * GoogleMobileAdsClientFactory with itself as the listener and creates the ad for the unit id.
 * LoadAd, IsLoaded and Show each forward to that client. Its callbacks arrive through the explicit
 * IAdListener methods, which raise the public events with this ad as sender.
 */
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A full-screen ad, loaded ahead and shown once IsLoaded; the platform's interstitial client
    /// reports back through this object's IAdListener methods, each raising its event.
    /// </summary>
    public class InterstitialAd : IAdListener
    {
        private IGoogleMobileAdsInterstitialClient client;

        public event EventHandler<EventArgs> AdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public event EventHandler<EventArgs> AdOpened;
        public event EventHandler<EventArgs> AdClosing;
        public event EventHandler<EventArgs> AdClosed;
        public event EventHandler<EventArgs> AdLeftApplication;

        public InterstitialAd(string adUnitId)
        {
            client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient(this);
            client.CreateInterstitialAd(adUnitId);
        }

        public void LoadAd(AdRequest request)
        {
            // Handlers attached after this call can miss a result that the client reports during
            // it.
            client.LoadAd(request);
        }

        public bool IsLoaded()
        {
            // The client is asked on each call and nothing is cached here, so the answer follows
            // the latest load.
            return client.IsLoaded();
        }

        public void Show()
        {
            client.ShowInterstitial();
        }

        void IAdListener.FireAdLoaded() { AdLoaded?.Invoke(this, EventArgs.Empty); }

        void IAdListener.FireAdFailedToLoad(string message)
        {
            // The failure text reaches handlers as AdFailedToLoadEventArgs.Message; with no
            // handler attached nothing happens.
            AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = message });
        }

        void IAdListener.FireAdOpened() { AdOpened?.Invoke(this, EventArgs.Empty); }

        void IAdListener.FireAdClosing() { AdClosing?.Invoke(this, EventArgs.Empty); }

        void IAdListener.FireAdClosed() { AdClosed?.Invoke(this, EventArgs.Empty); }

        void IAdListener.FireAdLeftApplication() { AdLeftApplication?.Invoke(this, EventArgs.Empty); }
    }
}
