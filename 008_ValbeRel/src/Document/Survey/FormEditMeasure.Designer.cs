using System.ComponentModel;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using MIRITIA.Components;
using ElsaRix;
using VectorDraw.Serialize;
using ValbeRel;
using ValbeRel.Document.Survey;

namespace ValbeRel.Document.Survey
{
	public partial class FormEditMeasure : MIRITIAOfficeForm
	{
		public FormEditMeasure(FormMeasureType formType, OfficeDocument document)
		{
			InitializeComponent();
			m_doc = document;
			m_Insert = true;
			m_formType = formType;
			m_MeasureTPSMode = MeasureTPSMode.Standard;
			m_Measure = null;
			FormMeasureType formMeasureType = formType;
			switch (formMeasureType)
			{
			case FormMeasureType.frmMeasureGPS:
				m_EntityType = MeasureType.MeasureGPS;
				break;
			case FormMeasureType.frmMeasureGPSDistDist:
				m_EntityType = MeasureType.MeasureGPSDistDist;
				break;
			case FormMeasureType.frmMeasureGPSOffset:
				m_EntityType = MeasureType.MeasureGPSAlignOff;
				break;
			case FormMeasureType.frmMeasureTPS:
				m_EntityType = MeasureType.MeasureTPS;
				m_MeasureTPSMode = MeasureTPSMode.Standard;
				break;
			case FormMeasureType.frmMeasureTPSOffsetHA:
				m_EntityType = MeasureType.MeasureTPS;
				m_MeasureTPSMode = MeasureTPSMode.OffsetHA;
				break;
			case FormMeasureType.frmMeasureTPSOffsetVA:
				m_EntityType = MeasureType.MeasureTPS;
				m_MeasureTPSMode = MeasureTPSMode.OffsetVA;
				break;
			case FormMeasureType.frmMeasureTPSOffsetDist:
				m_EntityType = MeasureType.MeasureTPS;
				m_MeasureTPSMode = MeasureTPSMode.OffsetDistance;
				break;
			case FormMeasureType.frmMeasureTPSFIF2:
				m_EntityType = MeasureType.MeasureTPS;
				m_MeasureTPSMode = MeasureTPSMode.F1F2;
				break;
			case FormMeasureType.frmMeasureTPSOnlyHA:
				m_EntityType = MeasureType.MeasureTPS;
				m_MeasureTPSMode = MeasureTPSMode.OnlyHA;
				break;
			}
			SetForm();
		}

