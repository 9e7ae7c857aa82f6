/*
 * Wraps a BlueTools Bluetooth link to a remote serial-port service. Open connects to a device by
 * address, bonds with the PIN if one is given, and takes the first discovered serial-port
 * service's stream. It then starts an asynchronous read loop in which readCallback passes each
 * received chunk to the OnDataReceived subscribers and starts the next read. WriteData allows one
 * asynchronous write at a time, tracked by bBeginWrite, which writeCallback clears. Close and
 * Dispose close the stream, and Dispose(true) also calls Communication.DisposeBTManager.
 */
using System;

using System.Windows.Forms;
using System.IO;
using Franson.BlueTools;

namespace MIRITIA.Communication
{
    internal class Bluetooth
    {
        /// <summary>
        /// Size of the shared receive buffer, so a single read hands subscribers at most 1024
        /// bytes.
        /// </summary>
        private const int BUFFER_SIZE = 1024;
        /// <summary>
        /// Makes Dispose do its cleanup only once, whether it is called directly or from the
        /// finalizer.
        /// </summary>
        private bool m_bDisposed;

        // variables privadas
        private Network m_network;
        private Stream m_stream;
        private RemoteService m_service;
        /// <summary>
        /// Receive buffer allocated in the constructors and passed to every BeginRead; the next
        /// read refills it only after the handlers have returned.
        /// </summary>
        private byte[] m_btInput;
        private EventHandler_OnReceivedData OnReceivedData_;
        private string m_DeviceName;
        private string m_Address;
        private string m_PIN;
        /// <summary>
        /// True from the moment a write is started until writeCallback completes it; WriteData
        /// checks it to keep a single write pending.
        /// </summary>
        private bool bBeginWrite;

        // propiedades publicas
        public string DeviceName
        {
            get
            {
                return m_DeviceName;
            }
        }
        public string Address
        {
            get
            {
                return m_Address;
            }
        }
        public string PIN
        {
            get
            {
                return m_PIN;
            }
        }

        /// <summary>
        /// Device name, address and PIN stay empty here. Only the other constructor sets them, and
        /// Open uses its own arguments without storing them.
        /// </summary>
        public Bluetooth()
        {
            try
            {
                License license = new License();
                license.LicenseKey = "BLUETOOLS-LICENSE-KEY";

                m_network = null;
                m_stream = null;
                m_service = null;
                m_DeviceName = "";
                m_Address = "";
                m_PIN = "";
                m_btInput = new byte[BUFFER_SIZE];
                OnReceivedData_ = null;   // El puntero al callback para eventos.
                bBeginWrite = false;
            }
            catch (System.Exception e)
            {
            }
        }

        public Bluetooth(string DeviceName, string Address, string PIN)
        {
            try
            {
                License license = new License();
                license.LicenseKey = "BLUETOOLS-LICENSE-KEY";

                m_network = null;
                m_stream = null;
                m_service = null;
                m_DeviceName = DeviceName;
                m_Address = Address;
                m_PIN = PIN;
                m_btInput = new byte[BUFFER_SIZE];
                OnReceivedData_ = null;   // El puntero al callback para eventos.
                bBeginWrite = false;
            }
            catch (System.Exception e)
            {
            }
        }

        /// <summary>
        /// Handlers receive the buffer and the byte count of each completed read. Only the first
        /// iLength bytes are valid, and a count of 0 is delivered once when the link closes.
        /// </summary>
        public event EventHandler_OnReceivedData OnDataReceived
        {
            add
            {
                OnReceivedData_ += value;
            }
            remove
            {
                OnReceivedData_ -= value;
            }
        }

        // Destructor.
        ~Bluetooth()
        {
            Dispose(false);
        }

        /// <summary>
        /// The finalizer passes false, so only the stream is released. Passing true also releases
        /// the shared manager through Communication.DisposeBTManager. m_network is kept.
        /// </summary>
        public void Dispose(bool bFinalDispose)
        {
            // Check to see if Dispose has already been called.
            if (!m_bDisposed)
            {
                // Close the stream if opened.
                if (m_stream != null)
                {
                    m_stream.Close();
                }
                m_stream = null;
                m_service = null;
                if (bFinalDispose == true)
                {
                    Communication.DisposeBTManager();
                }
                // Mark the object as disposed.
                m_bDisposed = true;
            }
        }

