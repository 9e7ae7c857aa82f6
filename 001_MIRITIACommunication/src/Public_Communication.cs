using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MIRITIA.Communication
{
    /// <summary>
    /// Only the first iLength bytes of data are valid.
    /// </summary>
    public delegate void EventHandler_OnReceivedData(byte[] data, int iLength);
    public delegate bool EventHandler_OnCheckEndReceive(byte[] data, int iLength);
    public delegate void EventHandler_OnTimeout();

    /// <summary>
    /// A value type, so a default instance has both fields null.
    /// </summary>
    public struct BluetoothDevice
    {
        public string DeviceName;
        public string Address;
    }

    public enum CommunicationType
    {
        None = 0,
        Serial = 1,       // Windows SerialPort
        BlueTooth = 2,    // Windows Mobile SerialPort & PC bluetooth support
        File = 3,         // use FileStream
        USB_GeoComS2K = 4, // USB directamente sobre Geocom
        USB_USTMDev = 5,   // USB sobre Ustmd.Lib
        TCPIP = 6,         // controller cradle, no port settings
        External = 7,      // files of the controller itself, no port settings
        COM = Serial,
        USB = Serial,
        Bluetooth = BlueTooth,
        BLUETOOTH = BlueTooth,
        Cradle = TCPIP,
        DownLink = TCPIP,
        Local = External,
        XPState = External,
    }
}
