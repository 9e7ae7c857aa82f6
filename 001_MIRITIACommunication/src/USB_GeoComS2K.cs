using USBDrivers;

namespace MIRITIA.Communication
{
    /// <summary>
    /// USB link through the GeoCOM driver.
    /// </summary>
    public class USB_GeoComS2K : USBDriverLink
    {
        public USB_GeoComS2K()
            : base(new GeoComS2K())
        {
        }
    }
}
