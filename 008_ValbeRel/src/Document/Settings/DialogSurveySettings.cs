/*
 * Edits the display and calculation settings of a survey document in a tabbed dialog. The
 * constructor stores the documents and then adapts labels and number formats to the document
 * settings. The Load handler copies the current survey values into the controls. btnOK_Click
 * writes them all back into the same survey object, just before the OK button's DialogResult
 * closes the form; Cancel writes nothing. Two toggle handlers enable or disable the GPS base and
 * TPS start-station groups, and two point pickers fill those groups' coordinate fields from a
 * chosen point.
 */
using System;
using System.Windows.Forms;

namespace ValbeRel.Document.Settings {
    public partial class DialogSurveySettings : DevComponents.DotNetBar.Metro.MetroForm {

        /// <summary>
        /// When true, the display and points tabs are hidden, and Load opens the GPS calculation
        /// tab instead of the display tab.
        /// </summary>
        private bool m_bCalcSetup;
        /// <summary>
        /// Handed to both point pickers in SetForm so they have a document to select points from.
        /// </summary>
        private OfficeDocument m_doc;
        /// <summary>
        /// Read-only source of coordinate names, axis order, distance unit and decimal precision;
        /// it decides how every coordinate field maps to X and Y.
        /// </summary>
        private DocumentSettings m_docSettings;
        /// <summary>
        /// The object this dialog edits in place: Load reads it and btnOK_Click assigns straight
        /// into its SurveySettings, VisibleEntities, Visible and Localization.
        /// </summary>
        private Survey.SurveyDocument m_docSurvey;

        /// <summary>
        /// The fields are assigned before SetForm runs, because SetForm reads m_docSettings and
        /// m_doc. SetForm must follow InitializeComponent, because it sets properties on controls
        /// that only exist after that call.
        /// </summary>
        public DialogSurveySettings(OfficeDocument doc, DocumentSettings docSettings, Survey.SurveyDocument docSurvey, bool bCalcSetup) {
            m_doc = doc;
            m_docSettings = docSettings;
            m_docSurvey = docSurvey;
            m_bCalcSetup = bCalcSetup;

            InitializeComponent();

            SetForm();
        }

        /// <summary>
        /// Runs once from the constructor, before Load, and changes only presentation: tab
        /// visibility, field labels, units and decimals.
        /// </summary>
        private void SetForm() { 
            if (m_bCalcSetup) {
                tabitemDisplay.Visible = false;
                tabitemPoints.Visible = false;
            }

            // The E and N controls keep their names, but with XY order off their labels swap, so
            // edtGPSBaseE is labelled North. Load, btnOK_Click and both point pickers apply the
            // same swap: E holds X and N holds Y in XY order, and the reverse otherwise. Change
            // all five places together or values land on the wrong axis.
            if (m_docSettings.Coordinates.CoordOrderXY) {
                lblGPSBaseE.Text = m_docSettings.Coordinates.EastName;
                lblGPSBaseN.Text = m_docSettings.Coordinates.NorthName;
                lblTPSStationE.Text = m_docSettings.Coordinates.EastName;
                lblTPSStationN.Text = m_docSettings.Coordinates.NorthName;
            } else {
                lblGPSBaseE.Text = m_docSettings.Coordinates.NorthName;
                lblGPSBaseN.Text = m_docSettings.Coordinates.EastName;
                lblTPSStationE.Text = m_docSettings.Coordinates.NorthName;
                lblTPSStationN.Text = m_docSettings.Coordinates.EastName;
            }
            lblGPSBaseZ.Text = m_docSettings.Coordinates.ElevName;

            lblTPSStationZ.Text = m_docSettings.Coordinates.ElevName;

            // Horizontal fields take DistanceDecs and elevation fields take ElevationDecs,
            // replacing the fixed 3 decimals and meters set in the designer.
            edtGPSBaseE.DistanceUnits = m_docSettings.Units.DistanceUnit;
            edtGPSBaseE.DecDigits = (int) m_docSettings.Precision.DistanceDecs;

            edtGPSBaseN.DistanceUnits = m_docSettings.Units.DistanceUnit;
            edtGPSBaseN.DecDigits = (int) m_docSettings.Precision.DistanceDecs;

            edtGPSBaseZ.DistanceUnits = m_docSettings.Units.DistanceUnit;
            edtGPSBaseZ.DecDigits = (int)m_docSettings.Precision.ElevationDecs;

            edtTPSStationE.DistanceUnits = m_docSettings.Units.DistanceUnit;
            edtTPSStationE.DecDigits = (int)m_docSettings.Precision.DistanceDecs;

            edtTPSStationN.DistanceUnits = m_docSettings.Units.DistanceUnit;
            edtTPSStationN.DecDigits = (int)m_docSettings.Precision.DistanceDecs;

            edtTPSStationZ.DistanceUnits = m_docSettings.Units.DistanceUnit;
            edtTPSStationZ.DecDigits = (int)m_docSettings.Precision.ElevationDecs;

            // Without a document the pickers have nothing to look up, so OnSelectedPoint would
            // never supply a point.
            edtGPSBase.OfficeDocument = m_doc;
            edtTPSStartStation.OfficeDocument = m_doc;
        }

