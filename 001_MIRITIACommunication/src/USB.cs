/*
 * Abstract base for USB transports. Subclasses supply Open, Close, Send and SendAndWait, and they
 * report incoming bytes through DataReceived, which forwards them to OnDataReceived subscribers.
 * Dispose, also reached from the finalizer, calls the subclass Close only once.
 */
namespace MIRITIA.Communication
{
    public abstract class USB
    {
        #region Member Variables
        /// <summary>
        /// Starts false and is set once Dispose has run Close.
        /// </summary>
        protected bool m_bDisposed;
        /// <summary>
        /// Both flags start false and are left for subclasses to maintain.
        /// </summary>
        protected bool m_DllExists;
        protected bool m_Init;

        private event EventHandler_OnReceivedData OnReceivedDataEvent;
        #endregion

        #region Constructor / Destructor
        public USB()
        {
            m_bDisposed = false;
            m_Init = false;
            m_DllExists = false;

            OnReceivedDataEvent = null;
        }

        ~USB()
        {
            // Running Dispose here means the subclass Close can execute on the finalizer thread if
            // the object was never disposed.
            Dispose(false);
        }

        public void Dispose(bool bFinalDispose)
        {
            if (m_bDisposed == false)
            {
                Close();
                m_bDisposed = true;
            }
        }

        #endregion

        #region Method
        public event EventHandler_OnReceivedData OnDataReceived
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                OnReceivedDataEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                OnReceivedDataEvent -= value;
            }
        }

        public abstract bool Open();
        public abstract void Close();
        public abstract void Send(string command);
        public abstract void SendAndWait(string command);

        /// <summary>
        /// Subclasses call this with received bytes. It raises the event only when someone is
        /// subscribed, and it can be overridden to inspect or filter data first.
        /// </summary>
        protected virtual void DataReceived(byte[] data, int iLength)
        {
            if (OnReceivedDataEvent != null)
            {
                OnReceivedDataEvent(data, iLength);
            }
        }
        #endregion
    }
}
