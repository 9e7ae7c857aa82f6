namespace MIRITIA.MobileDeviceSync
{
    /// <summary>
    /// A field controller has been connected.
    /// </summary>
    public delegate void EventHandler_DevicePlugged();

    /// <summary>
    /// The field controller has been disconnected.
    /// </summary>
    public delegate void EventHandler_DeviceUnPlugged();
}