        /// <summary>
        /// Index 2 in tabMain's tab collection is the GPS calculation tab (order: display, points,
        /// GPS, TPS), and index 0 is the display tab. Both hidden tabs stay in the collection, so
        /// the indexes do not shift when m_bCalcSetup hides them.
        /// </summary>
        private void TfrmDocumentSettings_Load(object sender, EventArgs e) {
            if (m_bCalcSetup) {
                tabMain.SelectedTabIndex = 2;
            } else {
                tabMain.SelectedTabIndex = 0;
            }

            // Sizes are stored at 1/1000 of what the editor shows and are divided back on OK. For
            // example, a stored 0.0025 appears as 2.50. The editor's 0 to 100 range therefore
            // limits stored sizes to 0 to 0.1.
            edtLabelSize.Value = m_docSurvey.SurveySettings.TopoPointLabelSize * 1000;
            edtSymbolSize.Value = m_docSurvey.SurveySettings.TopoPointSymbolSize * 1000;

            // Each toggle is on only when its own bit is set in the flag value, so other bits in
            // the same value do not affect it.
            cbLabelName.Value = ((m_docSurvey.SurveySettings.TopoPointDisplayLabel & TTopoPointDisplayLabel.PointName) ==
                                  TTopoPointDisplayLabel.PointName);
            cbLabelElev.Value = ((m_docSurvey.SurveySettings.TopoPointDisplayLabel & TTopoPointDisplayLabel.PointElev) ==
                                  TTopoPointDisplayLabel.PointElev);
            cbLabelCode.Value = ((m_docSurvey.SurveySettings.TopoPointDisplayLabel & TTopoPointDisplayLabel.PointCode) ==
                                  TTopoPointDisplayLabel.PointCode);
            cbLabelDesc.Value = ((m_docSurvey.SurveySettings.TopoPointDisplayLabel & TTopoPointDisplayLabel.PointDesc) ==
                                  TTopoPointDisplayLabel.PointDesc);

            // The survey visibility and each entity toggle are read independently. An entity can
            // show as on while the whole survey is hidden.
            cbSurveyVisible.Value = m_docSurvey.Visible;
            cbPoints.Value = ((m_docSurvey.VisibleEntities & SurveyDocumentVisibleEntities.Points) ==
                               SurveyDocumentVisibleEntities.Points);
            cbRefPoints.Value = ((m_docSurvey.VisibleEntities & SurveyDocumentVisibleEntities.ReferencePoints) ==
                                  SurveyDocumentVisibleEntities.ReferencePoints);
            cbMeasureGPS.Value = ((m_docSurvey.VisibleEntities & SurveyDocumentVisibleEntities.MeasureGPS) ==
                                   SurveyDocumentVisibleEntities.MeasureGPS);
            cbMeasureTPS.Value = ((m_docSurvey.VisibleEntities & SurveyDocumentVisibleEntities.MeasureTPS) ==
                                   SurveyDocumentVisibleEntities.MeasureTPS);
            cbParcels.Value = ((m_docSurvey.VisibleEntities & SurveyDocumentVisibleEntities.Parcels) ==
                                   SurveyDocumentVisibleEntities.Parcels);

            // Only these bits of SurvCalcOptions are shown; btnOK_Click keeps any other bits
            // unchanged.
            cbCalcGPS.Value = ((m_docSurvey.SurveySettings.SurvCalcOptions & Survey.SurveyCalculationOptions.CalculateGPS) == 
                                Survey.SurveyCalculationOptions.CalculateGPS);
            cbCalcGPSOffset.Value = ((m_docSurvey.SurveySettings.SurvCalcOptions & Survey.SurveyCalculationOptions.CalculateGPSOffset) == 
                                      Survey.SurveyCalculationOptions.CalculateGPSOffset);
            cbGPSLocalSystem.Value = ((m_docSurvey.SurveySettings.SurvCalcOptions & Survey.SurveyCalculationOptions.UseGPSLocalSystem) == 
                                       Survey.SurveyCalculationOptions.UseGPSLocalSystem);

            // The local position is split into E and N according to the same axis order used in
            // SetForm.
            edtGPSBase.Text = m_docSurvey.SurveySettings.GPSBaseName;
            if (m_docSettings.Coordinates.CoordOrderXY) {
                edtGPSBaseE.Value = m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.LocalPosition.X;
                edtGPSBaseN.Value = m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.LocalPosition.Y;
            } else {
                edtGPSBaseE.Value = m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.LocalPosition.Y;
                edtGPSBaseN.Value = m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.LocalPosition.X;
            }

            // An elevation without a value shows as 0. On save, this GPS base elevation is always
            // stored with IsValue set, so it comes back as 0 rather than as no value.
            if (m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.LocalPosition.Z.IsValue) {
                edtGPSBaseZ.Value = m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.LocalPosition.Z.Value;
            } else {
                edtGPSBaseZ.Value = 0;
            }

            edtGPSBaseLat.Value = m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.GPSPosition.Latitude;
            edtGPSBaseLon.Value = m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.GPSPosition.Longitude;
            edtGPSBaseH.Value = m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.GPSPosition.Height;

            // Same bit test as the GPS options, applied to the TPS calculation and start-station
            // flags.
            cbCalcTPS.Value = ((m_docSurvey.SurveySettings.SurvCalcOptions & Survey.SurveyCalculationOptions.CalculateTPS) == 
                Survey.SurveyCalculationOptions.CalculateTPS);
            cbTPSStartStation.Value = ((m_docSurvey.SurveySettings.SurvCalcOptions & Survey.SurveyCalculationOptions.UseTPSStartStation) == 
                Survey.SurveyCalculationOptions.UseTPSStartStation);

            // The start station name and position come from SurveySettings, not from Localization
            // like the GPS base.
            edtTPSStartStation.Text = m_docSurvey.SurveySettings.TPSStartStationName;
            if (m_docSettings.Coordinates.CoordOrderXY) {
                edtTPSStationE.Value = m_docSurvey.SurveySettings.TPSStartStationPos.X;
                edtTPSStationN.Value = m_docSurvey.SurveySettings.TPSStartStationPos.Y;
            } else {
                edtTPSStationE.Value = m_docSurvey.SurveySettings.TPSStartStationPos.Y;
                edtTPSStationN.Value = m_docSurvey.SurveySettings.TPSStartStationPos.X;
            }
            // A missing start-station elevation also shows as 0, but unlike the GPS base it can
            // round-trip as missing if the field is left blank, because that field accepts blanks.
            if (m_docSurvey.SurveySettings.TPSStartStationPos.Z.IsValue) {
                edtTPSStationZ.Value = m_docSurvey.SurveySettings.TPSStartStationPos.Z.Value;
            } else {
                edtTPSStationZ.Value = 0;
            }
        }

