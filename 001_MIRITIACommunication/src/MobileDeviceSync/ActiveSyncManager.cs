using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Rapi;

namespace MIRITIA.MobileDeviceSync
{
    /// <summary>
    /// Connection to the field controller (ActiveSync / Windows Mobile Device Center): tells whether a device is
    /// connected and which one, raises DevicePlugged/DeviceUnPlugged when it comes and goes, copies files between
    /// the PC and the device and shows open/save dialogs over the device's folders.
    /// Device paths are rooted at the device's root folder ("\My Documents\X-PAD\job.gfd").
    /// </summary>
    public class ActiveSyncManager
    {
        private const int POLL_INTERVAL = 2000;

        private Form m_Owner;
        private System.Threading.Timer m_Timer;
        private bool m_DevicePresent;

        public event EventHandler_DevicePlugged DevicePlugged;
        public event EventHandler_DeviceUnPlugged DeviceUnPlugged;

        public ActiveSyncManager(Form owner)
        {
            m_Owner = owner;
            // A device already connected at start is present without a plug event.
            m_DevicePresent = Device.Connected;

            m_Timer = new System.Threading.Timer(new System.Threading.TimerCallback(PollDevice), null, POLL_INTERVAL, POLL_INTERVAL);
        }

        private void PollDevice(object state)
        {
            bool present = Device.Connected;
            if (present == m_DevicePresent)
                return;

            // The events are raised on the owner's thread, once its window exists.
            if (m_Owner != null)
            {
                if (!m_Owner.IsHandleCreated || m_Owner.IsDisposed)
                    return;
                try
                {
                    m_Owner.BeginInvoke(new Action<bool>(DeviceChanged), present);
                }
                catch (InvalidOperationException)
                {
                }
            }
            else
            {
                DeviceChanged(present);
            }
        }

        private void DeviceChanged(bool present)
        {
            if (present == m_DevicePresent)
                return;

            m_DevicePresent = present;
            if (present)
            {
                if (DevicePlugged != null)
                    DevicePlugged();
            }
            else
            {
                if (DeviceUnPlugged != null)
                    DeviceUnPlugged();
            }
        }

        public bool DevicePresent
        {
            get { return Device.Connected; }
        }

        /// <summary>
        /// Name of the connected device, "" when none is connected.
        /// </summary>
        public string ControllerName
        {
            get { return Device.Connected ? Device.Name : ""; }
        }

        public ControllerType ControllerType
        {
            get
            {
                if (!Device.Connected)
                    return ControllerType.Unknown;

                string model = Normalize(Device.Model);
                if (model.Length > 0)
                {
                    foreach (ControllerType type in Enum.GetValues(typeof(ControllerType)))
                    {
                        if (Normalize(type.ToString()) == model)
                            return type;
                    }
                }
                return ControllerType.Unknown;
            }
        }

