/*
 * Handles the main window's ribbon and backstage commands: opening and saving documents locally or
 * in cloud folders, passing drawing commands and options to the active document window, switching
 * the backstage between a welcome page and document pages, and the one-time window setup (Metro
 * colours, titles, file dialog filters). Almost every handler works on ActiveMdiChild cast to
 * FormDocument and does nothing when that cast gives null. Button Tag strings carry the data each
 * handler needs, either a file path, a folder id or a command code. m_Settings.AppSettings is
 * shared state holding the recent-file list and the cloud folder settings, and btnFile.Expanded
 * opens or closes the backstage view after a command succeeds.
 */
using System;
using System.IO;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using System.IO.Compression;
using System.Security.Cryptography;

using DevComponents.DotNetBar.Metro;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.Editors;

using MIRITIA.Communication;
using MIRITIA.MobileDeviceSync;
using ElsaRix.Messages;
using VectorDraw.Actions;
using VectorDraw.NetRunTime;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Render;
using VectorDraw.Professional.Actions;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Serialize;

using ValbeRel.Document;
using ValbeRel.Misc;
using ExtraMethods;
using MIRITIA;

namespace ValbeRel
{
    public partial class MainForm : Office2007RibbonForm
    {
        #region non gestiti
        /// <summary>
        /// Opens a file from Google Drive through a dialog that starts from the folder id held in
        /// the clicked button's Tag.
        /// </summary>
        private void AppCommandOpenGoogleDrive_Executed(object sender, EventArgs e)
        {
            string sIdFile = (string)(sender as ButtonItem).Tag;
            // An empty Tag means no specific folder was attached to the button, so the dialog
            // falls back to the Google Drive folder saved in the settings.
            if (sIdFile == "") sIdFile = m_Settings.AppSettings.GoogleDriveFolder;
            OpenFileWithDialog(RecentFileResourcesType.rfGoogleDrive, sIdFile);
        }
        #endregion

        #region Azioni Files - Open/Save
        /// <summary>
        /// The three recent-file handlers below differ only in the storage type they pass, and each
        /// reads the file name from the button's Tag.
        /// </summary>
        private void AppCommandOpenRecentFileDropBox_Executed(object sender, EventArgs e)
        {
            string filename = (string)(sender as ButtonItem).Tag;
            OpenFile(RecentFileResourcesType.rfDropBox, filename);
        }

        private void AppCommandOpenRecentFileSkyDrive_Executed(object sender, EventArgs e)
        {
            string filename = (string)(sender as ButtonItem).Tag;
            OpenFile(RecentFileResourcesType.rfSkyDrive, filename);
        }

        private void AppCommandOpenRecentFileGoogleDrive_Executed(object sender, EventArgs e)
        {
            string filename = (string)(sender as ButtonItem).Tag;
            OpenFile(RecentFileResourcesType.rfGoogleDrive, filename);
        }

        /// <summary>
        /// The Tag "SAVETEMPLATE" selects the save-as-template path, and any other Tag does a
        /// normal save of the active document.
        /// </summary>
        private void AppCommandSave_Executed(object sender, EventArgs e)
        {
            FormDocument doc = ActiveMdiChild as FormDocument;
            if (doc == null) return;
            string strCommand = (sender as ButtonItem).Tag as string;
            if (strCommand == "SAVETEMPLATE")
            {
                // The dialog is opened as a save dialog, with the current file name minus its
                // extension as the suggested template name.
                FormTemplates myDlg = new FormTemplates(TemplateDialogType.SaveDialog, "Salva come modello", Path.GetFileNameWithoutExtension(doc.FileName));
                if (myDlg.ShowDialog() == DialogResult.OK)
                {
                    doc.OfficeDocument.SaveFileAsTemplate(myDlg.FileName);
                    btnFile.Expanded = false;
                }
                // The dialog is disposed and the button unchecked whether the user confirmed or
                // cancelled, so the toggle never stays pressed.
                myDlg.Dispose();
                btnSaveTemplate.Checked = false;
            }
            else
            {
                btnSaveDoc.Checked = false;
                // The backstage closes and the file goes into the recent list only when
                // SaveDocument reports success, so a cancelled or failed save leaves both
                // unchanged.
                if (SaveDocument(doc))
                {
                    btnFile.Expanded = false;
                    // Add recent file
                    m_Settings.AppSettings.AddRecentFile(RecentFileResourcesType.rfXPAD, doc.FileName);
                }
            }
        }