        /// <summary>
        /// Every setting is written unconditionally, including fields on hidden tabs and fields
        /// disabled by their toggles. Those values are the ones loaded or picked earlier.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            m_docSurvey.SurveySettings.TopoPointLabelSize = edtLabelSize.Value / 1000;
            m_docSurvey.SurveySettings.TopoPointSymbolSize = edtSymbolSize.Value / 1000;

            // The label flags are rebuilt from None, so a toggle switched off drops its bit. For
            // example, name and code on gives PointName | PointCode, and all off gives None.
            m_docSurvey.SurveySettings.TopoPointDisplayLabel = TTopoPointDisplayLabel.None;
            if (cbLabelName.Value) {
                m_docSurvey.SurveySettings.TopoPointDisplayLabel |= TTopoPointDisplayLabel.PointName;
            }
            if (cbLabelElev.Value) {
                m_docSurvey.SurveySettings.TopoPointDisplayLabel |= TTopoPointDisplayLabel.PointElev;
            }
            if (cbLabelCode.Value) {
                m_docSurvey.SurveySettings.TopoPointDisplayLabel |= TTopoPointDisplayLabel.PointCode;
            }
            if (cbLabelDesc.Value) {
                m_docSurvey.SurveySettings.TopoPointDisplayLabel |= TTopoPointDisplayLabel.PointDesc;
            }