		public FormEditMeasure(OfficeDocument document, Measure measure)
		{
			InitializeComponent();
			m_doc = document;
			m_Insert = false;
			m_Measure = measure;
			m_EntityType = measure.MeasureType;
			if (m_EntityType == MeasureType.MeasureTPS)
			{
				m_MeasureTPSMode = ((MeasureTPS)measure).MeasureMode;
				if (m_MeasureTPSMode == MeasureTPSMode.F1F2)
				{
					m_formType = FormMeasureType.frmMeasureTPSFIF2;
				}
				else if (m_MeasureTPSMode == MeasureTPSMode.OffsetDistance)
				{
					m_formType = FormMeasureType.frmMeasureTPSOffsetDist;
				}
				else if (m_MeasureTPSMode == MeasureTPSMode.OffsetHA)
				{
					m_formType = FormMeasureType.frmMeasureTPSOffsetHA;
				}
				else if (m_MeasureTPSMode == MeasureTPSMode.OffsetVA)
				{
					m_formType = FormMeasureType.frmMeasureTPSOffsetVA;
				}
				else if (m_MeasureTPSMode == MeasureTPSMode.OnlyHA)
				{
					m_formType = FormMeasureType.frmMeasureTPSOnlyHA;
				}
				else
				{
					m_formType = FormMeasureType.frmMeasureTPS;
				}
			}
			else if (m_EntityType == MeasureType.MeasureGPS)
			{
				m_formType = FormMeasureType.frmMeasureGPS;
			}
			else if (m_EntityType == MeasureType.MeasureGPSAlignOff)
			{
				m_formType = FormMeasureType.frmMeasureGPSOffset;
			}
			else if (m_EntityType == MeasureType.MeasureGPSDistDist)
			{
				m_formType = FormMeasureType.frmMeasureGPSDistDist;
			}
			SetForm();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components = null;

		private PanelEx pnlButton;

		private ButtonX btnClose;

		private ButtonX btnOK;

		private SuperTabControl tabMain;

		private SuperTabControlPanel tabctrlTPSData;

		private PanelGroup pnlTPSData;

		private LabelX lbTPSCode;

		private LabelX lblTPSStation;

		private LabelX lbTPSDescr;

		private TextEditInput edtTPSDescr;

		private SuperTabItem tabTPSData;

		private SuperTabControlPanel tabctrlOthers;

		private PanelGroup pnlSketch;

		private SuperTabItem tabOthers;

		private DistanceEditInput edtTPSHTarget;

		private LabelX lblTPSHTarget;

		private LabelX lblTPSPoint;

		private TextEditInput edtTPSPoint;

		private DistanceEditInput edtTPSHStrum;

		private LabelX lblTPSHStrum;

		private SuperTabControlPanel tabctrlGPSAdvanced;

		private SuperTabItem tabGPSAdvanced;

		private SuperTabControlPanel tabctrlTPSOffset;

		private SuperTabItem tabTPSOffset;

		private PanelGroup pnlGPSCov;

		private PanelGroup pnlGPSSat;

		private PanelGroup pnlGPSDOP;

		private PanelGroup pnlGPSQuality;

		private AdvanceComboBoxDialog edtTPSCode;

		private PanelEx pnlDataOra;

		private DateTimeInput edtData;

		private LabelX labelX2;

		private LabelX lblTPSVA;

		private LabelX lblTPSHA;

		private DistanceEditInput edtTPSSD;

		private LabelX lblTPSSD;

		private AzimuthEditField edtTPSVA;

		private AzimuthEditField edtTPSHA;

		private PanelGroup pnlTPSOffset;

		private AzimuthEditField edtOffsetHAVA;

		private LabelX lbOffset;

		private OnOffButton cbHDist;

		private DistanceEditInput edtSq;

		private OnOffButton cbVDist;

		private DistanceEditInput edtVDist;

		private OnOffButton cbSq;

		private DistanceEditInput edtHDist;

		private PanelGroup pnlF2;

		private LabelX lbSDF2;

		private DistanceEditInput edtSDF2;

		private AzimuthEditField edtVAF2;

		private LabelX lbVAF2;

		private AzimuthEditField edtHAF2;

		private LabelX lbHAF2;

		private PanelGroup pnlF1;

		private LabelX lbSDF1;

		private DistanceEditInput edtSDF1;

		private AzimuthEditField edtVAF1;

		private LabelX lbVAF1;

		private AzimuthEditField edtHAF1;

		private LabelX lbHAF1;

		private SuperTabControlPanel tabctrlPointCoords;

		private SuperTabItem tabPointCoords;

		private PanelGroup pnlPointCoords;

		private AdvanceComboBoxDialog edtSolution;

		private LabelX lbSolution;

		private LabelX labelX22;

		private LabelX labelX21;

		private IntegerEditInput edtEpoche;

		private LabelX labelX23;

		private LabelX labelX24;

		private LabelX labelX25;

		private LabelX labelX26;

		private LabelX labelX27;

		private DoubleEditInput edtPDOP;

		private DoubleEditInput edtGDOP;

		private DoubleEditInput edtVDOP;

		private DoubleEditInput edtHDOP;

		private DistanceEditInput edtVRMS;

		private DistanceEditInput edtHRMS;

		private DoubleEditInput edtXZ;

		private DoubleEditInput edtXY;

		private DoubleEditInput edtXX;

		private LabelX labelX31;

		private LabelX labelX32;

		private LabelX labelX33;

		private IntegerEditInput edtGlonass;

		private LabelX labelX29;

		private IntegerEditInput edtGPS;

		private LabelX labelX28;

		private DoubleEditInput edtZZ;

		private DoubleEditInput edtYZ;

		private DoubleEditInput edtYY;

		private LabelX labelX30;

		private LabelX labelX34;

		private LabelX labelX35;

		private SuperTabControlPanel tabctrlGPSOffset;

		private SuperTabItem tabGPSOffset;

		private PanelGroup pnlGPSOffset;

		private PanelEx pnlGPSOffsetDistDist;

		private LabelX labelX39;

		private DistanceEditInput edtDDDislB;

		private LabelX labelX40;

		private LabelX labelX41;

		private DistanceEditInput edtDDDistB;

		private LabelX labelX38;

		private DistanceEditInput edtDDDislA;

		private LabelX labelX37;

		private LabelX labelX36;

		private DistanceEditInput edtDDDistA;

		private PanelEx pnlGPSOffset2;

		private LabelX labelX45;

		private DistanceEditInput edtAllOffOffset;

		private LabelX lblAllOffDislA;

		private DistanceEditInput edtAllOffDislA;

		private LabelX labelX43;

		private LabelX lblAllOffDistA;

		private DistanceEditInput edtAllOffDistA;

		private LabelX labelX46;

		private LabelX labelX20;

		private OnOffButton cbDDSolution;

		private OnOffButton cbAllOffRif;

		private LabelX labelX47;

		private SuperTabControlPanel tabctrlBaseCoords;

		private PanelGroup pnlBaseCoords;

		private PanelGroup pnlBaseLLH;

		private DistanceEditInput edtHBase;

		private LatLongEditField edtLonBase;

		private LatLongEditField edtLatBase;

		private LabelX labelX17;

		private LabelX labelX18;

		private LabelX labelX19;

		private PanelGroup pnlBaseENZ;

		private DistanceEditInput edtZBase;

		private DistanceEditInput edtNBase;

		private DistanceEditInput edtEBase;

		private LabelX lbZBase;

		private LabelX lbNBase;

		private LabelX lbEBase;

		private SuperTabItem tabBaseCoords;

		private PanelGroup pnlPointLLH;

		private DistanceEditInput edtHPoint;

		private LatLongEditField edtLonPoint;

		private LatLongEditField edtLatPoint;

		private LabelX labelX8;

		private LabelX labelX9;

		private LabelX labelX10;

		private PanelGroup pnlPointENZ;

		private DistanceEditInput edtZPoint;

		private DistanceEditInput edtNPoint;

		private DistanceEditInput edtEPoint;

		private LabelX lbZPoint;

		private LabelX lbNPoint;

		private LabelX lbEPoint;

		private LabelX lblContinue;

		private OnOffButton onoffContinue;

		private SuperTabControlPanel tabctrlGPSData;

		private SuperTabItem tabGPSData;

		private PanelGroup pnlGPSData;

		private DistanceEditInput edtGPSHRover;

		private LabelX lblGPSHRover;

		private DistanceEditInput edtGPSHBase;

		private LabelX lblGPSHBase;

		private AdvanceComboBoxDialog edtGPSCode;

		private LabelX lblGPSCode;

		private LabelX lblGPSPoint;

		private TextEditInput edtGPSPoint;

		private LabelX lblGPSDesc;

		private TextEditInput edtGPSDesc;

		private LabelX lblGPSBase;

		private LabelX lblBaseRover;

		private OnOffButton onoffBaseRover;

		private OnOffButton onoffLatLongH;

		private DistanceEditInput edtGPSPointDZ;

		private DistanceEditInput edtGPSPointDY;

		private DistanceEditInput edtGPSPointDX;

		private LabelX lblGPSPointDZ;

		private LabelX lblGPSPointDY;

		private LabelX lblGPSPointDX;

		private DistanceEditInput edtGPSPointHeight;

		private LatLongEditField edtGPSPointLon;

		private LatLongEditField edtGPSPointLat;

		private TopoPointEditInput edtGPSBase;

		private TopoPointEditInput edtAOPointA;

		private TopoPointEditInput edtDDPuntoB;

		private TopoPointEditInput edtDDPuntoA;

		private TopoPointEditInput edtTPSStation;

		private TopoPointEditInput edtAOPointB;

		private AdvanceComboBoxDialog edtGPSOffsetCode;

		private LabelX labelX1;

		private LabelX labelX3;

		private TextEditInput edtGPSOffsetPoint;

		private LabelX labelX4;

		private TextEditInput edtGPSOffsetDesc;

		private PanelGroup panelGroup3;

		private ButtonX btnDelMessage;

		private ButtonX btnPlayMessage;

		private LabelX lblMessage;

		private PageSlider pageGallery;

		private DistanceEditInput edtHorizDist;

		private LabelX labelX6;

		private DistanceEditInput edtVertDist;

		private LabelX labelX5;

		private OfficeDocument m_doc;

		private bool m_Insert;

		private FormMeasureType m_formType;

		private MeasureType m_EntityType;

		private MeasureTPSMode m_MeasureTPSMode;

		private Measure m_Measure;

		private Measure m_LastMeasure;
	}
}
