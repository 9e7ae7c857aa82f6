/*
 * Puts one of several transports (a serial port, a Bluetooth link, a file reader or a USB device)
 * behind a single open, send and receive interface, with optional logging. Each Open overload
 * first calls Close, records the chosen CommunicationType and subscribes to the back end's data
 * event, so every incoming chunk reaches ProcessDataReceived. When no send is waiting for a reply,
 * chunks go straight to OnReceivedData, marshalled to the parent form when one was given. A send
 * that waits for a reply sets m_bSendBusy and m_bWaitingAnswer and collects chunks in m_btInput
 * until OnCheckEndReceive reports a complete telegram. Meanwhile it spins on Application.DoEvents
 * until the answer arrives or the Windows Forms timer raises the inactivity timeout, so these
 * shared flags and the buffer length must be set before data is written.
 */
using System;
using System.Windows.Forms;
using Franson.BlueTools;
using System.IO;
using System.Linq;
using System.IO.Ports;

namespace MIRITIA.Communication
{
 
    /// <summary>
    /// Only one transport is meant to be live at a time: every Open overload calls Close first,
    /// which shuts down and drops whichever back ends are set before the new one is prepared.
    /// </summary>
    public class Communication
    {
        #region Variables
        /// <summary>
        /// Starting size of the receive buffer in bytes; ProcessDataReceived doubles the buffer
        /// whenever a reply would overflow it, so this is not a limit on reply length.
        /// </summary>
        const int BUFFER_SIZE = 1024;

        /// <summary>Comunication type.</summary>
        private CommunicationType m_CommunicationType;
        /// <summary>Father form.</summary>
        private Form m_ParentForm;
        /// <summary>Comunication port throw serial port.</summary>
        private SerialPort m_COMPort;
        /// <summary>Comunication port throw bluetooth.</summary>
        private Bluetooth m_BTPort;        
        /// <summary>Comunication port throw file.</summary>
        private File m_File;
        /// <summary>Comunication port throw USB.</summary>
        private USB m_USB;
        /// <summary>Internal control of disposition of the instance.</summary>
        private bool m_bDisposed = false;

        /// <summary>Writer to log file.</summary>
        private StreamWriter m_LogFile;

        /// <summary>Internal variable with the stste of the port.</summary>
        private bool m_IsOpen;

        /// <summary>Log file opening date.</summary>
        private DateTime m_dtStart;

        #region Bufer + sending BUSY Control
        /// <summary>Last received data by the communication port.</summary>
        private byte[] m_btInput = new byte[BUFFER_SIZE];
        /// <summary>Variable that allows to know if a send waiting for an answer is in progress.</summary>
        private bool m_bSendBusy;
        
        /// <summary>Variable that allows to know if the transmission is accomplished or not.</summary>
        private bool m_bWaitingAnswer = false;
        /// <summary>Variable that allows to know if the transmission has finished for inactivity timeout.</summary>
        private bool m_bTimeout = false;
        /// <summary>Variable that allows to know if the transmission has been aborted.</summary>
        private bool m_bAbort = false;
        /// <summary>Inactivity variable (measured in seconds).</summary>
        private int m_iTimeout;
        /// <summary>Saved inactivity value, restored after a temporary timeout.</summary>
        private int m_iSavedTimeout;
        /// <summary>Internal counter of received characters.</summary>
        private int m_iInputLength;
        /// <summary>Inactivity timeout.</summary>
        private Timer m_tmTimeout;
        #endregion

        #endregion

        #region Constructor, destructor and events
        /// <summary>Constructor.</summary>
        public Communication(Form ParentForm, bool bWriteLogFile)
        {
            // Valors per defecte
            m_IsOpen = false;
            // None means no transport has been opened yet, which sends WriteData down no branch of
            // its switch.
            m_CommunicationType = CommunicationType.None;
            m_COMPort = null;
            m_BTPort = null;
            m_File = null;
            m_USB = null;
            
            // Altres
            m_ParentForm = ParentForm;

            OnReceivedData = null;
            OnTimeout = null;
            OnCheckEndReceive = null;

            m_LogFile = null;
            
            // Control de bufer de recepció + control d'enviament BUSY
            m_btInput = new byte[BUFFER_SIZE];
            m_iInputLength = 0;
            
            m_bTimeout = false;

            // Timeout
            m_iTimeout = 5; // 5segons
            // Zero in m_iSavedTimeout means no value is saved; SetTimeoutTemporary and SetTimeout
            // only act while it is zero, and ResetTimeout only acts while it is positive.
            m_iSavedTimeout = 0;
            m_bWaitingAnswer = false;
            m_bAbort = false;

            // A Windows Forms timer raises Tick through the message loop of the UI thread, which
            // is why the waiting loop in SendData has to keep calling Application.DoEvents for the
            // timeout to fire.
            m_tmTimeout = new System.Windows.Forms.Timer();
            // The timeout is kept in seconds and the timer works in milliseconds: the default of 5
            // seconds gives an interval of 5000 ms.
            m_tmTimeout.Interval = m_iTimeout * 1000; // En ms.
            m_tmTimeout.Enabled = false;
            m_tmTimeout.Tick += new EventHandler(tmTimeout_Tick);

            // When logging is requested but the file cannot be created, OpenLogFile leaves
            // m_LogFile null and every later WriteLogFile call does nothing.
            if (bWriteLogFile) OpenLogFile();
        }