            // Built in a local mask from None, like the label flags, and assigned in a single
            // store below.
            SurveyDocumentVisibleEntities visEntities = SurveyDocumentVisibleEntities.None;
            if (cbPoints.Value) {
                visEntities |= SurveyDocumentVisibleEntities.Points;
            }
            if (cbRefPoints.Value) {
                visEntities |= SurveyDocumentVisibleEntities.ReferencePoints;
            }
            if (cbMeasureGPS.Value) {
                visEntities |= SurveyDocumentVisibleEntities.MeasureGPS;
            }
            if (cbMeasureTPS.Value) {
                visEntities |= SurveyDocumentVisibleEntities.MeasureTPS;
            }
            if (cbParcels.Value) {
                visEntities |= SurveyDocumentVisibleEntities.Parcels;
            }

            // When switching on, Visible is set before VisibleEntities; when switching off, the
            // entity mask is set first and Visible last. The mask is stored in both branches, so
            // hidden surveys keep their entity choices.
            if (cbSurveyVisible.Value) {
                m_docSurvey.Visible = cbSurveyVisible.Value;
                m_docSurvey.VisibleEntities = visEntities;
            } else {
                m_docSurvey.VisibleEntities = visEntities;
                m_docSurvey.Visible = cbSurveyVisible.Value;
            }

            // Unlike the label flags, calculation options are set or cleared one bit at a time.
            // Any other bits already in SurvCalcOptions survive the dialog.
            if (cbCalcGPS.Value) {
                m_docSurvey.SurveySettings.SurvCalcOptions |= Survey.SurveyCalculationOptions.CalculateGPS;
            } else {
                m_docSurvey.SurveySettings.SurvCalcOptions &= ~Survey.SurveyCalculationOptions.CalculateGPS;
            }
            if (cbCalcGPSOffset.Value) {
                m_docSurvey.SurveySettings.SurvCalcOptions |= Survey.SurveyCalculationOptions.CalculateGPSOffset;
            } else {
                m_docSurvey.SurveySettings.SurvCalcOptions &= ~Survey.SurveyCalculationOptions.CalculateGPSOffset;
            }
            if (cbGPSLocalSystem.Value) {
                m_docSurvey.SurveySettings.SurvCalcOptions |= Survey.SurveyCalculationOptions.UseGPSLocalSystem;
            } else {
                m_docSurvey.SurveySettings.SurvCalcOptions &= ~Survey.SurveyCalculationOptions.UseGPSLocalSystem;
            }