        private static string Normalize(string name)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in name ?? "")
            {
                if (char.IsLetterOrDigit(c))
                    sb.Append(char.ToUpperInvariant(c));
            }
            return sb.ToString();
        }

        #region Device paths
        internal static readonly char Separator = Path.DirectorySeparatorChar;

        internal static string DeviceRoot
        {
            get { return Separator.ToString(); }
        }

        /// <summary>
        /// The path in its canonical device form: rooted, one separator between the folders.
        /// </summary>
        internal static string DevicePath(string path)
        {
            string[] parts = (path ?? "").Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
            return Separator + string.Join(Separator.ToString(), parts);
        }

        internal static string CombineDevicePath(string folder, string name)
        {
            string path = DevicePath(folder);
            if (!path.EndsWith(Separator.ToString()))
                path += Separator;
            return DevicePath(path + name);
        }

        internal static string ParentDevicePath(string path)
        {
            string p = DevicePath(path);
            int i = p.LastIndexOf(Separator);
            return i <= 0 ? DeviceRoot : p.Substring(0, i);
        }
        #endregion

        /// <summary>
        /// Looks on the connected device for the given folder: as a path, then by its name in the device root, in
        /// each top-level folder (storage cards, My Documents) and in their "My Documents". When found, folder
        /// receives its full device path and the result is true.
        /// </summary>
        public static bool DiscoverDefaultFolder(ref string folder)
        {
            if (string.IsNullOrEmpty(folder) || !Device.Connected)
                return false;

            try
            {
                string name = folder.Trim('\\', '/');
                if (name.Length == 0)
                    return false;

                if (Device.DirectoryExists(folder))
                {
                    folder = DevicePath(folder);
                    return true;
                }

                foreach (string top in Device.GetDirectories(DeviceRoot))
                {
                    string candidate = CombineDevicePath(CombineDevicePath(DeviceRoot, top), name);
                    if (Device.DirectoryExists(candidate))
                    {
                        folder = candidate;
                        return true;
                    }
                    candidate = CombineDevicePath(CombineDevicePath(CombineDevicePath(DeviceRoot, top), "My Documents"), name);
                    if (Device.DirectoryExists(candidate))
                    {
                        folder = candidate;
                        return true;
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            return false;
        }

        /// <summary>
        /// True when the device path names an existing file or folder.
        /// </summary>
        public bool FileDeviceExists(string devicePath)
        {
            try
            {
                return Device.FileExists(devicePath) || Device.DirectoryExists(devicePath);
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// The files of a device folder that match the mask ("*.bmp"); empty when the folder cannot be read.
        /// </summary>
        public FileList GetFiles(string deviceFolder, string mask)
        {
            FileList files = new FileList();
            try
            {
                foreach (string name in Device.GetFiles(deviceFolder, mask))
                    files.Add(new DeviceFile(name));
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            return files;
        }

        public bool CopyFileDeviceToPC(string devicePath, string localPath, bool overwrite)
        {
            return Copy(() => Device.CopyToPC(devicePath, localPath, overwrite));
        }

        public bool CopyFilePCToDevice(string localPath, string devicePath, bool overwrite)
        {
            return Copy(() => Device.CopyToDevice(localPath, devicePath, overwrite));
        }

        private static bool Copy(Action copy)
        {
            try
            {
                copy();
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// Lets the user pick an existing file on the device. fileName receives its device path ("" when the
        /// dialog is cancelled).
        /// </summary>
        public DialogResult OpenFileDialog(string initialFolder, out string fileName, string filter, Bitmap image)
        {
            fileName = "";
            if (!CheckDevice())
                return DialogResult.Cancel;

            DeviceFileDialog dlg = new DeviceFileDialog(false, StartFolder(initialFolder), "", filter, image);
            DialogResult result = dlg.ShowDialog(m_Owner);
            if (result == DialogResult.OK)
                fileName = dlg.FileName;
            dlg.Dispose();
            return result;
        }

        /// <summary>
        /// Lets the user choose where to save a file on the device. fileName brings the proposed name and
        /// receives the chosen device path.
        /// </summary>
        public DialogResult SaveFileDialog(string initialFolder, ref string fileName, string filter)
        {
            if (!CheckDevice())
                return DialogResult.Cancel;

            DeviceFileDialog dlg = new DeviceFileDialog(true, StartFolder(initialFolder), Path.GetFileName(fileName ?? ""), filter, null);
            DialogResult result = dlg.ShowDialog(m_Owner);
            if (result == DialogResult.OK)
                fileName = dlg.FileName;
            dlg.Dispose();
            return result;
        }

        /// <summary>
        /// Tells the user that a controller has been connected and asks whether to go on with the transfer.
        /// </summary>
        public DialogResult ShowNotificationPopup()
        {
            return MessageBox.Show(m_Owner,
                "The controller " + ControllerName + " is connected.\nDo you want to transfer the active job to it?",
                "Controller connected", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
        }

        private bool CheckDevice()
        {
            if (Device.Connected)
                return true;
            MessageBox.Show(m_Owner, "No controller is connected.", "Controller", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        private static string StartFolder(string folder)
        {
            if (string.IsNullOrEmpty(folder))
                return DeviceRoot;
            string found = folder;
            if (DiscoverDefaultFolder(ref found))
                return found;
            return DeviceRoot;
        }
    }
}
