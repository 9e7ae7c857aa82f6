/*
 * Connects the main form's status bar, ribbon and option pages to whichever document is the active
 * MDI child. User changes go one way: a toggle, the zoom slider, survey options, osnap switches or
 * a search box reads its control and calls the matching FormDocument method, and does nothing when
 * no document is open. The public Update/Set methods go the other way and let the document push
 * its state into the controls. Three guards stop these programmatic updates from echoing back as
 * user events: the slider handler is unhooked while it is set, and btnOsnap.Tag and
 * ribbonTabParcel.Tag act as busy flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using VectorDraw.Render;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdCommandLine;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.Constants;

using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using LogicNP.CryptoLicensing;

using MultiLang;

namespace ValbeRel
{
  public partial class MainForm : Office2007RibbonForm
  {
    private void itemPanelSupport_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Keeps the tab page in step with the selected panel item. Only page 0 moves the keyboard
      // focus to the subject field, and the support info is refreshed on every change.
      tabSupport.SelectedTabIndex = itemPanelSupport.SelectedIndex;
      if (tabSupport.SelectedTabIndex == 0)
      {
        edtSupportSubject.Focus();
      }
      SendMailSetSupportInfo();
    }

         public ComboBoxItem GetLayersCombo()
        {
            return cbLayers;
        }

        private void cbLayers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is passed unchanged, so the combo's item order must match the layer
            // order that ActivateLayer expects.
            FormDocument oFD = this.ActiveMdiChild as FormDocument;
            if (oFD != null)
            {
                oFD.ActivateLayer(cbLayers.SelectedIndex);
            }
        }


        public void UpdateCoords(string sCoord)
        {
            lblCoordsValue.Text = sCoord;
        }

        public void UpdateDrawingProperties(bool bSnap, bool bGrid, bool bOrtho, bool bPolar, bool bOsnap, bool bLineweight, bool bRuler, bool bPromptOnCursor, double dScale)
        {
            // Each toggle sets Checked and FontBold together, so bold text always marks an active
            // setting. The scale is applied last through SetDrawingScale, which unhooks the slider
            // handler while it works.
            SetSnap(bSnap);
            SetGrid(bGrid);
            SetOrtho(bOrtho);
            SetPolarTrack(bPolar);
            SetOsnap(bOsnap);
            btnLineWeight.Checked = bLineweight; btnLineWeight.FontBold = bLineweight;
            btnRuler.Checked = bRuler; btnRuler.FontBold = bRuler;
            btnPromptOnCursor.Checked = bPromptOnCursor; btnPromptOnCursor.FontBold = bPromptOnCursor; 
            SetDrawingScale(dScale);
        }

        public void UpdateUndoRedoButtons(bool bUndoEnabled, bool bRedoEnabled)
        {
            // Sets the enabled state only. What undo and redo actually do is left to the caller.
            btnUndo.Enabled = bUndoEnabled;
            btnRedo.Enabled = bRedoEnabled;
        }

        public void SetCoordsLabel(string sCoords)
        {
            lblCoords.Text = sCoords;
        }


        public void SetGrid(bool bValue)
        {
            // Each of these setters changes only the button's look and state and makes no call to
            // the document, so the document can use them to reflect its own settings.
            btnGrid.Checked = bValue;
            btnGrid.FontBold = bValue;
        }
        public void SetSnap(bool bValue)
        {
            btnSnap.Checked = bValue;
            btnSnap.FontBold = bValue;
        }
        public void SetOrtho(bool bValue)
        {
            btnOrtho.Checked = bValue;
            btnOrtho.FontBold = bValue;
        }
        public void SetPolarTrack(bool bValue)
        {
            btnPolarTrack.Checked = bValue;
            btnPolarTrack.FontBold = bValue;
        }
        public void SetOsnap(bool bValue)
        {
            btnOsnap.Checked = bValue;
            btnOsnap.FontBold = bValue;
        }


        private void btnSnap_Click(object sender, EventArgs e)
        {
            // One handler serves all eight status toggles. It finds the clicked button by
            // reference and passes that button's current Checked state to the matching document
            // setter. Nothing is forwarded, and the bold text is not updated, when no document is
            // open.
            FormDocument oFD = this.ActiveMdiChild as FormDocument;
            if (oFD != null)
            {
                // A sender that matches none of the buttons still gets its bold text synced by the
                // cast below, so every button wired here must be a ButtonItem.
                if (sender == btnSnap)
                {
                    oFD.SetSnap(btnSnap.Checked);
                }
                else if (sender == btnGrid)
                {
                    oFD.SetGrid(btnGrid.Checked);
                }
                else if (sender == btnOrtho)
                {
                    oFD.SetOrtho(btnOrtho.Checked);
                }
                else if (sender == btnPolarTrack)
                {
                    oFD.SetPolarTrack(btnPolarTrack.Checked);
                }
                else if (sender == btnOsnap)
                {
                    oFD.SetOsnap(btnOsnap.Checked);
                }
                else if (sender == btnLineWeight)
                {
                    oFD.SetLineweight(btnLineWeight.Checked);
                }
                else if (sender == btnRuler)
                {
                    oFD.SetRuler(btnRuler.Checked);
                }
                else if (sender == btnPromptOnCursor)
                {
                    oFD.SetPromptOnCursor(btnPromptOnCursor.Checked);
                }
                ((ButtonItem)sender).FontBold = ((ButtonItem)sender).Checked;
            }
        }

        private void zoomSlider_ValueChanged(object sender, EventArgs e)
        {
            int t;
            // Maps slider positions 0–10 to scale denominators: 10, 50, 100, 250, 500, 1000, 2000,
            // 5000, 10000, 25000, 50000. Any other position gives 0. For example, position 4 gives
            // t = 500, which is shown in the label and sent to the document as the drawing scale.
            if (zoomSlider.Value == 0)
            {
                t = 10;
            }
            else if (zoomSlider.Value == 1)
            {
                t = 50;
            }
            else if (zoomSlider.Value == 2)
            {
                t = 100;
            }
            else if (zoomSlider.Value == 3)
            {
                t = 250;
            }
            else if (zoomSlider.Value == 4)
            {
                t = 500;
            }
            else if (zoomSlider.Value == 5)
            {
                t = 1000;
            }
            else if (zoomSlider.Value == 6)
            {
                t = 2000;
            }
            else if (zoomSlider.Value == 7)
            {
                t = 5000;
            }
            else if (zoomSlider.Value == 8)
            {
                t = 10000;
            }
            else if (zoomSlider.Value == 9)
            {
                t = 25000;
            }
            else if (zoomSlider.Value == 10)
            {
                t = 50000;
            }
            else
                t = 0;
            // The label is localized string 951 followed by the denominator with no decimals.
            zoomSlider.Text = ml.ml_string(951, "Prospettiva 1:") + t.ToString("0");
            FormDocument oFD = this.ActiveMdiChild as FormDocument;
            if (oFD != null)
            {
                oFD.SetDrawingScale(t);
            }
        }

        public void SetDrawingScale(double dScale)
        {
            // The handler is removed before Value is set, because setting it would raise
            // zoomSlider_ValueChanged. That handler would then send the rounded step scale back to
            // the document and overwrite the exact value the document passed in.
            zoomSlider.ValueChanged -= zoomSlider_ValueChanged;
            // Picks the first step whose upper bound is at least dScale, so values round up to a
            // slider position. For example, 300 lands on position 4 (the 500 step), and anything
            // above 25000 lands on position 10.
            if (dScale <= 10)
            {
                zoomSlider.Value = 0;
            }
            else if (dScale <= 50)
            {
                zoomSlider.Value = 1;
            }
            else if (dScale <= 100)
            {
                zoomSlider.Value = 2;
            }
            else if (dScale <= 250)
            {
                zoomSlider.Value = 3;
            }
            else if (dScale <= 500)
            {
                zoomSlider.Value = 4;
            }
            else if (dScale <= 1000)
            {
                zoomSlider.Value = 5;
            }
            else if (dScale <= 2000)
            {
                zoomSlider.Value = 6;
            }
            else if (dScale <= 5000)
            {
                zoomSlider.Value = 7;
            }
            else if (dScale <= 10000)
            {
                zoomSlider.Value = 8;
            }
            else if (dScale <= 25000)
            {
                zoomSlider.Value = 9;
            }
            else
            {
                zoomSlider.Value = 10;
            }
            // Unlike the slider handler, the label shows the caller's exact scale rounded to an
            // integer. For example, 300 shows "300" even though the slider sits at the 500 step.
            zoomSlider.Text = ml.ml_string(951, "Prospettiva 1:") + dScale.ToString("0");
            // Re-hooks the handler so that later user moves of the slider reach the document
            // again.
            zoomSlider.ValueChanged += zoomSlider_ValueChanged;
        }


        public void UpdateCalcSurveyStatus(ValbeRel.Document.Survey.CalcSurveyStatus bCalcSurvey)
        {
            // Both the uncalculated status and the error status put the button into warning mode.
            // Any other status clears it.
            if (bCalcSurvey == ValbeRel.Document.Survey.CalcSurveyStatus.ToCalculate
              || bCalcSurvey == ValbeRel.Document.Survey.CalcSurveyStatus.CalculatedErr)
            {
                btnCalcSurvey.ImageIndex = 29;
                // Stopping the pulse before starting it again makes repeated calls restart the
                // animation rather than stack it.
                btnCalcSurvey.StopPulse();
                btnCalcSurvey.Pulse();
                btnSurveyWarning.Visible = true;
                // The glow color must be set before Show, because both toasts ask for
                // eToastGlowColor.Custom. The color is taken from the current style manager's base
                // color.
                DevComponents.DotNetBar.ToastNotification.CustomGlowColor = StyleManager.MetroColorGeneratorParameters.BaseColor;
                if (bCalcSurvey == ValbeRel.Document.Survey.CalcSurveyStatus.CalculatedErr)
                {
                    // The error toast stays for 5 × 1000 milliseconds at the bottom center, and
                    // only this case switches the report button to image 30.
                    DevComponents.DotNetBar.ToastNotification.Show(this, ml.ml_string(952, "Calcolare il rilievo prima di procedere con le operazioni di riposizionamento.\nCalcolo errato."),
                      null, 5 * 1000, DevComponents.DotNetBar.eToastGlowColor.Custom, DevComponents.DotNetBar.eToastPosition.BottomCenter);
                    btnCalcSurveyReport.ImageIndex = 30;
                }
                else
                {
                    IntPtr oPtr = DevComponents.DotNetBar.ToastNotification.Show(this, ml.ml_string(953, "Effettuare il calcolo del rilievo per posiszionare il rilievo in coordinate UTM."),
                      null, 5 * 1000, DevComponents.DotNetBar.eToastGlowColor.Custom, DevComponents.DotNetBar.eToastPosition.BottomCenter);
                }
            }
            else
            {
                // Leaving warning mode stops both pulses, hides the warning button and restores
                // the normal images, 31 for the report button and 27 for the calculate button.
                btnCalcSurvey.StopPulse();
                btnSurveyWarning.StopPulse();
                btnSurveyWarning.Visible = false;
                btnCalcSurveyReport.ImageIndex = 31;
                btnCalcSurvey.ImageIndex = 27;
            }
        }

        public void UpdateCalcSurveyOptions(bool bCalcGPS, bool bCalcGPSOffset, bool bCalcTPS, bool bShowSurvCalcReport)
        {
            // Only sets the controls. The handlers below send the options to the document.
            onoffCalcGPS.Value = bCalcGPS;
            onoffCalcGPSOffset.Value = bCalcGPSOffset;
            onoffCalcTPS.Value = bCalcTPS;
            btnCalcSurveyReport.Checked = bShowSurvCalcReport;
        }

        private void onoffCalcGPS_ValueChanged(object sender, EventArgs e)
        {
            // Any one survey option change sends all four values together, so the document always
            // receives a complete, consistent set.
            FormDocument oFD = this.ActiveMdiChild as FormDocument;
            if (oFD != null)
            {
                oFD.SetCalcSurveyOptions(onoffCalcGPS.Value, onoffCalcGPSOffset.Value, onoffCalcTPS.Value, btnCalcSurveyReport.Checked);
            }
        }

        private void btnCalcSurveyReport_CheckedChanged(object sender, EventArgs e)
        {
            FormDocument oFD = this.ActiveMdiChild as FormDocument;
            if (oFD != null)
            {
                oFD.SetCalcSurveyOptions(onoffCalcGPS.Value, onoffCalcGPSOffset.Value, onoffCalcTPS.Value, btnCalcSurveyReport.Checked);
            }
        }

        public void ActivateReportSurvey(bool bCheck)
        {
            btnCalcSurveyReport.Checked = bCheck;
        }

        private void btnOsnapNode_ValueChanged(object sender, EventArgs e)
        {
            // A non-null Tag means SetMainFormOsnap is currently loading the switches. Changes
            // made during that load are ignored, so they are not sent back to the document.
            if (btnOsnap.Tag == null)
            {
                FormDocument oFD = this.ActiveMdiChild as FormDocument;
                if (oFD != null)
                {
                    SwitchButtonItem oOsnapBtn = sender as SwitchButtonItem;
                    if (oOsnapBtn != null)
                    {
                        // The switch itself is passed as sender, so the document handler can read
                        // the OsnapMode flag stored in its Tag.
                        oFD.btnOsnapNode_ValueChanged(oOsnapBtn, null);
                    }
                }
            }
        }

        private void btnOsnap_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // Reloads the switches every time the popup opens, so they always show the active
            // document's current osnap mode.
            SetMainFormOsnap();
        }

        private void SetMainFormOsnap()
        {
            FormDocument oFD = this.ActiveMdiChild as FormDocument;
            if (oFD != null)
            {
                // Each switch gets its flag in Tag and turns on only if that bit is set in the
                // current mask. For example, eOsnaps = END | MID turns on only the Extreme and
                // Medium switches.
                OsnapMode eOsnaps = oFD.GetCurrentOsnap();
                //Necessario per evitare il loop in cui l'evento viene chiamato più volte anche quando devo aggiornare questo form principale
                btnOsnap.Tag = 1;

                //Osnap Node
                btnOsnapNode.Tag = OsnapMode.NODE;
                btnOsnapNode.Value = (eOsnaps & OsnapMode.NODE) == OsnapMode.NODE;

                //Osnap Extreme
                btnOsnapExtreme.Tag = OsnapMode.END;
                btnOsnapExtreme.Value = (eOsnaps & OsnapMode.END) == OsnapMode.END;

                //Osnap Medium
                btnOsnapMedium.Tag = OsnapMode.MID;
                btnOsnapMedium.Value = (eOsnaps & OsnapMode.MID) == OsnapMode.MID;

                //Osnap Center
                btnOsnapCenter.Tag = OsnapMode.CEN;
                btnOsnapCenter.Value = (eOsnaps & OsnapMode.CEN) == OsnapMode.CEN;

                //Osnap Quad
                btnOsnapQuad.Tag = OsnapMode.QUA;
                btnOsnapQuad.Value = (eOsnaps & OsnapMode.QUA) == OsnapMode.QUA;

                //Osnap Intersection
                btnOsnapInter.Tag = OsnapMode.INTERS;
                btnOsnapInter.Value = (eOsnaps & OsnapMode.INTERS) == OsnapMode.INTERS;

                //Osnap Extension
                btnOsnapExtend.Tag = OsnapMode.EXT;
                btnOsnapExtend.Value = (eOsnaps & OsnapMode.EXT) == OsnapMode.EXT;

                //Osnap Insertion
                btnOsnapInsert.Tag = OsnapMode.INS;
                btnOsnapInsert.Value = (eOsnaps & OsnapMode.INS) == OsnapMode.INS;

                //Osnap Perpendicular
                btnOsnapPerp.Tag = OsnapMode.PER;
                btnOsnapPerp.Value = (eOsnaps & OsnapMode.PER) == OsnapMode.PER;

                //Osnap Tangent
                btnOsnapTang.Tag = OsnapMode.TANG;
                btnOsnapTang.Value = (eOsnaps & OsnapMode.TANG) == OsnapMode.TANG;

                //Osnap Nearest
                btnOsnapNear.Tag = OsnapMode.NEA;
                btnOsnapNear.Value = (eOsnaps & OsnapMode.NEA) == OsnapMode.NEA;

                //Osnap ApparentIntersection
                btnOsnapInterApp.Tag = OsnapMode.APPINT;
                btnOsnapInterApp.Value = (eOsnaps & OsnapMode.APPINT) == OsnapMode.APPINT;

                //Necessario per evitare il loop in cui l'evento viene chiamato più volte anche quando devo aggiornare questo form principale
                btnOsnap.Tag = null;
            }
        }

    /// <summary>
    /// Shares the option-page logic; the sender's own Tag chooses the page.
    /// </summary>
    private void btnOptXPadCloud_CheckedChanged(object sender, EventArgs e) { btnOptGarvaToCloud_CheckedChanged(sender, e); }

    private void btnOptGarvaToCloud_CheckedChanged(object sender, EventArgs e)
    {
      // The sender's Tag holds the index of the options tab to show. Its text and image are copied
      // into the header label.
      lblOption.Text = ((ButtonItem)sender).Text;
      lblOption.Image = ((ButtonItem)sender).Image;
      tabOptions.SelectedTabIndex = Convert.ToInt32(((ButtonItem)sender).Tag);
      // Save is offered only on pages 0 and 1, the same rule tabOptions_SelectedTabChanged applies
      // by tab item.
      btnSaveOption.Visible = tabOptions.SelectedTabIndex <= 1;
      // Clears the shared browser and greys its background before any page is chosen, so a page
      // without its own content never shows stale content.
      webBrowserInfo.Navigate("");
      webBrowserInfo.Document.BackColor = Color.FromArgb(230, 230, 230);
      webBrowserInfo.ScriptErrorsSuppressed = true;
      // Pages 0 and 1 move the shared apply-button panel onto their own panel. Pages 3, 4 and 5
      // move the single browser control onto their panel and navigate it. Any other index gets
      // only the common steps above.
      switch (tabOptions.SelectedTabIndex)
      {
        case 0: //Settings
          pnlOptionBtnApply.Parent = superTabControlPanelOption;
          return;
        case 1: //Cloud
          pnlOptionBtnApply.Parent = superTabControlPanelXCloud;
          return;
        case 3: //GARVATO
          {
            webBrowserInfo.Parent = superTabControlPanelXPAD;
            // A fresh GUID is appended as the query value, so each visit requests a different
            // address.
            webBrowserInfo.Navigate("http://www.software-portal.example/software?tmpuid=" + Guid.NewGuid().ToString());
            return;
          }
        case 4: //SMART-TAF
          {
            webBrowserInfo.Parent = superTabControlPanelSmartTAF;
            webBrowserInfo.Navigate("http://www.software-portal.example/software?tmpuid=smarttaf");
            return;
          }
        case 5: //MISURATE
          {
            webBrowserInfo.Parent = superTabControlPanelMisurate;
            webBrowserInfo.Navigate(@"http://www.measure-portal.example/misurate");
            return;
          }
      }
    }

        private void btnSaveOption_Click(object sender, EventArgs e)
        {
          // Stores the email, password and the two switch states through SetFTPCredential, and
          // stores the new-document-with-folder option separately. Whether they reach disk depends
          // on AppSettings.
          m_Settings.AppSettings.SetFTPCredential(edtFTPEmail.Text, edtFTPPsw.Text, chAutoLog.Value, chRemember.Value);
          m_Settings.AppSettings.CreateNewDocWithFolder = chNewDocWithFolder.Value;
        }


        private void tabOptions_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
          // Save is shown only on the settings and cloud tabs. The About tab is filled in again
          // each time it is selected.
          btnSaveOption.Visible = (tabOptions.SelectedTab == tabItemSettings || tabOptions.SelectedTab == tabItemXPADCloud);
          if (tabOptions.SelectedTab == tabItemAbout)
          {
            lblSWName.Text = OFFICE_SOFTWARE_NAME;
            // Builds the version as Major.Minor.Build from the running assembly, so the revision
            // number is never shown.
            lblSWVersion.Text = Assembly.GetExecutingAssembly().GetName().Version.Major + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor + "." + Assembly.GetExecutingAssembly().GetName().Version.Build;
            string sModules;
            string sActivationID;
            string sUser;
            string sLicense;
            // The license manager fills all four labels through out parameters, in the order
            // license, modules, activation ID, user.
            Misc.LicenseManager.GetLicenseInfo(out sLicense, out sModules, out sActivationID, out sUser);
            lblSWLicense.Text = sLicense;
            lblSWModules.Text = sModules;
            lblSWLicenseID.Text = sActivationID;
            lblSWUser.Text = sUser;
          }
        }


        private void btnFindTopoPoint_Click(object sender, EventArgs e)
        {
            FormDocument oFD = this.ActiveMdiChild as FormDocument;
            if (oFD != null)
            {
                // The typed text is searched with the flag set to true, and the box is then
                // cleared whether or not a document was open.
                oFD.FindTopoPoint(edtFindTopoPoint.Text, true);
            }
            edtFindTopoPoint.Text = "";
        }

        private void edtFindTopoPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 (Enter) runs the search. Every other key goes through ManageInputPF,
            // which can rewrite the text, the caret position and the key event through its ref
            // parameters.
            if (e.KeyChar == (Char)13)
            {
                btnFindTopoPoint_Click(edtFindTopoPoint, null);
            }
            else
            {
                string sName = edtFindTopoPoint.Text as string;
                int iPos = edtFindTopoPoint.SelectionStart;
                ValbeRel.Document.Survey.TopoPointEditInput.ManageInputPF(ref sName, ref iPos, ref e);
                // Writes back both the text and the caret, because the input helper may have
                // changed either one.
                edtFindTopoPoint.Text = sName;
                edtFindTopoPoint.SelectionStart = iPos;
            }
        }

        private void btnFindParcel_Click(object sender, EventArgs e)
        {
            FormDocument oFD = this.ActiveMdiChild as FormDocument;
            if (oFD != null)
            {
                oFD.FindParcel(edtFindParcel.Text);
            }
            edtFindParcel.Text = "";
        }

        private void edtFindParcel_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter is handled here; other keys are typed normally with no filtering, unlike
            // the topographic point box.
            if (e.KeyChar == (Char)13)
            {
                btnFindParcel_Click(btnFindParcel, null);
            }
        }


        public bool RibbonParcelVisible
        {
          set
          {
            // Tag = 1 marks this change as made by code. Selecting a ribbon tab raises
            // ribbonMain_SelectedRibbonTabChanged, which would otherwise read the change as the
            // user leaving the parcel tab and call this setter again.
            ribbonTabParcel.Tag = 1;
            ribbonTabParcel.Visible = value;
            if (value)
            {
              ribbonMain.SelectedRibbonTabItem = ribbonTabParcel;
            }
            else
            {
              ribbonMain.SelectedRibbonTabItem = ribbonTabTopo;
            }
            // The tag is cleared only after the layout is recalculated, so every tab-change event
            // raised in between is ignored.
            ribbonMain.RecalcLayout();
            ribbonTabParcel.Tag = null;
            if (ribbonTabParcel.Visible)
            {
              // Showing the tab starts with an empty parcel name. Hiding it cancels the active
              // document's running command.
              lblParcelName.Text = "";
            }
            else
            {
              FormDocument oFD = this.ActiveMdiChild as FormDocument;
              if (oFD != null)
              {
                 oFD.CancelCommand();
              }
            }
          }
        }

        public void SetParcelName(string sName)
        {
          lblParcelName.Text = sName;
        }

        public void SetParcelColorLinetype(string sColor, string sLinetype)
        {
          // The values are compared against localized strings 591, 585 and 587, so callers must
          // pass the same localized text. Any unmatched color selects black, and any unmatched
          // linetype selects continuous.
          if (sColor == ml.ml_string(591, "Rosso"))
          {
            btnParcelColorRed.Checked = true;
          }
          else
            btnParcelColorBlack.Checked = true;
          if (sLinetype == ml.ml_string(585, "Tratteggiata"))
          {
            btnParcelLineTrat.Checked = true;
          }
          else if (sLinetype == ml.ml_string(587, "Puntinata"))
          {
            btnParcelLinePunt.Checked = true;
          }
          else
            btnParcelLineCont.Checked = true;

        }

        private void ribbonMain_SelectedRibbonTabChanged(object sender, EventArgs e)
        {
          // A user switching ribbon tabs while the parcel tab is visible hides that tab. The
          // setter then selects the topographic tab with the Tag set, so the event it raises is
          // ignored and the setter does not run twice.
          if (ribbonTabParcel.Tag == null)
          {
            if (ribbonTabParcel.Visible)
            {
              RibbonParcelVisible = false;
            }
          }
        }

    private void MainForm_ResizeEnd(object sender, EventArgs e)
    {

    }

    private void MainForm_Resize(object sender, EventArgs e)
    {
      // This is checked on every resize: below 1280 pixels wide the status toggles use the Default
      // style, and from 1280 up they show image and text.
      if (this.Width < 1280)
      {
        btnSnap.ButtonStyle = eButtonStyle.Default;
        btnGrid.ButtonStyle = eButtonStyle.Default;
        btnOrtho.ButtonStyle = eButtonStyle.Default;
        btnPolarTrack.ButtonStyle = eButtonStyle.Default;
        btnOsnap.ButtonStyle = eButtonStyle.Default;
        btnLineWeight.ButtonStyle = eButtonStyle.Default;
        btnRuler.ButtonStyle = eButtonStyle.Default;
        btnPromptOnCursor.ButtonStyle = eButtonStyle.Default;

      }
      else
      {
        btnSnap.ButtonStyle = eButtonStyle.ImageAndText;
        btnGrid.ButtonStyle = eButtonStyle.ImageAndText;
        btnOrtho.ButtonStyle = eButtonStyle.ImageAndText;
        btnPolarTrack.ButtonStyle = eButtonStyle.ImageAndText;
        btnOsnap.ButtonStyle = eButtonStyle.ImageAndText;
        btnLineWeight.ButtonStyle = eButtonStyle.ImageAndText;
        btnRuler.ButtonStyle = eButtonStyle.ImageAndText;
        btnPromptOnCursor.ButtonStyle = eButtonStyle.ImageAndText;
      }

    }

    #region DrapDrop
    private void MainForm_DragEnter(object sender, DragEventArgs e)
    {
      // Check if the Dataformat of the data can be accepted  
      if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
      {
        e.Effect = DragDropEffects.All;
      }
    }

    private void tabFile_DragEnter(object sender, DragEventArgs e)
    {
      // Check if the Dataformat of the data can be accepted  
      if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
      {
        e.Effect = DragDropEffects.All;
      }
    }

    private void tabFile_DragDrop(object sender, DragEventArgs e)
    {
    }

    private void itemPanelWelcome_DragEnter(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
      {
        e.Effect = DragDropEffects.All;
      }
    }

    #endregion

    private void m_ActiveSync_DeviceUnPlugged()
    {
      // All three controller actions are disabled together when the device is unplugged, and they
      // are enabled together again when a device is plugged in.
      btnController.Enabled = false;
      btnUploadController.Enabled = false;
      btnItemUploadController.Enabled = false;
    }

    private void m_ActiveSync_DevicePlugged()
    {
      //È collegato un nuovo controller, lo abilito.
      btnController.Enabled = true;
      btnUploadController.Enabled = true;
      btnItemUploadController.Enabled = true;
      // The prompt, the command and the tooltip update happen only when at least one document
      // window is open.
      if (this.MdiChildren.Length > 0)
      {
        if (m_ActiveSync.ShowNotificationPopup() == System.Windows.Forms.DialogResult.OK)
        {
          // If the user confirms the popup, one controller type runs the CAD command as if
          // btnController had been used. Four other types run their own export command on the
          // active document.
          if (m_ActiveSync.ControllerType == MIRITIA.MobileDeviceSync.ControllerType.XPADII)
            cmdCADCommand_Executed(btnController, null);
          else if (m_ActiveSync.ControllerType == MIRITIA.MobileDeviceSync.ControllerType.ATLASII ||
              m_ActiveSync.ControllerType == MIRITIA.MobileDeviceSync.ControllerType.ATLASIIPLUS ||
              m_ActiveSync.ControllerType == MIRITIA.MobileDeviceSync.ControllerType.FIBERGLASS ||
              m_ActiveSync.ControllerType == MIRITIA.MobileDeviceSync.ControllerType.MINIX)
          {
            FormDocument oFD = this.ActiveMdiChild as FormDocument;
            if (oFD != null)
            {
              switch (m_ActiveSync.ControllerType)
              {
                case MIRITIA.MobileDeviceSync.ControllerType.ATLASII:
                   oFD.ExecuteCommand("ExportMobileATLAS");
                   break;
                case MIRITIA.MobileDeviceSync.ControllerType.ATLASIIPLUS:
                   oFD.ExecuteCommand("ExportMobileATLASPLUS");
                   break;
                case MIRITIA.MobileDeviceSync.ControllerType.MINIX:
                   oFD.ExecuteCommand("ExportMobileMINIX");
                   break;
                case MIRITIA.MobileDeviceSync.ControllerType.FIBERGLASS:
                   oFD.ExecuteCommand("ExportMobileGS");
                   break;
              }
            }

          }
        }
        // The tooltip takes the name of the connected controller even when the user cancels the
        // popup.
        btnController.Tooltip = m_ActiveSync.ControllerName;
      }
    }




  }
}