            // The base name and both positions are stored before the branch below, because
            // CreateBasicLocalSystem reads them back from the survey document.
            m_docSurvey.SurveySettings.GPSBaseName = edtGPSBase.Text;
            if (m_docSettings.Coordinates.CoordOrderXY) {
                m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.LocalPosition.X = edtGPSBaseE.Value;
                m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.LocalPosition.Y = edtGPSBaseN.Value;
            } else {
                m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.LocalPosition.X = edtGPSBaseN.Value;
                m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.LocalPosition.Y = edtGPSBaseE.Value;
            }
            // IsValue is forced to true here, so a missing elevation becomes a stored 0.
            m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.LocalPosition.Z.Value = edtGPSBaseZ.Value;
            m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.LocalPosition.Z.IsValue = true;
            m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.GPSPosition.Latitude = edtGPSBaseLat.Value;
            m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.GPSPosition.Longitude = edtGPSBaseLon.Value;
            m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.GPSPosition.Height = edtGPSBaseH.Value;

            // With the local-system toggle on, a local system is built from the base name, GPS
            // position and local position just saved. With it off, horizontal localization is
            // turned off and vertical mode is set to WGS84; the stored base values remain.
            if (cbGPSLocalSystem.Value) {
                m_docSurvey.Localization.CreateBasicLocalSystem(m_docSurvey.SurveySettings.GPSBaseName,
                                                                m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.GPSPosition,
                                                                m_docSurvey.Localization.LocalizationSinglePoint.LocalizationPoint.LocalPosition);
            } else {
                m_docSurvey.Localization.LocalizationHorizMode = ValbeRel.Document.CoordSystem.TLocalizationHorizMode.None;
                m_docSurvey.Localization.LocalizationVertMode = ValbeRel.Document.CoordSystem.TLocalizationVertMode.WGS84;
            }

            // Written after the localization step; they are independent bits of the same options
            // value.
            if (cbCalcTPS.Value) {
                m_docSurvey.SurveySettings.SurvCalcOptions |= Survey.SurveyCalculationOptions.CalculateTPS;
            } else {
                m_docSurvey.SurveySettings.SurvCalcOptions &= ~Survey.SurveyCalculationOptions.CalculateTPS;
            }
            if (cbTPSStartStation.Value) {
                m_docSurvey.SurveySettings.SurvCalcOptions |= Survey.SurveyCalculationOptions.UseTPSStartStation;
            } else {
                m_docSurvey.SurveySettings.SurvCalcOptions &= ~Survey.SurveyCalculationOptions.UseTPSStartStation;
            }

            // The start station uses the same E/N to X/Y mapping as the GPS base.
            m_docSurvey.SurveySettings.TPSStartStationName = edtTPSStartStation.Text;
            if (m_docSettings.Coordinates.CoordOrderXY) {
                m_docSurvey.SurveySettings.TPSStartStationPos.X = edtTPSStationE.Value;
                m_docSurvey.SurveySettings.TPSStartStationPos.Y = edtTPSStationN.Value;
            } else {
                m_docSurvey.SurveySettings.TPSStartStationPos.X = edtTPSStationN.Value;
                m_docSurvey.SurveySettings.TPSStartStationPos.Y = edtTPSStationE.Value;
            }
            // A blank elevation clears both Value and IsValue. Any number, including 0, is stored
            // as a real value, so 0 and blank stay distinct.
            if (edtTPSStationZ.IsBlankField) {
                m_docSurvey.SurveySettings.TPSStartStationPos.Z.Value = 0;
                m_docSurvey.SurveySettings.TPSStartStationPos.Z.IsValue = false;
            } else {
                m_docSurvey.SurveySettings.TPSStartStationPos.Z.Value = edtTPSStationZ.Value;
                m_docSurvey.SurveySettings.TPSStartStationPos.Z.IsValue = true;
            }
        }

        /// <summary>
        /// Wired to the toggle in the designer; it enables or disables all fourteen GPS base labels
        /// and editors together. Only usability changes: the fields keep their values, and
        /// btnOK_Click still saves them.
        /// </summary>
        private void cbGPSLocalSystem_ValueChanged(object sender, EventArgs e) {
            lblGPSBase.Enabled = cbGPSLocalSystem.Value;
            edtGPSBase.Enabled = cbGPSLocalSystem.Value;

            lblGPSBaseLat.Enabled = cbGPSLocalSystem.Value;
            edtGPSBaseLat.Enabled = cbGPSLocalSystem.Value;
            lblGPSBaseLon.Enabled = cbGPSLocalSystem.Value;
            edtGPSBaseLon.Enabled = cbGPSLocalSystem.Value;
            lblGPSBaseH.Enabled = cbGPSLocalSystem.Value;
            edtGPSBaseH.Enabled = cbGPSLocalSystem.Value;

            lblGPSBaseE.Enabled = cbGPSLocalSystem.Value;
            edtGPSBaseE.Enabled = cbGPSLocalSystem.Value;
            lblGPSBaseN.Enabled = cbGPSLocalSystem.Value;
            edtGPSBaseN.Enabled = cbGPSLocalSystem.Value;
            lblGPSBaseZ.Enabled = cbGPSLocalSystem.Value;
            edtGPSBaseZ.Enabled = cbGPSLocalSystem.Value;
        }

