/*
 * Event handlers for the measurement edit form. On OK they validate the entered data before the
 * form accepts it; on switch changes they show or hide input fields; on tab changes and field
 * edits they refresh derived values. The OK handler checks names and distances in a fixed order,
 * and the first failure stops the close: it selects the tab that holds the bad field, focuses that
 * field, shows a message and resets DialogResult. Every handler branches on the shared fields
 * m_EntityType and m_MeasureTPSMode. CalcF1F2, CalcBaseline and CalcLLH are called here to
 * recompute values when the user leaves a field or moves between views.
 */
using System;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using LorleTor;
using TalmeRia;
using VectorDraw.Geometry;
using ElsaRix;
using ValbeRel.Document;
using MIRITIA.Components;
using MultiLang;

namespace ValbeRel.Document.Survey
{
	public partial class FormEditMeasure : MIRITIAOfficeForm
	{
		/// <summary>
		/// Each check returns on failure, so the user sees only the first problem. The tab indexes
		/// used are 0 for total station, 1 for GPS, 2 for the F1/F2 face distances and 3 for the
		/// offset points. Setting DialogResult to None keeps the form from closing with an OK
		/// result.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (m_EntityType == MeasureType.MeasureTPS)
			{
				if (!LorleTor.Common.ValidNameExt(edtTPSPoint.Text.Trim()))
				{
					tabMain.SelectedTabIndex = 0;
					edtTPSPoint.Focus();
					DialogResult result = MessageBoxEx.Show(this, ml.ml_string(810, "Invalid point name. Enter a valid identifier for this point."), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.DialogResult = DialogResult.None;
					return;
				}
			}
			if (m_EntityType == MeasureType.MeasureTPS)
			{
				if (!LorleTor.Common.ValidNameExt(edtTPSStation.Text.Trim()))
				{
					tabMain.SelectedTabIndex = 0;
					edtTPSStation.Focus();
					DialogResult result = MessageBoxEx.Show(this, ml.ml_string(811, "Invalid station name. Enter a valid identifier for the total station."), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.DialogResult = DialogResult.None;
					return;
				}
			}
			if (m_EntityType == MeasureType.MeasureTPS)
			{
				// The names are compared after trimming, with exact case-sensitive equality, so
				// "P1" and "p1" count as different names and pass this check.
				if (edtTPSStation.Text.Trim() == edtTPSPoint.Text.Trim())
				{
					tabMain.SelectedTabIndex = 0;
					edtTPSPoint.Focus();
					DialogResult result = MessageBoxEx.Show(this, ml.ml_string(812, "Station name and point name must be different."), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.DialogResult = DialogResult.None;
					return;
				}
			}
			if (m_EntityType == MeasureType.MeasureGPS)
			{
				// The base name is required only when the base/rover switch is on, which is also
				// when the base fields are visible.
				if (onoffBaseRover.Value == true)
				{
					if (!LorleTor.Common.ValidNameExt(edtGPSBase.Text.Trim()))
					{
						tabMain.SelectedTabIndex = 1;
						edtGPSBase.Focus();
						DialogResult result = MessageBoxEx.Show(this, ml.ml_string(813, "Invalid base name. Enter a valid identifier for the base station."), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						this.DialogResult = DialogResult.None;
						return;
					}
				}
			}
			if (m_EntityType == MeasureType.MeasureGPS)
			{
				if (!LorleTor.Common.ValidNameExt(edtGPSPoint.Text.Trim()))
				{
					tabMain.SelectedTabIndex = 1;
					edtGPSPoint.Focus();
					DialogResult result = MessageBoxEx.Show(this, ml.ml_string(810, "Invalid point name. Enter a valid identifier for this point."), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.DialogResult = DialogResult.None;
					return;
				}
			}
			// A positive slope distance is required for every TPS mode except OnlyHA, which has no
			// distance, and F1F2, which checks its two face distances separately below.
			if (m_EntityType == MeasureType.MeasureTPS && m_MeasureTPSMode != MeasureTPSMode.OnlyHA && m_MeasureTPSMode != MeasureTPSMode.F1F2)
			{

                if (edtTPSSD.Value <= 0)
				{
					tabMain.SelectedTabIndex = 0;
					edtTPSSD.Focus();
					DialogResult result = MessageBoxEx.Show(this, ml.ml_string(814, "Invalid reference distance."), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.DialogResult = DialogResult.None;
					return;
				}
			}
			if (m_EntityType == MeasureType.MeasureTPS && m_MeasureTPSMode == MeasureTPSMode.F1F2)
			{
				if (edtSDF1.Value <= 0 || edtSDF2.Value <= 0)
				{
					tabMain.SelectedTabIndex = 2;
					// If both face distances are zero or negative, focus goes to the first face
					// field.
					if (edtSDF1.Value <= 0)
					{
						edtSDF1.Focus();
					}
					else
					{
						edtSDF2.Focus();
					}
					DialogResult result = MessageBoxEx.Show(this, ml.ml_string(814, "Invalid reference distance."), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.DialogResult = DialogResult.None;
					return;
				}
			}
			// Both offset measurement types need the offset point name. Each type then also needs
			// its own pair of reference points, checked below.
			if (m_EntityType == MeasureType.MeasureGPSAlignOff || m_EntityType == MeasureType.MeasureGPSDistDist)
			{
				if (!LorleTor.Common.ValidNameExt(edtGPSOffsetPoint.Text.Trim()))
				{
					tabMain.SelectedTabIndex = 3;
					edtGPSOffsetPoint.Focus();
					DialogResult result = MessageBoxEx.Show(this, ml.ml_string(810, "Invalid point name. Enter a valid identifier for this point."), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.DialogResult = DialogResult.None;
					return;
				}
			}
			if (m_EntityType == MeasureType.MeasureGPSDistDist)
			{
				if (!LorleTor.Common.ValidNameExt(edtDDPuntoA.Text.Trim()))
				{
					tabMain.SelectedTabIndex = 3;
					edtDDPuntoA.Focus();
					DialogResult result = MessageBoxEx.Show(this, ml.ml_string(810, "Invalid point name. Enter a valid identifier for this point."), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.DialogResult = DialogResult.None;
					return;
				}
			}
			if (m_EntityType == MeasureType.MeasureGPSDistDist)
			{
				if (!LorleTor.Common.ValidNameExt(edtDDPuntoB.Text.Trim()))
				{
					tabMain.SelectedTabIndex = 3;
					edtDDPuntoB.Focus();
					DialogResult result = MessageBoxEx.Show(this, ml.ml_string(810, "Invalid point name. Enter a valid identifier for this point."), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.DialogResult = DialogResult.None;
					return;
				}
			}
			if (m_EntityType == MeasureType.MeasureGPSAlignOff)
			{
				if (!LorleTor.Common.ValidNameExt(edtAOPointA.Text.Trim()))
				{
					tabMain.SelectedTabIndex = 3;
					edtAOPointA.Focus();
					DialogResult result = MessageBoxEx.Show(this, ml.ml_string(810, "Invalid point name. Enter a valid identifier for this point."), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.DialogResult = DialogResult.None;
					return;
				}
			}
			if (m_EntityType == MeasureType.MeasureGPSAlignOff)
			{
				if (!LorleTor.Common.ValidNameExt(edtAOPointB.Text.Trim()))
				{
					tabMain.SelectedTabIndex = 3;
					edtAOPointB.Focus();
					DialogResult result = MessageBoxEx.Show(this, ml.ml_string(810, "Invalid point name. Enter a valid identifier for this point."), MainForm.OFFICE_SOFTWARE_NAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.DialogResult = DialogResult.None;
					return;
				}
			}
			// The fields are written back only when an existing measure is being edited. In insert
			// mode nothing is stored by this handler.
			if (!m_Insert && m_Measure != null)
			{
				SetData(m_Measure);
			}
		}

		/// <summary>
		/// The base name, base height and lat/lon switch follow the base/rover switch.
		/// </summary>
		private void onoffBaseRover_ValueChanged(object sender, EventArgs e)
		{
			lblGPSBase.Visible = onoffBaseRover.Value;
			edtGPSBase.Visible = onoffBaseRover.Value;
			lblGPSHBase.Visible = onoffBaseRover.Value;
			edtGPSHBase.Visible = onoffBaseRover.Value;
			onoffLatLongH.Visible = onoffBaseRover.Value;

			// With no base, the switch is forced on while hidden, so the point must be entered as
			// latitude, longitude and height rather than as DX/DY/DZ.
			if (onoffBaseRover.Value == false)
			{
				onoffLatLongH.Value = true;
			}
		}

		/// <summary>
		/// The handler reads onoffLatLongH. The three labels are shared by both input modes: only
		/// their text changes, while the two sets of editors swap visibility.
		/// </summary>
		private void onoffBaseline_ValueChanged(object sender, EventArgs e)
		{
			if (onoffLatLongH.Value)
			{
				this.lblGPSPointDX.Text = ml.ml_string(206, "Lat.");
				this.lblGPSPointDY.Text = ml.ml_string(205, "Lon.");
				this.lblGPSPointDZ.Text = ml.ml_string(204, "H:");
				this.edtGPSPointDX.Visible = false;
				this.edtGPSPointDY.Visible = false;
				this.edtGPSPointDZ.Visible = false;

				this.edtGPSPointLat.Visible = true;
				this.edtGPSPointLon.Visible = true;
				this.edtGPSPointHeight.Visible = true;

			}
			else
			{
				this.lblGPSPointDX.Text = ml.ml_string(815, "DX:");
				this.lblGPSPointDY.Text = ml.ml_string(816, "DY:");
				this.lblGPSPointDZ.Text = ml.ml_string(817, "DZ:");

				this.edtGPSPointLat.Visible = false;
				this.edtGPSPointLon.Visible = false;
				this.edtGPSPointHeight.Visible = false;

				this.edtGPSPointDX.Visible = true;
				this.edtGPSPointDY.Visible = true;
				this.edtGPSPointDZ.Visible = true;
			}
		}

		/// <summary>
		/// Moving to a tab focuses its main field and refreshes any values that tab shows from
		/// other inputs.
		/// </summary>
		private void tabMain_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
		{
			if (tabMain.SelectedTabIndex == 0)
			{
				// F1F2 results are recomputed each time the first tab is shown, so edits made on
				// the face tab are reflected there.
				if (m_MeasureTPSMode == MeasureTPSMode.F1F2)
				{
					CalcF1F2();
				}
				edtTPSPoint.Focus();
			}
			else if (tabMain.SelectedTabIndex == 1)
			{
				edtGPSPoint.Focus();
			}
			else if (tabMain.SelectedTabIndex == 2)
			{
				// On tab 2, which field gets focus depends on the TPS mode. Other modes leave
				// focus unchanged.
				if (m_MeasureTPSMode == MeasureTPSMode.OffsetDistance)
				{
					edtHDist.Focus();
				}
				else if (m_MeasureTPSMode == MeasureTPSMode.OffsetHA || m_MeasureTPSMode == MeasureTPSMode.OffsetVA)
				{
					edtOffsetHAVA.Focus();
				}
				else if (m_MeasureTPSMode == MeasureTPSMode.F1F2)
				{
					edtHAF1.Focus();
				}
			}
			else if (tabMain.SelectedTabIndex == 3)
			{
				if (m_EntityType == MeasureType.MeasureGPSAlignOff)
				{
					edtAOPointA.Focus();
				}
				else if (m_EntityType == MeasureType.MeasureGPSDistDist)
				{
					edtDDPuntoA.Focus();
				}
			}
			else if (tabMain.SelectedTabIndex == 4)
			{
				// Tab 4 shows the selected base point's stored GPS position and its grid
				// coordinates. The fields are filled only if the point carries GPS data.
				if (edtGPSBase.PointSelected != null)
				{
					if (edtGPSBase.PointSelected.GPSData)
					{
						this.edtLatBase.Value = edtGPSBase.PointSelected.PointGPSPosition.Latitude;
						this.edtLonBase.Value = edtGPSBase.PointSelected.PointGPSPosition.Longitude;
						this.edtHBase.Value = edtGPSBase.PointSelected.PointGPSPosition.Height;
						// The document's coordinate order decides the grid mapping. For an origin
						// of (100, 200), true gives E=100 and N=200, while false gives E=200 and
						// N=100.
						if (m_doc.DocumentSettings.Coordinates.CoordOrderXY == true)
						{
							this.edtEBase.Value = edtGPSBase.PointSelected.Origin.x;
							this.edtNBase.Value = edtGPSBase.PointSelected.Origin.y;
						}
						else
						{
							this.edtEBase.Value = edtGPSBase.PointSelected.Origin.y;
							this.edtNBase.Value = edtGPSBase.PointSelected.Origin.x;
						}
						// Without an elevation the Z field is left blank instead of showing the
						// origin's z.
						if (edtGPSBase.PointSelected.HasPointElevation == true)
						{
							this.edtZBase.Value = edtGPSBase.PointSelected.Origin.z;
						}
						else
						{
							edtZBase.Text = "";
						}
					}
					else
					{
						// For TPS measures the base fields are not cleared, so they keep whatever
						// they held before.
						if (m_EntityType != MeasureType.MeasureTPS)
						{
							this.edtLatBase.Text = "";
							this.edtLonBase.Text = "";
							this.edtHBase.Text = "";
							this.edtEBase.Text = "";
							this.edtNBase.Text = "";
							this.edtZBase.Text = "";
						}
					}
				}
				else
				{
					if (m_EntityType != MeasureType.MeasureTPS)
					{
						this.edtLatBase.Text = "";
						this.edtLonBase.Text = "";
						this.edtHBase.Text = "";
						this.edtEBase.Text = "";
						this.edtNBase.Text = "";
						this.edtZBase.Text = "";
					}
				}
			}
			else if (tabMain.SelectedTabIndex == 5)
			{
				// Tab 5 mirrors the point's entered latitude, longitude and height.
				this.edtLatPoint.Value = this.edtGPSPointLat.Value;
				this.edtLonPoint.Value = this.edtGPSPointLon.Value;
				this.edtHPoint.Value = this.edtGPSPointHeight.Value;
			}
		}

		/// <summary>
		/// Choosing a different base point changes the reference, so the baseline values are
		/// recomputed.
		/// </summary>
		private void edtGPSBase_OnSelectedPoint(object sender, EventArgs e)
		{
			CalcBaseline();
		}

		/// <summary>
		/// Leaving the DX field recomputes latitude, longitude and height from the baseline
		/// components.
		/// </summary>
		private void edtGPSPointDX_Leave(object sender, EventArgs e)
		{
			CalcLLH();
		}

		/// <summary>
		/// Leaving the latitude field recomputes the baseline, the reverse of CalcLLH.
		/// </summary>
		private void edtGPSPointLat_Leave(object sender, EventArgs e)
		{
			CalcBaseline();
		}
	}
}
