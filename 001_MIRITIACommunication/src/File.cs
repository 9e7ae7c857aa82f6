/*
 * Replays a text file line by line as if it were incoming data. Open creates a reader and starts a
 * Windows Forms timer whose interval is the read period. Each tick reads one line, appends
 * Common.CR, converts it with Common.StringToByteArray and raises OnDataReceived with the bytes
 * and the string length. At end of file the reader is reopened and the first line is sent again,
 * so playback loops. Close stops the timer and releases the reader, and Dispose calls Close once
 * and then disposes the timer.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace MIRITIA.Communication
{
    class File 
    {
        #region Member Variables
        private string m_FileName;
        /// <summary>
        /// Read period in milliseconds, copied straight into the timer interval.
        /// </summary>
        private int m_ReadFeq;
        private bool m_Opened;
        private StreamReader m_srFile;
        private Timer m_Timer;
        private bool m_bDisposed;

        private event EventHandler_OnReceivedData OnReceivedDataEvent;
        #endregion

        #region Constructor / Destructor
        public File()
        {
            OnReceivedDataEvent = null;
            
            m_FileName = "";
            m_ReadFeq = 0;
            m_srFile = null;
            m_Opened = false;
            m_Timer = new Timer();
            m_bDisposed = false;
        }
        ~File()
        {
            Dispose(false);
        }

        /// <summary>
        /// The argument is ignored, and m_bDisposed makes the body run only once whether it is
        /// reached from the finalizer or called directly.
        /// </summary>
        public void Dispose(bool bFinalDispose)
        {
            if (m_bDisposed == false)
            {
                Close();
                m_Timer.Dispose();
                m_bDisposed = true;
            }
        }
        #endregion

        #region Method
        public event EventHandler_OnReceivedData OnDataReceived
        {
            // Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls do
            // not lose handlers.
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

        public bool Open(string sFileName, int ReadFeq)
        {
            m_FileName = sFileName;
            m_ReadFeq = ReadFeq;
            m_Opened = false;
            // This is set outside the try, so an interval the timer rejects, such as zero, throws
            // from Open instead of returning false.
            m_Timer.Interval = ReadFeq;
            bool rt;

            if (System.IO.File.Exists(sFileName))
            {
                try
                {
                    m_srFile = new StreamReader(sFileName);
                    m_Opened = true;
                    // Removing before adding keeps exactly one handler when Open is called again;
                    // otherwise each reopen would add another and every tick would read several
                    // lines.
                    m_Timer.Tick -= new System.EventHandler(m_Timer_Tick);
                    m_Timer.Tick += new System.EventHandler(m_Timer_Tick);
                    m_Timer.Start();
                    rt = true;
                }
                catch
                {
                    rt = false;
                }
            }
            else
            {
                // A missing file returns false without starting the timer, but the name and period
                // above are already stored.
                return false;
            }
            return rt;
        }

        private void m_Timer_Tick(object sender, EventArgs e)
        {
            // Any exception in a tick is swallowed, so the timer keeps firing and the next tick
            // tries again.
            try
            {
                string strFeedBackString = m_srFile.ReadLine();
                if (strFeedBackString != null)
                {
                    strFeedBackString += Common.CR;
                    if (OnReceivedDataEvent != null)
                    {
                        // The length passed is the character count of the line including the
                        // appended CR.
                        OnReceivedDataEvent(Common.StringToByteArray(strFeedBackString), strFeedBackString.Length);
                    }
                }
                else
                {
                    // ReadLine returned null, meaning end of file, so the file is reopened from
                    // the start. For an empty file the second ReadLine is also null, and null plus
                    // CR gives just CR, so each tick sends a lone CR.
                    m_srFile.Close();
                    m_srFile = new StreamReader(m_FileName);
                    strFeedBackString = m_srFile.ReadLine();
                    strFeedBackString += Common.CR;
                    if (OnReceivedDataEvent != null)
                    {
                        OnReceivedDataEvent(Common.StringToByteArray(strFeedBackString), strFeedBackString.Length);
                    }
                }
            }
            catch
            {
            }
        }

        public void Close()
        {
            m_Timer.Stop();
            m_Opened = false;
            if (m_srFile != null)
            {
                m_srFile.Close();
                m_srFile.Dispose();
            }

        }
        #endregion

        #region Properies
        public bool IsOpen
        {
            get
            {
                return m_Opened;
            }
        }
        #endregion
    }
}