        /// <summary>Event to launch when a telegram was arrived.</summary>
        public event EventHandler_OnReceivedData OnReceivedData;
        /// <summary>Event to launch when a inactivity timeout took place.</summary>
        public event EventHandler_OnTimeout OnTimeout;
        /// <summary>Event to launch to check if the bufer contains a complete telegram.</summary>
        public event EventHandler_OnCheckEndReceive OnCheckEndReceive;

        /// <summary>Class destructor.</summary>
        ~Communication()
        {
            // The finalizer passes false, and that flag is forwarded to the Bluetooth, file and
            // USB back ends in Dispose.
            Dispose(false);// El tancament es fa dins el dispose
        }

        /// <summary>Class destructor + cleaning.</summary>
        public void Dispose(bool bFinalDispose)
        {
            // The flag makes Dispose run its cleanup once; later calls, including the finalizer
            // after an explicit Dispose, do nothing.
            if (!m_bDisposed)
            {
                m_IsOpen = false;

                // The timer is nulled after disposal, which is why StopTimeout checks it for null.
                m_tmTimeout.Dispose();
                m_tmTimeout = null;
                
                if (m_LogFile != null)
                {
                    m_LogFile = null;
                }
                
                // Free the managed stream
                if (m_COMPort != null)
                {
                    // The handler is removed before the port is closed so no further chunk can be
                    // routed into ProcessDataReceived during teardown.
                    m_COMPort.DataReceived -= new SerialDataReceivedEventHandler(m_COMPort_DataReceived);
                    m_COMPort.Close();
                    m_COMPort.Dispose();
                    m_COMPort = null;
                }
                
                if (m_BTPort != null)
                {
                    m_BTPort.OnDataReceived -= new EventHandler_OnReceivedData(m_BTPort_OnDataReceived);
                    m_BTPort.Close();
                    m_BTPort.Dispose(bFinalDispose);
                    m_BTPort = null;
                }
                
                if (m_File != null)
                {
                    m_File.OnDataReceived -= new EventHandler_OnReceivedData(m_File_OnDataReceived);
                    m_File.Close();
                    m_File.Dispose(bFinalDispose);
                    m_File = null;
                }
                
                if (m_USB != null)
                {
                    m_USB.OnDataReceived -= new EventHandler_OnReceivedData(m_USB_OnDataReceived);
                    m_USB.Close();
                    m_USB.Dispose(bFinalDispose);
                    m_USB = null;
                }

                // Set only after all back ends are released, so a second call will not touch the
                // already cleared fields.
                m_bDisposed = true;
            }
        }
        #endregion

