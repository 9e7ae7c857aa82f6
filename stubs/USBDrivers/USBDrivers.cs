// Stand-in for the vendor USB instrument drivers (GeoCOM S2K, Ustmd.Lib) written from the program's callers: device enumeration finds no device.
using System;

namespace USBDrivers
{
    public abstract class UsbDriver
    {
        // No instrument is attached to this machine.
        public string[] Devices()
        {
            return new string[0];
        }

        public bool Open(string device)
        {
            return Array.IndexOf(Devices(), device) >= 0;
        }

        public void Close()
        {
        }

        public void Write(string command)
        {
            throw new InvalidOperationException("No USB device open.");
        }

        public string Read()
        {
            throw new InvalidOperationException("No USB device open.");
        }
    }

    public class GeoComS2K : UsbDriver
    {
    }

    public class Ustmd : UsbDriver
    {
    }
}