        /// <summary>
        /// Enables or disables the eight start-station labels and editors together. As with the GPS
        /// group, disabled values are still saved on OK.
        /// </summary>
        private void cbTPSStartStation_ValueChanged(object sender, EventArgs e) {
            lblTPSStartStation.Enabled = cbTPSStartStation.Value;
            edtTPSStartStation.Enabled = cbTPSStartStation.Value;
            lblTPSStationE.Enabled = cbTPSStartStation.Value;
            edtTPSStationE.Enabled = cbTPSStartStation.Value;
            lblTPSStationN.Enabled = cbTPSStartStation.Value;
            edtTPSStationN.Enabled = cbTPSStartStation.Value;
            lblTPSStationZ.Enabled = cbTPSStartStation.Value;
            edtTPSStationZ.Enabled = cbTPSStartStation.Value;
        }

        /// <summary>
        /// Does nothing when no point is selected. GPS data and XYZ data are checked separately: a
        /// point with only GPS data updates latitude, longitude and height, and one with both fills
        /// all seven fields.
        /// </summary>
        private void edtGPSBase_OnSelectedPoint(object sender, EventArgs e) {
            if (edtGPSBase.PointSelected != null) {
                if (edtGPSBase.PointSelected.GPSData) {
                    edtGPSBaseLat.Value = edtGPSBase.PointSelected.PointGPSPosition.Latitude;
                    edtGPSBaseLon.Value = edtGPSBase.PointSelected.PointGPSPosition.Longitude;
                    edtGPSBaseH.Value = edtGPSBase.PointSelected.PointGPSPosition.Height;
                }
            }

            if (edtGPSBase.PointSelected != null) {
                if (edtGPSBase.PointSelected.XYZData) {
                    // Same axis swap as SetForm, so the picked X lands in whichever field is
                    // labelled East in XY order.
                    if (m_docSettings.Coordinates.CoordOrderXY) {
                        edtGPSBaseE.Value = edtGPSBase.PointSelected.X;
                        edtGPSBaseN.Value = edtGPSBase.PointSelected.Y;
                    } else {
                        edtGPSBaseE.Value = edtGPSBase.PointSelected.Y;
                        edtGPSBaseN.Value = edtGPSBase.PointSelected.X;
                    }

                    // The picked Z is copied directly, with no check for a missing elevation.
                    edtGPSBaseZ.Value = edtGPSBase.PointSelected.Z;
                }
            }
        }

        /// <summary>
        /// Only the point's XYZ data is used; any GPS data on the picked point is ignored. Nothing
        /// changes when no point is selected or the point has no XYZ data.
        /// </summary>
        private void edtTPSStartStation_OnSelectedPoint(object sender, EventArgs e) {
            if (edtTPSStartStation.PointSelected != null) {
                if (edtTPSStartStation.PointSelected.XYZData) {
                    if (m_docSettings.Coordinates.CoordOrderXY) {
                        edtTPSStationE.Value = edtTPSStartStation.PointSelected.X;
                        edtTPSStationN.Value = edtTPSStartStation.PointSelected.Y;
                    } else {
                        edtTPSStationE.Value = edtTPSStartStation.PointSelected.Y;
                        edtTPSStationN.Value = edtTPSStartStation.PointSelected.X;
                    }
                    edtTPSStationZ.Value = edtTPSStartStation.PointSelected.Z;
                }
            }
        }
    }
}