        /// <summary>
        /// Save As to a local XPAD location; the Tag is passed as-is to DoSaveAsDocument, and the
        /// backstage closes only if that call returns true.
        /// </summary>
        private void AppCommandSaveAs_Executed(object sender, EventArgs e)
        {
            if (ActiveMdiChild == null) return;
            // Collapses the open menu chain the command came from before the save dialog appears.
            if (sender is BaseItem) BaseItem.CollapseAll(sender as BaseItem);
            if (DoSaveAsDocument(RecentFileResourcesType.rfXPAD, (string)(sender as ButtonItem).Tag)) btnFile.Expanded = false;
        }

        /// <summary>
        /// Saves the active document as a new revision and then records its FileName as a recent
        /// file.
        /// </summary>
        private void AppCommandSaveAsRev_Executed(object sender, EventArgs e)
        {
            // The backstage closes before the document check, so it also closes when no document
            // is active.
            btnFile.Expanded = false;
            FormDocument doc = ActiveMdiChild as FormDocument;
            if (doc == null) return;

            btnSaveDocRev.Checked = false;
            doc.OfficeDocument.SaveFileAsRevision();
            // Add recent file
            m_Settings.AppSettings.AddRecentFile(RecentFileResourcesType.rfXPAD, doc.FileName);
        }

        /// <summary>
        /// The three cloud save handlers repeat the Save As sequence and differ only in the storage
        /// type passed to DoSaveAsDocument.
        /// </summary>
        private void AppCommandSaveToDropBox_Executed(object sender, EventArgs e)
        {
            if (ActiveMdiChild == null) return;
            if (sender is BaseItem) BaseItem.CollapseAll(sender as BaseItem);
            if (DoSaveAsDocument(RecentFileResourcesType.rfDropBox, (string)(sender as ButtonItem).Tag)) btnFile.Expanded = false;
        }

        private void AppCommandSaveToSkyDrive_Executed(object sender, EventArgs e)
        {
            if (ActiveMdiChild == null) return;
            if (sender is BaseItem) BaseItem.CollapseAll(sender as BaseItem);
            if (DoSaveAsDocument(RecentFileResourcesType.rfSkyDrive, (string)(sender as ButtonItem).Tag)) btnFile.Expanded = false;
        }

        private void AppCommandSaveToGoogleDrive_Executed(object sender, EventArgs e)
        {
            if (ActiveMdiChild == null) return;
            if (sender is BaseItem) BaseItem.CollapseAll(sender as BaseItem);
            if (DoSaveAsDocument(RecentFileResourcesType.rfGoogleDrive, (string)(sender as ButtonItem).Tag)) btnFile.Expanded = false;
        }

        /// <summary>
        /// Closes the active document window; closing the form starts that form's own closing
        /// handling.
        /// </summary>
        private void AppCommandClose_Executed(object sender, EventArgs e)
        {
            btnFile.Expanded = false;
            if (ActiveMdiChild == null) return;
            FormDocument frmXDoc = ActiveMdiChild as FormDocument;
            // When no FormDocument is active, the as cast yields null, and nothing is closed.
            if (frmXDoc != null) frmXDoc.Close();
        }

        /// <summary>
        /// Closing the main form ends the application's main window, which in turn closes its MDI
        /// children.
        /// </summary>
        private void AppCommandExit_Executed(object sender, EventArgs e)
        {
            btnFile.Expanded = false;
            this.Close();
        }
        #endregion 

        #region panels

        /// <summary>
        /// Sets Expanded from the old Checked value and then flips Checked, so the ribbon expands
        /// when the button was checked and collapses when it was not, and the button always ends up
        /// in the opposite state to the ribbon.
        /// </summary>
        private void RibbonStateCommand_Executed(object sender, EventArgs e)
        {
            ribbonMain.Expanded = RibbonStateCommand.Checked;
            RibbonStateCommand.Checked = !RibbonStateCommand.Checked;
        }

        #endregion 