        /// <summary>
        /// Completes a read started by Open or by an earlier call of this method. It does nothing
        /// once Close or Dispose has set m_stream to null.
        /// </summary>
        private void readCallback(IAsyncResult result)
        {
            if (m_stream != null)
            {
                if (m_stream.CanRead == true)
                {
                    byte[] btArray = null;
                    BlueToolsAsyncResult ar = (BlueToolsAsyncResult)(result);
                    // The stream comes from the async state rather than m_stream, so EndRead and
                    // the next BeginRead run on the stream the read was started on.
                    ServiceStream stream = (ServiceStream)(ar.AsyncState);

                    btArray = ar.Buffer;
                    try
                    {
                        // If EndRead, the handler or the next BeginRead throws, the exception is
                        // swallowed and no further read is started, so reception stops until Open
                        // is called again. So does a read of no bytes, which means the remote
                        // side closed the link.
                        int nBytes = stream.EndRead(result);

                        if (OnReceivedData_ != null)   // El puntero es valido.
                        {
                            OnReceivedData_(btArray, nBytes);
                        }

                        // espera nuevos datos
                        if (nBytes > 0)
                        {
                            IAsyncResult ar2 = stream.BeginRead(m_btInput, 0, m_btInput.Length, new AsyncCallback(readCallback), stream);
                        }
                    }
                    catch (System.Exception e)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Starts sending the first iLength bytes of data and returns without waiting. It does
        /// nothing if no stream is open, the stream cannot write, or data is null.
        /// </summary>
        public void WriteData(byte[] data, int iLength)
        {
            if (m_stream != null)
            {
                if (m_stream.CanWrite == true)
                {
                    try
                    {
                        // Only one write may be pending; a call made while bBeginWrite is true is
                        // dropped without an error. The flag is set before the write starts,
                        // because its callback may run before BeginWrite returns.
                        if (data != null && m_stream != null && bBeginWrite == false)
                        {
                            bBeginWrite = true;
                            m_stream.BeginWrite(data, 0, iLength, new AsyncCallback(writeCallback), m_stream);
                        }
                    }
                    catch (System.Exception e)
                    {
                        bBeginWrite = false;
                    }
                }
            }
        }

        private void writeCallback(IAsyncResult result)
        {
            if (m_stream != null)
            {
                try
                {
                    // A completion that arrives when no write is marked pending is ignored.
                    if (bBeginWrite == true)
                    {
                        m_stream.EndWrite(result);
                        bBeginWrite = false;
                    }
                }
                catch (System.Exception e)
                {
                    // A failed write ends too, so later writes are not dropped.
                    bBeginWrite = false;
                }
            }
        }

        /// <summary>
        /// Returns true only when a serial-port service was found and its read loop started.
        /// Failures, including any exception, return false.
        /// </summary>
        public bool Open(Form mainForm, string sDeviceName, string sAddress, string sPIN)
        {
            bool bOk = false;

            try
            {
                // Any previous connection is closed and dropped first, so Open can be called again
                // on the same object to reconnect.
                if (m_stream != null)
                {
                    m_stream.Close();
                    m_stream = null;
                }
                if (m_service != null)
                {
                    m_service = null;
                }

                Manager.GetManager().Parent = mainForm;
                if (m_network == null)
                {
                    // The first network is cached and reused by later Open and DiscoverBTDevices
                    // calls.
                    m_network = Manager.GetManager().Networks[0];
                }

                Address Remote = new Address(sAddress);
                RemoteDevice device = m_network.ConnectDevice(Remote, sDeviceName);
                // Bonding happens before service discovery and only when the PIN is non-empty.
                if (sPIN.Length > 0)
                {
                    device.Bond(sPIN);
                }

                // Discover and connect to a remote service
                if (device != null)
                {
                    // Only serial-port services are searched for. The device's Services list is
                    // read afterwards and its first entry is used.
                    Service[] services = device.DiscoverServices(ServiceType.SerialPort);
                    if (device.Services.Length > 0)
                    {
                        m_service = (RemoteService)device.Services[0];
                        m_stream = m_service.Stream;
                        // The read loop starts before bOk is set, so a true result means reception
                        // is already running.
                        IAsyncResult ar = m_stream.BeginRead(m_btInput, 0, m_btInput.Length, new AsyncCallback(readCallback), m_stream);

                        bOk = true;
                    }
                }
            }
            catch (System.Exception e)
            {
                bOk = false;
            }
            return bOk;
        }

        /// <summary>
        /// Only the stream is released; m_service and m_network remain, and a later Open replaces
        /// them.
        /// </summary>
        public void Close()
        {
            if (m_stream != null)
            {
                m_stream.Close();
                m_stream = null;
            }
        }

        /// <summary>
        /// Static and needs no instance. It returns the first network's local server address as
        /// text, or an empty string if any step throws.
        /// </summary>
        public static string GetBluetoothServerAddress()
        {
            string sLocalAddress = "";
            try
            {
                License license = new License();
                license.LicenseKey = "BLUETOOLS-LICENSE-KEY";

                sLocalAddress = Manager.GetManager().Networks[0].Server.Address.ToString();
            }
            catch
            {
            }
            return sLocalAddress;
        }

        /// <summary>
        /// Runs a device inquiry on the first network and copies each found device's name and
        /// address. The result is an empty array when there is no manager or no devices. Unlike
        /// Open, exceptions are not caught here.
        /// </summary>
        public BluetoothDevice[] DiscoverBTDevices()
        {
            BluetoothDevice[] devices = new BluetoothDevice[0];
            Manager mgr = Manager.GetManager();
            if (mgr != null)
            {
                if (m_network == null)
                {
                    m_network = Manager.GetManager().Networks[0];
                }

                if (m_network != null)
                {
                    Franson.BlueTools.Device[] devs = m_network.DiscoverDevices();
                    if (m_network.Devices.Length > 0)
                    {
                        // BluetoothDevice is a struct, so the new array already holds one element
                        // per device and the loop sets their fields in place; for example, three
                        // found devices give an array of three filled entries.
                        devices = new BluetoothDevice[m_network.Devices.Length];
                        for (int i = 0; i < m_network.Devices.Length; i++)
                        {
                            devices[i].DeviceName = m_network.Devices[i].Name;
                            devices[i].Address = m_network.Devices[i].Address.ToString();
                        }
                    }
                }
            }
            return devices;
        }
     }
}
