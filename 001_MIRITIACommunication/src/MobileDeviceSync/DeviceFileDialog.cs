/*
 * Shows the connected device's folders and the files matching the chosen file type, lets the user
 * browse and pick or type a name, and returns the chosen canonical device path in FileName. The
 * constructor normalises the start folder, builds the controls, parses the filter, then fills the
 * list. FillList rebuilds the list whenever the folder or the file type changes. Folder items
 * carry their bare name in Tag and file items have none, which is how the selection handlers tell
 * them apart. Only btnOK_Click sets FileName and a DialogResult of OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Rapi;

namespace MIRITIA.MobileDeviceSync
{
    /// <summary>
    /// Open / save dialog over the folders of the connected device. FileName is the chosen device path.
    /// </summary>
    internal class DeviceFileDialog : Form
    {
        private bool m_Save;
        private string m_Folder;
        /// <summary>
        /// Kept parallel to cbFilter.Items: entry i holds the masks of combo item i.
        /// </summary>
        private List<string[]> m_FilterPatterns = new List<string[]>();

        private PictureBox picImage;
        private Label lbFolder;
        private Button btnUp;
        private ListView lvFiles;
        private TextBox edtFileName;
        private ComboBox cbFilter;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Stays "" unless OK accepts a path, so a cancelled dialog yields "".
        /// </summary>
        private string m_FileName = "";

        public DeviceFileDialog(bool save, string folder, string fileName, string filter, Bitmap image)
        {
            m_Save = save;
            // DevicePath splits on both '\' and '/' and drops empty parts, so on Windows "My
            // Documents/X-PAD/" becomes "\My Documents\X-PAD".
            m_Folder = ActiveSyncManager.DevicePath(folder);

            InitializeComponent(image);

            edtFileName.Text = fileName ?? "";
            // LoadFilter must run before FillList, which reads CurrentMasks from m_FilterPatterns;
            // selecting the first type inside LoadFilter also runs FillList through
            // cbFilter_SelectedIndexChanged.
            LoadFilter(filter);
            FillList();
        }

        public string FileName
        {
            get { return m_FileName; }
        }

        private void InitializeComponent(Bitmap image)
        {
            Text = (m_Save ? "Save on controller" : "Open from controller") + " - " + Device.Name;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 400);
            MinimumSize = new Size(400, 300);
            ShowInTaskbar = false;
            MinimizeBox = false;

            picImage = new PictureBox();
            picImage.Location = new Point(8, 8);
            picImage.Size = new Size(32, 32);
            picImage.SizeMode = PictureBoxSizeMode.Zoom;
            picImage.Image = image;

            lbFolder = new Label();
            lbFolder.Location = new Point(48, 16);
            lbFolder.Size = new Size(380, 20);
            lbFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbFolder.AutoEllipsis = true;

            btnUp = new Button();
            btnUp.Text = "Up";
            btnUp.Location = new Point(436, 12);
            btnUp.Size = new Size(76, 24);
            btnUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnUp.Click += new EventHandler(btnUp_Click);

            lvFiles = new ListView();
            lvFiles.Location = new Point(8, 48);
            lvFiles.Size = new Size(504, 260);
            lvFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvFiles.View = View.Details;
            lvFiles.FullRowSelect = true;
            lvFiles.MultiSelect = false;
            lvFiles.HideSelection = false;
            lvFiles.Columns.Add("Name", 480);
            lvFiles.SelectedIndexChanged += new EventHandler(lvFiles_SelectedIndexChanged);
            lvFiles.DoubleClick += new EventHandler(lvFiles_DoubleClick);

            Label lbFileName = new Label();
            lbFileName.Text = "File name:";
            lbFileName.Location = new Point(8, 322);
            lbFileName.Size = new Size(80, 20);
            lbFileName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

            edtFileName = new TextBox();
            edtFileName.Location = new Point(92, 318);
            edtFileName.Size = new Size(336, 20);
            edtFileName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            btnOK = new Button();
            btnOK.Text = m_Save ? "Save" : "Open";
            btnOK.Location = new Point(436, 316);
            btnOK.Size = new Size(76, 24);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Click += new EventHandler(btnOK_Click);

            Label lbFilter = new Label();
            lbFilter.Text = "File type:";
            lbFilter.Location = new Point(8, 356);
            lbFilter.Size = new Size(80, 20);
            lbFilter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

            cbFilter = new ComboBox();
            cbFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFilter.Location = new Point(92, 352);
            cbFilter.Size = new Size(336, 21);
            cbFilter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cbFilter.SelectedIndexChanged += new EventHandler(cbFilter_SelectedIndexChanged);

            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(436, 350);
            btnCancel.Size = new Size(76, 24);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            Controls.AddRange(new Control[] { picImage, lbFolder, btnUp, lvFiles, lbFileName, edtFileName, btnOK, lbFilter, cbFilter, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// "Label|pattern|Label|pattern"; a pattern may hold several masks separated by ';'. A bare extension
        /// (".gsi") stands for "*.gsi".
        /// </summary>
        private void LoadFilter(string filter)
        {
            string[] parts = (filter ?? "").Split('|');
            // Reads label/pattern pairs; a trailing label without a pattern is dropped. For
            // example, "Jobs|.gsi;*.txt" gives the label "Jobs" with the masks "*.gsi" and
            // "*.txt".
            for (int i = 0; i + 1 < parts.Length; i += 2)
            {
                List<string> masks = new List<string>();
                foreach (string m in parts[i + 1].Split(';'))
                {
                    string mask = m.Trim();
                    if (mask.Length == 0) continue;
                    // Only a bare extension gains "*"; "job.gsi" or "*.gsi" stays as written.
                    if (mask.IndexOfAny(new char[] { '*', '?' }) < 0 && mask.StartsWith("."))
                        mask = "*" + mask;
                    masks.Add(mask);
                }
                // A type with no usable mask gets no combo entry, which keeps both lists aligned.
                if (masks.Count == 0) continue;
                cbFilter.Items.Add(parts[i]);
                m_FilterPatterns.Add(masks.ToArray());
            }
            if (cbFilter.Items.Count == 0)
            {
                cbFilter.Items.Add("*.*");
                m_FilterPatterns.Add(new string[] { "*" });
            }
            cbFilter.SelectedIndex = 0;
        }

        private string[] CurrentMasks
        {
            // Math.Max guards against SelectedIndex being -1 when nothing is selected.
            get { return m_FilterPatterns[Math.Max(0, cbFilter.SelectedIndex)]; }
        }

        private void FillList()
        {
            lbFolder.Text = m_Folder;
            // At the root, Up is disabled; ParentDevicePath would return the root anyway.
            btnUp.Enabled = m_Folder != ActiveSyncManager.DeviceRoot;

            lvFiles.BeginUpdate();
            lvFiles.Items.Clear();
            try
            {
                foreach (string dir in Device.GetDirectories(m_Folder))
                {
                    // The brackets only mark a folder on screen; Tag keeps the bare name for
                    // EnterFolder.
                    ListViewItem item = new ListViewItem("[" + dir + "]");
                    item.Tag = dir;
                    lvFiles.Items.Add(item);
                }

                List<string> files = new List<string>();
                foreach (string mask in CurrentMasks)
                {
                    // "*.*" is passed to the device as "*".
                    foreach (string file in Device.GetFiles(m_Folder, mask == "*.*" ? "*" : mask))
                    {
                        // A file matched by several masks is listed once; the Contains check is
                        // case-sensitive.
                        if (!files.Contains(file))
                            files.Add(file);
                    }
                }
                // Files are added after all folders, so folders stay on top of the list.
                files.Sort(StringComparer.OrdinalIgnoreCase);
                foreach (string file in files)
                    lvFiles.Items.Add(new ListViewItem(file));
            }
            catch (IOException ex)
            {
                // On a read error, the list keeps whatever was added before the failure.
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                lvFiles.EndUpdate();
            }
        }

        private void EnterFolder(string name)
        {
            m_Folder = ActiveSyncManager.CombineDevicePath(m_Folder, name);
            FillList();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            m_Folder = ActiveSyncManager.ParentDevicePath(m_Folder);
            FillList();
        }

        private void cbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvFiles != null && m_FilterPatterns.Count > 0)
                FillList();
        }

        private void lvFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only file items copy their name into the box; selecting a folder leaves it
            // unchanged.
            if (lvFiles.SelectedItems.Count == 1 && lvFiles.SelectedItems[0].Tag == null)
                edtFileName.Text = lvFiles.SelectedItems[0].Text;
        }

        private void lvFiles_DoubleClick(object sender, EventArgs e)
        {
            if (lvFiles.SelectedItems.Count != 1)
                return;
            ListViewItem item = lvFiles.SelectedItems[0];
            if (item.Tag != null)
                EnterFolder((string)item.Tag);
            else
            {
                edtFileName.Text = item.Text;
                // Double-clicking a file acts like pressing Open or Save.
                btnOK_Click(sender, e);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = edtFileName.Text.Trim();
            if (name.Length == 0)
                return;

            // The typed name may contain subfolders, such as "Sub\job.gsi"; CombineDevicePath
            // normalises the result.
            string path = ActiveSyncManager.CombineDevicePath(m_Folder, name);

            // A name that is a folder navigates into it instead of closing the dialog.
            if (Device.DirectoryExists(path))
            {
                m_Folder = path;
                edtFileName.Text = "";
                FillList();
                return;
            }

            if (m_Save)
            {
                // A name typed without extension takes the one of the selected file type.
                string mask = CurrentMasks[0];
                // With the mask "*.gsi", the name "job" becomes "job.gsi". The masks "*.*" and "*"
                // fail this test, so they add nothing.
                if (Path.GetExtension(path).Length == 0 && mask.StartsWith("*.") && mask.IndexOfAny(new char[] { '*', '?' }, 1) < 0)
                    path += mask.Substring(1);

                // An existing file is replaced only after the user answers Yes.
                if (Device.FileExists(path) &&
                    MessageBox.Show(this, Path.GetFileName(path) + " already exists.\nDo you want to replace it?", Text,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
            }
            else if (!Device.FileExists(path))
            {
                MessageBox.Show(this, Path.GetFileName(path) + "\nFile not found.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            m_FileName = path;
            // Setting DialogResult closes the modal form, and ShowDialog returns OK.
            DialogResult = DialogResult.OK;
        }
    }
}