        #region operations
        /// <summary>
        /// Reads a command code from the Tag of either a ButtonItem or a ButtonX and passes it to
        /// the active document's ExecuteCommand.
        /// </summary>
        private void cmdCADCommand_Executed(object sender, EventArgs e)
        {
            String sCommand = "";
            ButtonItem btn1 = sender as ButtonItem;
            if (btn1 != null)
            {
                sCommand = (string)btn1.Tag;
            }
            else
            {
                // Any sender that is neither a ButtonItem nor a ButtonX leaves sCommand empty, and
                // the length check below then skips the whole command.
                ButtonX btnX = sender as ButtonX;
                if (btnX != null)
                {
                    sCommand = (string)btnX.Tag;
                }
            }

            // An empty command string is ignored, so buttons without a Tag do nothing.
            if (sCommand.Length > 0)
            {
                // Compares case-insensitively and swaps the command code for another one when the
                // connected controller is one of the four controller types listed; for any other
                // controller the code is passed on unchanged.
                if (string.Compare("1000000005", sCommand, true) == 0)
                {
                    if (m_ActiveSync.ControllerType == ControllerType.CustomTrimbleDevice
                        || m_ActiveSync.ControllerType == ControllerType.SurveyTrimbleR8
                        || m_ActiveSync.ControllerType == ControllerType.SurveyTrimbleR8s
                        || m_ActiveSync.ControllerType == ControllerType.SurveyTrimbleR10)
                        sCommand = "1000000006";
                }

                // Same swap as above for a second command code, checked against the same four
                // controller types.
                if (string.Compare("1000000030", sCommand, true) == 0)
                {
                    if (m_ActiveSync.ControllerType == ControllerType.CustomTrimbleDevice
                        || m_ActiveSync.ControllerType == ControllerType.SurveyTrimbleR8
                        || m_ActiveSync.ControllerType == ControllerType.SurveyTrimbleR8s
                        || m_ActiveSync.ControllerType == ControllerType.SurveyTrimbleR10)
                        sCommand = "1000000031";
                }

                // The command is only run when a FormDocument is active; without one the possibly
                // remapped code is dropped.
                FormDocument doc = ActiveMdiChild as FormDocument;
                if (doc != null)
                {
                    doc.ExecuteCommand(sCommand);
                }
            }
        }

        /// <summary>
        /// Passes an option string from a ButtonItem's Tag to the active document; other sender
        /// types and empty Tags are ignored.
        /// </summary>
        private void cmdCADOption_Executed(object sender, EventArgs e)
        {
            String sOption = "";
            ButtonItem btn = sender as ButtonItem;
            if (btn != null)
            {
                sOption = (string)btn.Tag;
            }
            if (sOption.Length > 0)
            {
                FormDocument frmPregDoc = ActiveMdiChild as FormDocument;
                if (frmPregDoc != null)
                    frmPregDoc.ExecuteOption(sOption);
            }
        }
        #endregion 

        #region check file is open        
        /// <summary>
        /// Returns true only if an open FormDocument has the same file name, compared
        /// case-insensitively via ToUpper, and that file also exists on disk; with no document
        /// windows it returns false.
        /// </summary>
        public static bool CheckFileIsOpen(string filename)
        {
            bool bOpen = false;

            // Reads the children of the static AppMainForm instead of this, so the method can be
            // called without a MainForm reference.
            for (int i = 0; i < AppMainForm.MdiChildren.Length; i++)
                if ((AppMainForm.MdiChildren[i] as FormDocument) != null)
                {
                    if (((AppMainForm.MdiChildren[i] as FormDocument).FileName.ToUpper() == filename.ToUpper())
                        &&
                        (File.Exists(filename)))
                    {
                        bOpen = true;
                        break;
                    }
                }

            return bOpen;
        }
        #endregion