        #region Funcions auxiliars
        /// <summary>Opening log file</summary>
        private void OpenLogFile()
        {
            try
            {
                // Log lines are stamped with the seconds elapsed since this moment, not with the
                // wall clock.
                m_dtStart = System.DateTime.Now;

                string sFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), @"Log");
                if (!Directory.Exists(sFilePath))
                {
                    DirectoryInfo directoryInfo = Directory.CreateDirectory(sFilePath);
                }
                // The name joins hour, minute and second without zero padding: at 9:05:07 the file
                // is Log957.txt in the Log folder on the desktop, and an existing file with that
                // name is overwritten.
                m_LogFile = new StreamWriter(sFilePath + @"\Log" +
                                             System.DateTime.Now.Hour.ToString() +
                                             System.DateTime.Now.Minute.ToString() +
                                             System.DateTime.Now.Second.ToString() +
                                             ".txt", false);
            }
            catch
            {
                // Any failure, such as a desktop folder that cannot be written, silently turns
                // logging off for this instance.
                m_LogFile = null;
            }
        }

        /// <summary>Write a string in the log file</summary>
        public void WriteLogFile(byte[] data, int iL)
        {
            // Turns the first iL bytes into text with Common.ByteArrayToString and logs them
            // through the string overload.
            WriteLogFile(Common.ByteArrayToString(data, iL));
        }
        /// <summary>Write a string in the log file</summary>
        public void WriteLogFile(string sMsg)
        {
            // Without an open log file the message is discarded before any formatting work is
            // done.
            if (m_LogFile != null)
            {
                string sData = "";

                // Substituir el caracters de control
                for (int i = 0; i < sMsg.Length; i++)
                {
                    // Characters below 32 are written as a space, the character 'ñ', the decimal
                    // code and a space, so a carriage return becomes " ñ13 " and line breaks in
                    // the data cannot split a log entry.
                    if ((int)sMsg[i] < 32)
                    {
                        sData = sData + " " + 'ñ' + ((int)sMsg[i]).ToString() + " ";
                    }
                    else
                    {
                        sData += sMsg[i];
                    }
                }

                System.TimeSpan ts = System.DateTime.Now.Subtract(m_dtStart);                
                // Elapsed seconds are printed with three decimals and zero padded to eight
                // characters: 12.3456 seconds becomes 0012.346.
                m_LogFile.WriteLine((ts.TotalMilliseconds / 1000.0).ToString("F3").PadLeft(8, '0') + " - " + sData);
                // Flushing after every line keeps the log complete up to the last entry even if
                // the process ends without disposing the writer.
                m_LogFile.Flush();
            }
        }
        #endregion

        #region Funcions de control de Timeout
        /// <summary>Starting timeout control.</summary>     
        public void StartTimeout()
        {
            // Calling StopTimeout first clears a timeout left over from an earlier wait, and
            // disabling before enabling restarts the countdown from the full interval.
            StopTimeout();
            m_tmTimeout.Enabled = true;
        }

        /// <summary>Stopping timeout control.</summary>
        public void StopTimeout()
        {
            m_bTimeout = false;
            // The null check lets this run after Dispose has released the timer.
            if(m_tmTimeout != null) m_tmTimeout.Enabled = false;
        }

        /// <summary>Event launched when the inactivity timeout occurs.</summary>
        /// <param name="sender">Object that originates the event.</param>
        /// <param name="e">Arguments.</param>
        private void tmTimeout_Tick(object sender, EventArgs e)
        {
            WriteLogFile("LAUNCHING: tmTimeout_Tick()");
            // The timer is not disabled here, so while nothing calls StopTimeout it keeps ticking
            // once per interval and raises OnTimeout each time.
            m_bTimeout = true;
            if(OnTimeout != null) OnTimeout();              
        }

        // Fixa un nou valor de Timeout, salvant l'antic
        private void SetTimeoutTemporary(int iTimeout)
        {
            // Non-positive values are ignored.
            if (iTimeout > 0)
            {
                // Only the first temporary change saves the previous length, so nested calls still
                // let ResetTimeout restore the value in force before the first one.
                if (m_iSavedTimeout == 0)
                {
                    m_iSavedTimeout = this.TimeoutLength;
                    this.TimeoutLength = iTimeout;                    
                }
            }
        }

        /// <summary>Sets the timeout.</summary>
        public void SetTimeout(int iTimeout)
        {
            // Like TimeoutLength, non-positive values are ignored.
            if (iTimeout > 0)
            {
                // Because this also stores the new value in m_iSavedTimeout, later SetTimeout and
                // SetTimeoutTemporary calls are ignored until ResetTimeout clears it: after
                // SetTimeout(10) the interval is 10000 ms, and a following SetTimeout(3) changes
                // nothing.
                if (m_iSavedTimeout == 0)
                {
                    m_iTimeout = iTimeout;
                    m_tmTimeout.Interval = m_iTimeout * 1000; // En ms.
                    m_iSavedTimeout = m_iTimeout;                   
                }
            }
        }
        
        // Restaura el valor de Timeout salvat per SetTimeoutTemporary()
        private void ResetTimeout()
        {
            // Restores through TimeoutLength so the timer interval follows the saved seconds, then
            // clears the saved value so another temporary change is possible.
            if (m_iSavedTimeout > 0)
            {
                this.TimeoutLength = m_iSavedTimeout;
                m_iSavedTimeout = 0;
            }
        }
        #endregion

        #region Propietats
        /// <summary>Gets the type of connection.</summary>
        public CommunicationType CommunicationType
        {
            get { return m_CommunicationType; }
        }
        #endregion

        #region Instances
        /// <summary>
        /// Runs a device discovery with a short-lived Bluetooth instance and returns what it found,
        /// or an empty array when discovery throws.
        /// </summary>
        public static BluetoothDevice[] BlueToothDevices()
        {
            BluetoothDevice[] d = new BluetoothDevice[0];

            // The wait cursor is shown for the duration of the discovery call, which blocks the
            // calling thread.
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                Bluetooth bluetooth = new Bluetooth();
                d = bluetooth.DiscoverBTDevices();

                // The discovery instance is disposed at once; connecting later goes through the
                // Bluetooth Open overload, which creates its own instance.
                bluetooth.Dispose(false);
                Cursor.Current = oldCursor;

                return d;
            }
            catch
            {
                return d;
            }
        }

       public static string[] COMPorts()
       {
           // Lists the serial port names the operating system reports at the moment of the call.
           return SerialPort.GetPortNames(); 
       }

       public static int[] COM_BaudRates()
       {
           // Exposes the fixed option tables held by COM so a settings form can offer the same
           // values DoOpen will accept.
           return COM.COM_BaudRates;
       }

       public static short[] COM_DataBits()
       {
           return COM.COM_DataBits;
       }

       public static COM_Parity[] COM_Parity()
       {
           return COM.COM_Parity;
       }

       public static COM_Parity GetParity(Parity value)
       {
           // Falls back to the first table entry when no entry wraps the given Parity value.
           COM_Parity p = COM.COM_Parity[0];
           for (int i = 0; i < COM.COM_Parity.Length; i++)
           {
               if (COM.COM_Parity[i].Value == value)
               {
                   p = COM.COM_Parity[i];
                   break;
               }
           }
           return p;
           
       }

       public static COM_StopBits[] COM_StopBits()
       {
           return COM.COM_StopBits;
       }
       /// <summary>
       /// Despite its name, this overload looks up the stop bits table; like the parity lookup, it
       /// returns the first entry when nothing matches.
       /// </summary>
       public static COM_StopBits GetParity(StopBits value)
       {
           COM_StopBits sb = COM.COM_StopBits[0];
           for (int i = 0; i < COM.COM_StopBits.Length; i++)
           {
               if (COM.COM_StopBits[i].Value == value)
               {
                   sb = COM.COM_StopBits[i];
                   break;
               }
           }
           return sb;

       }
        #endregion

        #region Obre, tanca i avorta comunicació
        /// <summary>Gets if the port is open.</summary>
        public bool IsOpen
        {
            // Set by the Open overloads on success and cleared by Close and Dispose; it does not
            // poll the underlying transport.
            get { return m_IsOpen; }
        }

        /// <summary>Ask if the timeout has expired.</summary>
        public bool IsTimeout()
        {
            // True from the timer tick until the next StopTimeout or StartTimeout call.
            return m_bTimeout;
        }

        /// <summary>Gets or sets the timeout for a serial port. In seconds!!</summary>
        public int TimeoutLength
        {
            get { return m_iTimeout; }
            set
            {
                // Values of zero or below are ignored, so the timer interval is always at least
                // 1000 ms.
                if (value > 0)
                {
                    m_iTimeout = value;
                    m_tmTimeout.Interval = m_iTimeout * 1000; // En Ms!!
                }
            }
        }

        // Aquesta funció es fa servir internament
        private bool DoOpen(string sPortName, int iBaudRate, Parity Parity, int iDataBits, StopBits Stopbits, Handshake handShake)
        {
            // Closing first releases any open transport, so the serial port object is normally
            // rebuilt from scratch by the branch below.
            this.Close();

            m_CommunicationType = CommunicationType.Serial;

            try
            {
                // A new port gets the receive handler attached once; an existing one that was not
                // open keeps its handler and just has its settings replaced.
                if(m_COMPort == null)
                {
                    m_COMPort = new SerialPort(sPortName, iBaudRate, Parity, iDataBits, Stopbits);
                    m_COMPort.Handshake = handShake;
                        
                    m_COMPort.DataReceived += new SerialDataReceivedEventHandler(m_COMPort_DataReceived);
                }
                else
                {
                    if(m_COMPort.IsOpen)
                        m_COMPort.Close();
                    m_COMPort.PortName = sPortName;
                    m_COMPort.BaudRate = iBaudRate;
                    m_COMPort.Parity = Parity;
                    m_COMPort.StopBits = Stopbits;
                    m_COMPort.DataBits = iDataBits;
                    m_COMPort.Handshake = handShake;
                }                    

                if (m_COMPort != null)
                {
                    // The name is checked against the ports present right now, so a missing device
                    // yields false with a log line instead of an exception from Open.
                    string[] ports = SerialPort.GetPortNames();
                    if (ports.Contains(sPortName))
                    {
                        m_COMPort.Open();
                        WriteLogFile("Opening SERIAL port: " + sPortName);
                        // IsOpen mirrors the port's own state after the open attempt.
                        m_IsOpen = m_COMPort.IsOpen;
                        return m_COMPort.IsOpen;
                    }
                    else
                    {
                        m_IsOpen = false;
                        WriteLogFile("ERROR: Port " + sPortName + " not found");
                        return false;
                    }
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                // Only an access error gets a log entry; every exception, including that one,
                // makes the method return false.
                if (ex.GetType() == typeof(UnauthorizedAccessException))
                    WriteLogFile("ERROR: Port blocked by another process");
                return false;
            }
            
        }

        /// <summary>Open a serial port</summary>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="parity"></param>
        /// <param name="dataBits"></param>
        /// <param name="stopBits"></param>
        /// <returns></returns>
        public bool Open(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            // A failed first attempt is retried once with the same settings, with no handshake.
            bool bOpen = DoOpen(portName, baudRate, parity, dataBits, stopBits, Handshake.None);
            if (!bOpen)
                bOpen = DoOpen(portName, baudRate, parity, dataBits, stopBits, Handshake.None);

            return bOpen;
        }

        /// <summary>Open a serial port</summary>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <param name="parity"></param>
        /// <param name="dataBits"></param>
        /// <param name="stopBits"></param>
        /// <returns></returns>
        public bool Open(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits, Handshake handShake)
        {
            // Same single retry as the overload above, using the given handshake mode.
            bool bOpen = DoOpen(portName, baudRate, parity, dataBits, stopBits, handShake);
            if (!bOpen)
                bOpen = DoOpen(portName, baudRate, parity, dataBits, stopBits, handShake);

            return bOpen;
        }

        /// <summary>Opens a Bluetooth connection.</summary>        
        public bool Open(string sDeviceName, string sAddress, string sPIN)
        {
            // Close drops any previous Bluetooth object, so a new one is normally built below from
            // the name, address and PIN given here.
            this.Close();

            m_CommunicationType = CommunicationType.BlueTooth;

            if (m_BTPort == null)
            {
                m_BTPort = new Bluetooth(sDeviceName, sAddress, sPIN);
            }
            else
            {
                if (m_BTPort.DeviceName.Length > 0)
                    m_BTPort.Close();
            }
            if (m_BTPort != null)
            {
                // The parent form is passed to the Bluetooth back end together with the connection
                // details stored in the object.
                if (m_BTPort.Open(m_ParentForm, m_BTPort.DeviceName, m_BTPort.Address, m_BTPort.PIN) == true)
                {
                    m_IsOpen = true;

                    // The data handler is attached only after a successful connection, so a failed
                    // open leaves no subscription behind.
                    m_BTPort.OnDataReceived += new EventHandler_OnReceivedData(m_BTPort_OnDataReceived);

                    WriteLogFile("Opening BLUETOOTH port: " + sDeviceName);

                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>Opens a File connection.</summary>        
        public bool Open(string sFileName, int ReadFeq)
        {
            this.Close();

            m_CommunicationType = CommunicationType.File;

            if (m_File == null)
            {
                m_File = new File();
            }
            else
            {
                if (m_File.IsOpen)
                    m_File.Close();
            }
            if (m_File != null)
            {
                // The file name and the read frequency are handed to the file back end unchanged;
                // received data then arrives through its OnDataReceived event.
                if (m_File.Open(sFileName, ReadFeq) == true)
                {
                    m_IsOpen = true;

                    m_File.OnDataReceived += new EventHandler_OnReceivedData(m_File_OnDataReceived);

                    WriteLogFile("Opening FILE port: " + sFileName);

                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>Opens a USB connection.</summary>
        public bool Open(CommunicationType usb_Communication)
        {
            this.Close();

            m_CommunicationType = usb_Communication;

            if (m_USB == null)
            {
                // Only the two USB types create a device object; any other value leaves m_USB null
                // and the method returns false.
                switch (m_CommunicationType)
                {
                    case CommunicationType.USB_GeoComS2K:
                        m_USB = new USB_GeoComS2K();
                        break;
                     case CommunicationType.USB_USTMDev:
                        m_USB = new USB_USTMDev();
                        break;                     
                }
            }
            else
                m_USB.Close();

            if (m_USB != null)
            {
                // On failure the recorded CommunicationType stays set while IsOpen remains false.
                if (m_USB.Open() == true)
                {
                    m_IsOpen = true;

                    m_USB.OnDataReceived += new EventHandler_OnReceivedData(m_USB_OnDataReceived);

                    WriteLogFile("Opening USB port.");
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>Closes the open port.</summary>
        public void Close()
        {
            // IsOpen is cleared first, even when no transport is set.
            m_IsOpen = false;
            
            if(m_COMPort != null)
            {
                // The serial port object is closed and released only when it is open; a port that
                // never opened keeps its object for reuse by DoOpen.
                if(m_COMPort.IsOpen)
                {
                    m_COMPort.Close();
                    WriteLogFile("COM closed: " + m_COMPort.PortName);
                    m_COMPort = null;
                }
            }
           
            if (m_BTPort != null)
            {
                // Bluetooth, file and USB back ends are closed and released whenever they exist,
                // and each closure is logged.
                m_BTPort.Close();
                WriteLogFile("BlueTooth closed: " + m_BTPort.DeviceName);
                m_BTPort = null;
            }

            if (m_File != null)
            {
                m_File.Close();
                WriteLogFile("File closed");
                m_File = null;
            }

            if (m_USB != null)
            {
                m_USB.Close();
                WriteLogFile("USB closed.");
                m_USB = null;
            }
        }

        /// <summary>Aborts the send function.</summary>
        public void Abort()
        {
            // When a waiting send is in progress, this pumps messages until the answer completes,
            // the timeout fires or the abort flag is set.
            if (m_bWaitingAnswer)
            {
                while (m_bWaitingAnswer && (!m_bTimeout && !m_bAbort))
                {
                    Application.DoEvents();
                }
            }

            // Clearing m_bSendBusy afterwards lets a new waiting send start and sends incoming
            // data back to OnReceivedData.
            m_bAbort = false;
            m_bSendBusy = false;
        }
        #endregion

        #region Events, interrupcions i eclosió de dades al port
        /// <summary>Event driven functions</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_COMPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {            
            // The field is read once into a local so the checks and the read below use the same
            // port object even if Close clears m_COMPort in the meantime.
            SerialPort port = m_COMPort;
            if (port == null || !port.IsOpen) return;
            // Llegim byte a byte
            int iBytesToRead = port.BytesToRead;
            byte[] data = new byte[iBytesToRead];
            int iRead = port.Read(data, 0, iBytesToRead);

            ProcessDataReceived(data, iBytesToRead);
        }

        private void m_BTPort_OnDataReceived(byte[] data, int iLength)
        {
            ProcessDataReceived(data, iLength);
        }

        private void m_File_OnDataReceived(byte[] data, int iLength)
        {
            ProcessDataReceived(data, iLength);
        }

        private void m_USB_OnDataReceived(byte[] data, int iLength)
        {
            ProcessDataReceived(data, iLength);
        }

        /// <summary>
        /// Every back end delivers its chunks here; the state of m_bSendBusy and m_bWaitingAnswer
        /// decides whether a chunk feeds a pending reply, is passed to OnReceivedData, or is only
        /// logged.
        /// </summary>
        private void ProcessDataReceived(byte[] receivedData, int iLength)
        {
            WriteLogFile(receivedData, iLength);

            // While a send is busy but no answer is awaited, the chunk is logged and then dropped.
            if (m_bSendBusy)
            {                
                if (m_bWaitingAnswer)
                {
                    
                    // Ajustem el nou Buffer de recepció
                    while (m_iInputLength + iLength > m_btInput.Length)
                    {
                        byte[] btTemp = (byte[])m_btInput.Clone();
                        m_btInput = new byte[m_btInput.Length * 2];
                        btTemp.CopyTo(m_btInput, 0);
                    }
                    
                    // La copiem al data
                    System.Buffer.BlockCopy(receivedData, 0, m_btInput, m_iInputLength, iLength);

                    // Deixem la resta de codi com esta
                    m_iInputLength += iLength;

                    // Skip to the event launch part
                    if (OnCheckEndReceive != null)
                    {
                        // The handler sees the whole buffer collected so far and returns true once
                        // it holds a complete telegram, which ends the wait in SendData.
                        m_bWaitingAnswer = !OnCheckEndReceive(m_btInput, m_iInputLength);
                    }
                    else
                    {
                        // Without a completeness check, the first chunk is taken as the entire
                        // reply.
                        m_bWaitingAnswer = false;    
                    }

                    // NOTE: that if we are sending (entering in sending mode) we ignore this command   
                }
            }
            else
            {
                // Have you been declared the event?
                if (OnReceivedData != null)
                {
                    // Invoke runs the handler on the form's thread and blocks until it returns, so
                    // handlers can update controls even when the chunk came from the serial worker
                    // thread.
                    if (m_ParentForm != null)
                    {
                        object o = m_ParentForm.Invoke(OnReceivedData, receivedData, iLength);
                    }
                    else
                        OnReceivedData(receivedData, iLength);
                }

                // Unsolicited data is never buffered, so the reply length restarts at zero.
                m_iInputLength = 0;
            }
        }
        #endregion

        #region Envio de comandos
        /// <summary>
        /// Disposes the shared BlueTools manager instance returned by Manager.GetManager, which
        /// affects every Bluetooth object in the process.
        /// </summary>
        public static void DisposeBTManager()
        {
            Manager x = Manager.GetManager(); ;
            x.Dispose();
        }

        

        // Sends the command without waiting for an answer
        public bool SendCommand(string sData)
        {            
            WriteLogFile("LAUNCHING Send() as 1 parameters : " + sData);

            byte[] sReceived = null;

            // Sends without waiting: the data is written and the method returns true unless
            // writing throws.
            return SendData(Common.StringToByteArray(sData), ref sReceived, false);
        }

        // Sends the command and waits for the answer, returned as sAnswer
        public bool SendCommand(string sData, out string sAnswer)
        {
            WriteLogFile("LAUNCHING Send() as 1 parameters : " + sData);

            byte[] sReceived = null;
            // The reply is converted back to text only when SendData reports a complete answer; on
            // failure sAnswer is empty.
            if (SendData(Common.StringToByteArray(sData), ref sReceived, true) == true)
            {
                sAnswer = Common.ByteArrayToString(sReceived, sReceived.Length);
                return true;
            }
            else
            {
                sAnswer = "";
                return false;
            }
        }

        /// <summary>
        /// Shorthand for a send that does not wait for a reply.
        /// </summary>
        private bool SendData(byte[] sendData)
        {
            byte[] sReceived = null;
            return SendData(sendData, ref sReceived, false);
        }

        /// <summary>
        /// Shorthand for a send that waits for the reply and returns it through receivedData.
        /// </summary>
        private bool SendData(byte[] sendData, ref byte[] receivedData)
        {
            return SendData(sendData, ref receivedData, true);
        }
        
        private bool SendData(byte[] sendData, ref byte[] receivedData, bool bWaitResponse)
        {
            bool bSended = false;

            // The no-wait path does not check whether another send is pending and clears
            // m_bSendBusy before writing.
            if (!bWaitResponse)
            {
                try
                {
                    // With m_bSendBusy false, any reply to this write is passed to OnReceivedData
                    // rather than buffered.
                    m_bSendBusy = false;
                    WriteData(sendData, false);                    
                    
                    // Buffer relase
                    m_iInputLength = 0;

                    // Resposta correcte
                    bSended = true;
                }
                catch (Exception ex)
                {
                    WriteLogFile("ERROR Send(), No port available: " + ex.Message);

                    StopTimeout();
                    m_bWaitingAnswer = false;
                    m_iInputLength = 0;                   

                    m_bSendBusy = false;
                }                
            }
            else
            {  
                // Only one waiting send may run at a time; a second call while one is pending is
                // logged and returns false.
                if (!m_bSendBusy)
                {
                    m_bSendBusy = true;

                    try
                    {
                        switch (this.CommunicationType)
                        {
                            // La resposta només es pot obtenir directament, no pot passar pel event driven
                            case CommunicationType.USB_GeoComS2K:
                            case CommunicationType.USB_USTMDev:
                                {
                                    // For USB the flag is set before SendAndWait so the reply,
                                    // delivered through OnDataReceived during that call, is
                                    // buffered by ProcessDataReceived and can clear the flag.
                                    m_bWaitingAnswer = true;                                    
                                    WriteData(sendData, m_bWaitingAnswer);
                                                                         
                                    // If the flag is still set after SendAndWait returns, no
                                    // complete reply arrived and the method returns false without
                                    // starting the timer.
                                    if (!m_bWaitingAnswer)
                                    {
                                        receivedData = new byte[m_iInputLength];
                                        System.Buffer.BlockCopy(m_btInput, 0, receivedData, 0, m_iInputLength);
                                        bSended = true;
                                    }

                                    // Buffer relase
                                    m_iInputLength = 0;
                                    break;
                                }

                            // La resposta es pot obtenir mitjançant el event driven main main para comunicar els events per poder fer updated del potential form                        
                            default:
                                {
                                    // The flag must be set before writing. ProcessDataReceived
                                    // only buffers data while both m_bSendBusy and
                                    // m_bWaitingAnswer are true; otherwise the data goes to
                                    // OnReceivedData instead.
                                    // Buffer relase
                                    m_iInputLength = 0;
                                    // The flag is raised before the write so a reply that arrives
                                    // straight away is buffered instead of being passed to
                                    // OnReceivedData.
                                    m_bWaitingAnswer = true;
                                    WriteData(sendData, m_bWaitingAnswer);

                                    // The countdown starts after the write, so only the wait for
                                    // the reply is timed.
                                    StartTimeout();
                                    // DoEvents keeps the message loop running so the timer can
                                    // tick and Invoke calls and other handlers can run while this
                                    // method waits.
                                    while (m_bWaitingAnswer && (!m_bTimeout && !m_bAbort))
                                    {                                        
                                        Application.DoEvents();                                    
                                    }

                                    // Stop if we timout or we aborted
                                    if (m_bTimeout || m_bAbort) StopTimeout();

                                    // A cleared flag means OnCheckEndReceive, or its absence,
                                    // accepted the buffer; the collected bytes are copied into an
                                    // array of exactly the received length.
                                    if (!m_bWaitingAnswer)
                                    {
                                        receivedData = new byte[m_iInputLength];
                                        System.Buffer.BlockCopy(m_btInput, 0, receivedData, 0, m_iInputLength);
                                        bSended = true;
                                    }

                                    // The timer is stopped on every exit from the wait, leaving
                                    // IsTimeout false for the next send.
                                    StopTimeout();
                                    m_iInputLength = 0;
                                    break;
                                }                           
                        }
                    }
                    catch (Exception)
                    {                    
                        // A failing write ends the wait and empties the buffer, and the method
                        // returns false.
                        StopTimeout();
                        m_bWaitingAnswer = false;
                        m_iInputLength = 0;                        
                    }
                    finally
                    {
                        // The busy flag is cleared on every path, so a later waiting send can run
                        // even after an exception.
                        m_bSendBusy = false;
                    }
                }
                else
                {
                    WriteLogFile("ERROR SendData(), port busy");
                }
            }

            return bSended;
        }

        /// <summary>Write data in the open port.</summary>
        /// <param name="sendData">Data to write.</param>
        /// <param name="bWaitResponse">Wait for the answer (USB only).</param>
        private void WriteData(byte[] sendData, bool bWaitResponse)
        {
            // The data goes to whichever back end matches the recorded CommunicationType; a None
            // type writes nothing.
            switch (this.CommunicationType)
            {
                case CommunicationType.Serial:
                    {
                        // A serial port that is missing or closed makes the write a silent no-op,
                        // so the no-wait send still reports success.
                        if (m_COMPort != null)
                            if (m_COMPort.IsOpen)
                                m_COMPort.Write(sendData, 0, sendData.Length);
                        break;
                    }                
                case CommunicationType.BlueTooth:
                    {
                        if (m_BTPort != null)
                            m_BTPort.WriteData(sendData, sendData.Length);
                        break;
                    }
                case CommunicationType.USB_GeoComS2K:
                case CommunicationType.USB_USTMDev:
                    {
                        if (m_USB != null)
                        {
                            // USB devices take the data as ASCII text; the waiting variant returns
                            // only after the device call completes.
                            if (bWaitResponse)
                                m_USB.SendAndWait(System.Text.Encoding.ASCII.GetString(sendData));
                            else
                                m_USB.Send(System.Text.Encoding.ASCII.GetString(sendData));
                        }
                        break;
                    }
                // A file connection only produces data, so writes to it are ignored.
                case CommunicationType.File:
                    {                        

                        break;
                    }
            }
        }
        #endregion
        
    }
}
