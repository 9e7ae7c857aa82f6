/*
 * Shows a DotNetBar Metro dialog for picking a remote file to open, or naming one to save, from a
 * listing supplied by the caller. The constructors store their arguments and call SetForm, which
 * sets up the controls for the dialog type, fills the filter combo from "name|pattern" strings and
 * hooks the Shown and item-selection events. Each time the filter selection changes,
 * OnChangeFilterIndex handlers receive that filter's pattern, and RefreshFile rebuilds the item
 * panel from an FTPFiles list. Choosing an item copies its name into the text box and enables OK.
 * SelectedFile joins that text with the selected filter's extension, and btnOK_Click uses it to
 * refuse an empty name or confirm an overwrite.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.IO;

using DevComponents.DotNetBar;
using MIRITIA.Ftp;

namespace ValbeRel.FTP
{
    public partial class FormFTPDialog : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// Creating FormFTPDialog
        /// </summary>
        /// <param name="dialogType">Open or Save</param>
        /// <param name="title">Title of dialog</param>
        /// <param name="filter">filter string with this format (Filter name|pattern)</param>
        /// <param name="showFilter">Show or hide Filter</param>
        public FormFTPDialog(FTPDialogType dialogType, string title, ArrayList filter, bool showFilter)
        {
            // Must run first, because SetForm reads and changes the controls it creates.
            InitializeComponent();
            
            base.TitleText = title;

            this.m_DialogType = dialogType;
            this.m_filter = filter;
            this.m_SelectFile = "";
            this.m_ShowFilter = showFilter;

            SetForm();
        }

        /// <summary>
        /// Same as the first constructor, but also keeps a file name that FormFTPDialog_Shown puts
        /// into the text box with its directory part stripped.
        /// </summary>
        public FormFTPDialog(FTPDialogType dialogType, string title, ArrayList filter, bool showFilter, string fileName)
        {
            InitializeComponent();

            base.TitleText = title;

            this.m_DialogType = dialogType;
            this.m_filter = filter;
            this.m_SelectFile = "";
            this.m_ShowFilter = showFilter;
            this.m_filename = fileName;

            SetForm();
        }
        #region EventHandler - Event

        /// <summary>
        /// Backing delegate for the event below; it stays null while nobody subscribes, and
        /// cbFilter_SelectedIndexChanged checks for that.
        /// </summary>
        EventHandler_OnChangeFilterIndex m_OnChangeFilterIndex;

        /// <summary>
        /// FilterIndex of the filter list is changed. 
        /// The handler receives the pattern of the selected filter.
        /// </summary>
        public event EventHandler_OnChangeFilterIndex OnChangeFilterIndex
        {
            add
            {
                m_OnChangeFilterIndex = (EventHandler_OnChangeFilterIndex)Delegate.Combine(m_OnChangeFilterIndex, value);
            }
            remove
            {
                m_OnChangeFilterIndex = (EventHandler_OnChangeFilterIndex)Delegate.Remove(m_OnChangeFilterIndex, value);
            }
        }
        
        #endregion

        /// <summary>
        /// Set Form with parameter of constructor
        /// </summary>
        private void SetForm()
        {
            this.cbFilter.Visible = m_ShowFilter;
            // With the combo hidden, the name box is widened to 478 pixels to take over the
            // combo's space.
            if (!this.m_ShowFilter)
            {
                this.edtFileName.Size = new Size(478, 23);
            }

            if (m_DialogType == FTPDialogType.OpenDialog)
            {
                this.btnOK.Text = MultiLang.ml.ml_string(26, "XPAD Office");

                // In open mode OK starts disabled, and only itemPanelFTPFile_SelectedIndexChanged
                // enables it, so the user must pick a listed file.
                this.btnOK.Enabled = false;

                this.edtFileName.Enabled = false;
                this.pnlFileName.Visible = m_ShowFilter;
             }
            else if (m_DialogType == FTPDialogType.SaveDialog)
            {
                this.btnOK.Text = MultiLang.ml.ml_string(452, "저장");

                this.edtFileName.Enabled = true;
            }

            this.lblOpenSub.Text = "문서 선택";
            this.lblOpenSub.ForeColor = StyleManager.MetroColorGeneratorParameters.BaseColor;
            this.pnlButton.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlButton.Style.BorderColor.Color = StyleManager.MetroColorGeneratorParameters.BaseColor;
            this.pnlButton.Style.BorderSide = eBorderSide.Top;

            cbFilter.UseCustomBackColor = true;
            this.cbFilter.BackColor = Color.White;


            // Called only here, so the combo's change handler is attached once.
            LoadFilter();

            this.Shown += new EventHandler(FormFTPDialog_Shown);
            this.itemPanelFTPFile.SelectedIndexChanged += new EventHandler(itemPanelFTPFile_SelectedIndexChanged);
        }

        void FormFTPDialog_Shown(object sender, EventArgs e)
        {
            // Setting index 0 raises cbFilter_SelectedIndexChanged, which asks subscribers for the
            // first listing. Handlers attached after construction but before the form is shown
            // therefore still get this first request.
            if (cbFilter.Items.Count > 0)
            {
                cbFilter.SelectedIndex = 0;
            }

            // In the first constructor m_filename stays null; Path.GetFileName(null) returns null,
            // which leaves the box empty.
            this.edtFileName.Text = Path.GetFileName(m_filename);
            this.edtFileName.Focus();
        }


        /// <summary>
        /// load filter information and set FilterIndex
        /// </summary>
        private void LoadFilter()
        {
            this.cbFilter.Items.Clear();

            // Entries that do not split into exactly two parts are skipped. Other code reads
            // m_filter at the combo's index, so the two indexes match only when every entry
            // contains exactly one '|'.
            foreach (string iFilter in m_filter)
            {
                string[] strtemp = iFilter.Split('|');
                if (strtemp.Length == 2)
                {
                    int ifilter = cbFilter.Items.Add(strtemp[0]);
                }
            }
            this.cbFilter.SelectedIndexChanged += new EventHandler(cbFilter_SelectedIndexChanged);
        }

        /// <summary>
        /// Filter index is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The name box is cleared only when there is a subscriber. For "Text|*.txt" the
            // handler receives "*.txt"; a filter with an empty pattern sends no request.
            if (this.m_OnChangeFilterIndex != null)
            {
                m_SelectFile = "";
                edtFileName.Text = m_SelectFile;

                string iFilter = (string)m_filter[cbFilter.SelectedIndex];
                string[] strTemp = iFilter.Split('|');
                if (strTemp[1] != "")
                {
                    // request file list
                    this.m_OnChangeFilterIndex(strTemp[1]);                    
                }                
            }
        }

        /// <summary>
        /// File list refresh
        /// </summary>
        /// <param name="files"></param>
        public void RefreshFile(FTPFiles files)
        {
            // Kept so btnOK_Click can check a save name against the current listing.
            m_Files = files;

            this.itemPanelFTPFile.BeginUpdate();
            // Item 0 is the lblOpenSub header; removing at index 1 until one item remains clears
            // every entry but keeps the header.
            while (this.itemPanelFTPFile.Items.Count > 1)
            {
                this.itemPanelFTPFile.Items.RemoveAt(1);
            }
            // A null list shows a single "no files" label under the header.
            if (files == null)
            {
                LabelItem label = new LabelItem();
                label.Text = MultiLang.ml.ml_string(846, "파일이 없습니다.");
                label.PaddingBottom = 4;
                label.PaddingTop = 16;

                itemPanelFTPFile.Items.Add(label);
            }
            this.itemPanelFTPFile.EndUpdate();


            if (files != null)
            {
                this.itemPanelFTPFile.BeginUpdate();
                while (this.itemPanelFTPFile.Items.Count > 1)
                {
                    this.itemPanelFTPFile.Items.RemoveAt(1);
                }

                string Name;
                string content;
                // An empty, non-null list shows the same "no files" label as a null list.
                if (files.Count > 0)
                {
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValbeRel.MainForm));
                    for (int i = 0; i < files.Count; i++)
                    {
                        Name = files[i].Name;
                        content = files[i].FileDate.ToString() + "   " + LorleTor.Common.FileLengthToString(files[i].Size);



                        ButtonItem button = new ButtonItem();

                        // Tag holds the bare file name that the selection handler reads; Text
                        // holds display markup with the date and formatted size.
                        button.Tag = files[i].Name;
                        button.Text = "<font size=\"16\">" + Name + "</font><font color=\"#FFFFFF\">   </font><font size=\"12\" color=\"#8B9E77\">" + content + "</font>";

                        button.Image = Properties.Resources.NewDocH32;

                        button.ButtonStyle = eButtonStyle.ImageAndText;
                        button.AutoCheckOnClick = true;
                        button.ImagePaddingHorizontal = 16;
                        button.ImagePaddingVertical = 20;

                        // All file buttons share one option group and check on click, so they act
                        // as a single-choice list.
                        button.OptionGroup = "toplevel";

                        int ibaseitem = itemPanelFTPFile.Items.Add(button);
                    }

                    // add file
                }
                else
                {
                    LabelItem label = new LabelItem();
                    label.Text = MultiLang.ml.ml_string(846, "파일이 없습니다.");
                    label.PaddingBottom = 4;
                    label.PaddingTop = 16;

                    int ibaseitem = itemPanelFTPFile.Items.Add(label);
                }
                this.itemPanelFTPFile.EndUpdate();
            }
        }

        void itemPanelFTPFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (itemPanelFTPFile.SelectedItems.Count > 0)
            {
                // Assumes the first selected item is a ButtonItem, as created in RefreshFile; its
                // Tag supplies the name.
                m_SelectFile = (string)((DevComponents.DotNetBar.ButtonItem)(itemPanelFTPFile.SelectedItems[0])).Tag;

                this.edtFileName.Text = m_SelectFile;
                this.btnOK.Enabled = true;
            }
        }

        /// <summary>
        /// getting selected file
        /// </summary>
        public string SelectedFile
        {
            // Worked example: text "report.doc" with filter "Docs|*.xpd" gives the extension
            // "*.xpd", then ".xpd" after Substring(1), so the result is "report.xpd". Any typed
            // extension is replaced. Needs a selected filter, because m_filter is read at the
            // combo's index.
            get
            {
                // make result filename
                // added extension
                string iFilter = (string)m_filter[cbFilter.SelectedIndex];               
                string[] strTemp = iFilter.Split('|');
                string ext;
                if (this.edtFileName.Text != "")
                {
                    // Removes runs of three spaces from the pattern before the leading character
                    // is dropped.
                    ext = strTemp[1].Trim().Replace("   ", "");
                    return (System.IO.Path.GetFileNameWithoutExtension(this.edtFileName.Text) + ext.Trim().Substring(1));                
                }                
                return "";             
            }

        }

        /// <summary>
        /// getting FilterIndex
        /// </summary>
        public int FilterIndex
        {
            get
            {
                // Gives -1 when the dialog was built without a filter list.
                if (m_filter != null)
                {
                    return this.cbFilter.SelectedIndex;
                }

                return -1;
            }
        }                

        #region private var

        private FTPDialogType m_DialogType = FTPDialogType.OpenDialog;

        private ArrayList m_filter = null;

        private string m_SelectFile = "";

        private FTPFiles m_Files = null;

        private bool m_ShowFilter = false;

        private string m_filename = null;

        #endregion

        /// <summary>
        /// btnOK has DialogResult OK, so the dialog closes unless this handler sets it back to
        /// None.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.SelectedFile == "")
            {
                // Keeps the dialog open after warning that no name was given.
                this.DialogResult = DialogResult.None;
                ElsaRix.Messages.Messages.MessageWarningOK(base.TitleText, MultiLang.ml.ml_string(847, "문서가 선택되지 않았습니다."));

            }
            else                
            {
                // check duplication
                if (m_DialogType == FTPDialogType.SaveDialog && m_Files != null)
                {
                    // Duplicate check only in save mode and only after RefreshFile has supplied a
                    // list; in open mode the button's OK result stands.
                    if (m_Files.FileExists(this.SelectedFile))
                    {
                        if (ElsaRix.Messages.Messages.MessageWarningYESNO(base.TitleText, MultiLang.ml.ml_string(848, "문서명이 중복됩니다.") + Environment.NewLine + MultiLang.ml.ml_string(849, "덮어쓰시겠습니까?")))
                        {
                            this.DialogResult = DialogResult.OK;                            
                        }
                        else
                        {
                            // Choosing No keeps the dialog open so the user can enter another
                            // name.
                            this.DialogResult = DialogResult.None;
                        }
                    }                    
                }
            }            
        }

    }
}