        #region miscellaneous
        private void btnRecoverPsw_Click(object sender, EventArgs e)
        {
            // The address check only asks for an '@' and a '.' somewhere in the text, so "a.b@c"
            // passes while "name@host" is rejected.
            if (edtFTPEmail.Text.IndexOf('@') < 0 || edtFTPEmail.Text.IndexOf('.') < 0)
            {
                DialogResult res = MessageBoxEx.Show(MultiLang.ml.ml_string(766, "Inserire un indirizzo di posta elettronica valido."), OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The confirmation is shown only when RecoverPsw returns true; a false result shows
            // nothing from this handler.
            if (m_XPadFTP.RecoverPsw(edtFTPEmail.Text))
            {
                Messages.MessageInformationOK(MultiLang.ml.ml_string(934, "Richiesta di recupero effettuata."), MultiLang.ml.ml_string(935, "password smarrita"));
            }
        }
        #endregion

        #region others        

        /// <summary>
        /// Switches the backstage and window buttons between the state with no document open and
        /// the state with an active document.
        /// </summary>
        private void EnableFileItems(bool bOnStartup)
        {
            // With no document open, every document tab and the Save/Save As commands are hidden,
            // the window control box is removed and the backstage is forced open so the user must
            // pick or create a file.
            if (ActiveMdiChild == null)
            {
                tabItemInfo.Visible = false;
                tabItemSave.Visible = false;
                tabItemSaveAs.Visible = false;
                tabItemPrint.Visible = false;
                tabItemShare.Visible = false;
                tabItemExport.Visible = false;
                tabItemClose2.Visible = false;
                AppCommandSave.Visible = false;
                AppCommandSaveAs.Visible = false;

                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.ControlBox = false;
                btnFile.Expanded = true;

                bOnStartup = true;
                if (bOnStartup)
                {
                    tabItemWelcome.Visible = true;
                    tabFile.Tabs[0].Visible = false;
                    tabItemNew.Visible = false;
                    // Relabels the Open tab with the "close" string from string resource 936 while
                    // the welcome page is shown.
                    tabItemOpen.Text = MultiLang.ml.ml_string(936, "Chiudi");
                    tabFile.SelectedTab = tabItemWelcome;
                    tabFile.BringToFront();
                    tabFile.RecalcLayout();

                    FillWelcomePage();
                }
                else
                {
                    tabItemWelcome.Visible = false;
                    tabFile.Tabs[0].Visible = true;
                    tabItemNew.Visible = true;
                    tabFile.SelectedTab = tabItemNew;
                }
            }
            else
            {
                // With a document active, the window buttons come back, the document tabs are
                // shown and the Open tab gets its normal label again.
                this.MaximizeBox = true;
                this.MinimizeBox = true;
                this.ControlBox = true;

                tabFile.Tabs[0].Visible = true;
                tabItemWelcome.Visible = false;
                tabItemInfo.Visible = true;
                tabItemNew.Visible = true;
                tabItemSave.Visible = true;
                tabItemSaveAs.Visible = true;
                tabItemExport.Visible = true;
                tabItemClose2.Visible = true;
                tabItemOpen.Text = MultiLang.ml.ml_string(26, "Apri");
                AppCommandSave.Visible = true;
                AppCommandSaveAs.Visible = true;

                // FormActivated lets the document refresh its own state for the now-active window
                // before the first ribbon tab is selected.
                if (ActiveMdiChild is FormDocument)
                {
                    ((FormDocument)ActiveMdiChild).FormActivated();
                }
                ribbonMain.SelectFirstVisibleRibbonTab();

                tabFile.SelectedTab = tabItemInfo;
            }
            // Updates the tabStrip display
            tabFile.Width = tabFile.Width + 1;
            tabFile.Width = tabFile.Width - 1;
        }

        /// <summary>
        /// Rebuilds the welcome page from scratch with one 300x200 tile per recent file, in the
        /// order of the settings list.
        /// </summary>
        private void FillWelcomePage()
        {
            itemsRecentDocs.SubItems.Clear();
            for (int i = 0; i < m_Settings.AppSettings.RecentFiles.Count; i++)
            {
                string FileName = Path.GetFileNameWithoutExtension(m_Settings.AppSettings.RecentFiles[i]);
                string Path1 = Path.GetDirectoryName(m_Settings.AppSettings.RecentFiles[i]);

                ButtonItem item = new ButtonItem();
                // The full path goes into Tag because AppCommandOpenRecent reads the file to open
                // from the clicked item's Tag.
                item.Tag = m_Settings.AppSettings.RecentFiles[i];
                // The text uses DotNetBar text markup: a bold, enlarged file name on the first
                // line and the folder path below it.
                item.Text = "<font size=\"+2\"><b>" + FileName + "</b></font><br/ >" + Path1 + "<br />";
                item.Image = Document.OfficeDocument.DocumentImagePreview(m_Settings.AppSettings.RecentFiles[i]);
                // Files with no stored preview image get the generic new-document image.
                if (item.Image == null) item.Image = ValbeRel.Properties.Resources.NewDocH;
                item.ButtonStyle = eButtonStyle.ImageAndText;
                item.ImagePosition = eImagePosition.Top;
                item.Command = AppCommandOpenRecent;
                item.FixedSize = new Size(300, 200);
                itemsRecentDocs.SubItems.Add(item);
            }

            // The "no recent documents" label is shown only when no tiles were added.
            lblNoRecentDocs.Visible = itemsRecentDocs.SubItems.Count == 0;
            SetBrandImage(tabPanelWelcome);
        }

        /// <summary>
        /// Without glass the title reads, for a document titled Doc1, "[Doc1] - [" +
        /// OFFICE_SOFTWARE_NAME + "]", and only the bracketed product name when no document is
        /// open; with glass enabled the title text is cleared.
        /// </summary>
        public void UpdateTitle()
        {
            if (!IsGlassEnabled)
            {
                string title = "";
                if (ActiveMdiChild != null)
                {
                    title = title + "[" + ActiveMdiChild.Text + "] - ";
                }
                title = title + "[" + OFFICE_SOFTWARE_NAME + "]";
                ribbonMain.TitleText = title;
            }
            else
            {
                ribbonMain.TitleText = "";
            }
        }
        #endregion

        #region metro interface
        /// <summary>
        /// Turns off glass and applies the Metro look: upper-case tab captions, a bold ribbon font,
        /// a grey and orange colour scheme, matching label colours and white edit boxes.
        /// </summary>
        private void SetMetroInterface()
        {
            EnableGlass = false;

            btnFile.Text = btnFile.Text.ToUpper();
            BaseItem item1;
            // Only RibbonTabItem entries are upper-cased; other ribbon items keep their text.
            foreach (BaseItem item1_loopVariable in RibbonControl.Items)
            {
                item1 = item1_loopVariable;
                RibbonTabItem item = item1 as RibbonTabItem;
                if (item != null)
                    item.Text = item.Text.ToUpper();
            }

            btnFile.BackstageTabEnabled = true;
            ribbonMain.RibbonStripFont = new System.Drawing.Font("Arial", 9.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            StyleManager.MetroColorGeneratorParameters = DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters.GrayOrange;

            StyleManager.MetroColorGeneratorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(Color.FromArgb(230, 230, 230), Color.FromArgb(244, 121, 32));

            // The labels take the base colour from the colour parameters set just above.
            lblPlaces.ForeColor = styleManager.MetroColorParameters.BaseColor;
            lblOpenSub.ForeColor = styleManager.MetroColorParameters.BaseColor;
            lblSaveAsPlaces.ForeColor = styleManager.MetroColorParameters.BaseColor;
            lblSaveAsSub.ForeColor = styleManager.MetroColorParameters.BaseColor;

            lbTitleExportDXF.ForeColor = styleManager.MetroColorParameters.BaseColor;
            lbTitleExportTXT.ForeColor = styleManager.MetroColorParameters.BaseColor;
            lbTitleExportDAT.ForeColor = styleManager.MetroColorParameters.BaseColor;
            lbTitleExportStrum.ForeColor = styleManager.MetroColorParameters.BaseColor;

            lblOption.ForeColor = styleManager.MetroColorParameters.BaseColor;

            edtFTPEmail.BackColor = Color.White;
            edtFTPPsw.BackColor = Color.White;
            edtSupportSubject.BackColor = Color.White;

            btnRibbonState.SwitchWidth = 12;
            btnRibbonState.ButtonWidth = 42;
            btnRibbonState.ButtonHeight = 19;

            // fix problem with IE 9 loading Aero style
            webBrowserTips.Navigate("");
            webBrowserTips.Document.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            webBrowserInfo.Navigate("");
            webBrowserInfo.Document.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);

            // The Metro style is switched on last, after the colour parameters and control colours
            // are in place.
            StyleManager.Style = eStyle.Metro;
        }
        #endregion

        // Image indexes in imageList32x32 that the code names (the designer gives btnGFDIn the same index).
        private static class ImageList { internal enum Images { DBEsterniAtt = 33 } }

        #region set software parameters
        /// <summary>
        /// Fills the window title, ribbon title, button captions and file dialog settings from the
        /// product name constants and the localized strings.
        /// </summary>
        private void SetApplicationParameters()
        {
            this.Text = OFFICE_SOFTWARE_NAME;
            ribbonMain.TitleText = "[" + OFFICE_SOFTWARE_NAME + "]";

            btnGFDIn.Text = MAIN_SOFTWARE_NAME + MultiLang.ml.ml_string(937, "Nuovo");
            // The image index comes from the named enum value 33 above, which points into the
            // 32x32 image list.
            btnGFDIn.ImageIndex = (int)ImageList.Images.DBEsterniAtt;

            refImageAlrinor.Visible = false;
            refImageZalnoLix.Visible = true;

            btnNewDocXPAD.Text = MultiLang.ml.ml_string(938, "Nuovo documento") + MAIN_SOFTWARE_NAME + MultiLang.ml.ml_string(937, "Nuovo");
            btnNewDocXPADConstr.Text = MultiLang.ml.ml_string(938, "Nuovo documento") + MAIN_SOFTWARE_NAME + "Construction";

            btnNewDocXPAD2.Text = MultiLang.ml.ml_string(938, "Nuovo documento") + MAIN_SOFTWARE_NAME + "Nuovo";
            btnNewDocXPAD2Constr.Text = MultiLang.ml.ml_string(938, "Nuovo documento") + MAIN_SOFTWARE_NAME + "Construction";

            tabItemWelcome.Text = OFFICE_SOFTWARE_NAME;
            tabItemXPADCloud.Text = OFFICE_SOFTWARE_NAME;

            btnOptXPadCloud.Text = "XPAD Cloud";
            btnSaveToXPADCloud.Text = "XPAD Cloud";
            btnOpenXPADCloud.Text = "XPAD Cloud";

            btnOptAbout.Text = MultiLang.ml.ml_string(482, "Informazioni su") + OFFICE_SOFTWARE_NAME;

            SetStandardOpenFilter();
            dlgSaveFile.Title = MultiLang.ml.ml_string(940, "Salva con Nome...");
            // The save dialog offers a single filter for the office document extension.
            dlgSaveFile.Filter = OFFICE_SOFTWARE_NAME + " (*." + ValbeRel.Document.OfficeDocument.OFFICEFILE_EXT + ")|*." + ValbeRel.Document.OfficeDocument.OFFICEFILE_EXT;
        }

        private void SetXPADSurveyOpenFilter()
        {
            dlgOpenFile.Filter = MAIN_SOFTWARE_NAME + " (*." + "" + ") | *." + "";
            dlgOpenFile.FilterIndex = 1;
            dlgOpenFile.DefaultExt = "";
        }

        /// <summary>
        /// Builds a three-entry open filter, office documents first, then the second product's
        /// type, then all files; each entry is a "description|pattern" pair separated by '|'.
        /// </summary>
        private void SetStandardOpenFilter()
        {
            dlgOpenFile.Filter = OFFICE_SOFTWARE_NAME + " (*." + ValbeRel.Document.OfficeDocument.OFFICEFILE_EXT + ")|*." + ValbeRel.Document.OfficeDocument.OFFICEFILE_EXT;
            dlgOpenFile.Filter += " |" + MAIN_SOFTWARE_NAME + " (*." + "" + ") | *." + "";
            dlgOpenFile.Filter += " |" + "Tutti i file (*.*)" + "|*.*";

            // FilterIndex is 1-based, so 1 selects the office document filter, and DefaultExt adds
            // that extension when the user types a name without one.
            dlgOpenFile.FilterIndex = 1;
            dlgOpenFile.DefaultExt = ValbeRel.Document.OfficeDocument.OFFICEFILE_EXT;
        }
        /// <summary>
        /// Converts text to title case while keeping the '&amp;' mnemonic marker at its original
        /// character position.
        /// </summary>
        private string ToTitleCase(string text)
        {
            if (text.Contains("&"))
            {
                // The position is taken before the '&' is removed, so it equals the index of the
                // character that follows it in the stripped text.
                int pos = text.IndexOf('&');
                text = text.Replace("&", "");
                text = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());

                if (pos > 0)
                {
                    // For "sa&ve as", pos is 2, the stripped "save as" becomes "Save As", and the
                    // marker is put back to give "Sa&ve As".
                    text = text.Substring(0, pos) + "&" + text.Substring(pos);
                }
                else
                {
                    // With the marker at index 0, such as "&file", the result is "&File".
                    text = "&" + text;
                }

                return text;
            }
            else
            {
                return System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());
            }
        }
        #endregion
    }
}
