namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A banner's size; SmartBanner spans the screen's width at a height set by the device.
    /// </summary>
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();

        private AdSize()
        {
        }
    }
}
