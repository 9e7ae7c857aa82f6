/*
 * Drives a vendor UsbDriver through the USB base class. Open connects to the first device the
 * driver lists and records success in the inherited m_Init flag. Send, SendAndWait and Close check
 * that flag before touching the driver. SendAndWait passes the reply string through
 * Common.StringToByteArray into DataReceived.
 */
using USBDrivers;

namespace MIRITIA.Communication
{
    /// <summary>
    /// USB link through a vendor driver. The answer to SendAndWait is read back before it returns.
    /// </summary>
    public abstract class USBDriverLink : USB
    {
        private UsbDriver m_Driver;

        protected USBDriverLink(UsbDriver driver)
        {
            m_Driver = driver;
            m_DllExists = true;
        }

        public override bool Open()
        {
            if (m_DllExists && !m_Init)
            {
                string[] devices = m_Driver.Devices();
                // Opens only when the driver lists at least one device; once m_Init is set, later
                // calls return true without reopening.
                m_Init = devices.Length > 0 && m_Driver.Open(devices[0]);
            }
            return m_Init;
        }

        public override void Close()
        {
            if (m_Init)
            {
                m_Driver.Close();
                m_Init = false;
            }
        }

        public override void Send(string command)
        {
            if (m_Init) m_Driver.Write(command);
        }

        public override void SendAndWait(string command)
        {
            if (m_Init)
            {
                m_Driver.Write(command);
                byte[] data = Common.StringToByteArray(m_Driver.Read());
                DataReceived(data, data.Length);
            }
        }
    }
}
