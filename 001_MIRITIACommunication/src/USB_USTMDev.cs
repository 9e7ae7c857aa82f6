using USBDrivers;

namespace MIRITIA.Communication
{
    /// <summary>
    /// USB link through the Ustmd.Lib driver.
    /// </summary>
    public class USB_USTMDev : USBDriverLink
    {
        public USB_USTMDev()
            : base(new Ustmd())
        {
        }
    }
}
