/*
 * Dialog that creates or edits one survey point in an OfficeDocument: its name, code, description,
 * plane coordinates, GPS position, voice message and photos. The constructors fix the mode in
 * m_Insert, m_RefPoint and m_Point and call SetForm, which configures labels, units and codes.
 * When the form is shown, PrepareForm fills the fields. Leaving a plane-coordinate field
 * recomputes the GPS fields through the survey localization, and leaving a GPS field recomputes
 * the plane fields, so the last group edited wins. On OK the name is validated and checked for
 * duplicates, and an existing point is written back through SetDataPoint.
 */
using System;
using System.IO;
using System.Media;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using MIRITIA.Components;
using VectorDraw.Geometry;
using VectorDraw.Serialize;
using ValbeRel.Properties;

namespace ValbeRel.Document.Survey
{
    public partial class FormEditTopoPoint : MetroForm
    {
        /// <summary>
        /// Tab indices in tabMain, following the order the tabs are added: 0 is the data tab, 1 the
        /// tab holding the voice message and the photo gallery.
        /// </summary>
        public const int PAGE_DATA = 0;
        public const int PAGE_MEDIA = 1;

        /// <summary>
        /// Document that supplies settings (units, precision, axis names and order), the active
        /// survey, and the folder where message files live.
        /// </summary>
        OfficeDocument m_doc;
        /// <summary>
        /// True for the two constructors that create a new point; the edit and position
        /// constructors set it false. It chooses the title, and PrepareForm uses it to decide
        /// whether to zero the coordinates.
        /// </summary>
        bool m_Insert;
        /// <summary>
        /// Makes the name suggestion, the duplicate lookup and SetDataPoint treat the point as a
        /// reference point.
        /// </summary>
        bool m_RefPoint;
        /// <summary>
        /// Point being edited; null for a new point or for a position-only form, which PrepareForm
        /// and btnOK_Click treat as a new point.
        /// </summary>
        TopoPoint m_Point;

        public FormEditTopoPoint(OfficeDocument document)
        {
            InitializeComponent();

            m_doc = document;
            m_Insert = true;
            m_RefPoint = false;
            m_Point = null;
            SetForm();
        }
        /// <summary>
        /// Insert constructor that lets the caller ask for a reference point, so the suggested name
        /// comes from GetNextRefPointName.
        /// </summary>
        public FormEditTopoPoint(OfficeDocument document, bool bRefPoint)
        {
            InitializeComponent();

            m_doc = document;
            m_Insert = true;
            m_RefPoint = bRefPoint;
            m_Point = null;
            SetForm();
        }
        /// <summary>
        /// Edit constructor; the reference flag is taken from the point's own type rather than
        /// passed in.
        /// </summary>
        public FormEditTopoPoint(OfficeDocument document, TopoPoint point)
        {
            InitializeComponent();

            m_doc = document;
            m_Insert = false;
            m_RefPoint = (point.PointType == LorleTor.PointType.is_ref_point);
            m_Point = point;
            SetForm();
        }
        public FormEditTopoPoint(OfficeDocument document, TopoPoint point, int page)
        {
            InitializeComponent();

            m_doc = document;
            m_Insert = false;
            m_RefPoint = (point.PointType == LorleTor.PointType.is_ref_point);
            m_Point = point;
            SetForm();
            // Must follow SetForm, which always selects PAGE_DATA; pass PAGE_MEDIA to open on the
            // message and photo tab.
            tabMain.SelectedTabIndex = page;
        }
        /// <summary>
        /// With m_Insert false and m_Point null, PrepareForm still treats this as a new point but
        /// keeps these coordinates and derives GPS values from them.
        /// </summary>
        public FormEditTopoPoint(OfficeDocument document, LorleTor.TXYZPoint pos)
        {
            InitializeComponent();

            m_doc = document;
            m_Insert = false;
            m_RefPoint = false;
            m_Point = null;
            SetForm();
            PointX = pos.X;
            PointY = pos.Y;
            PointZ = pos.Z;
        }


        /// <summary>
        /// Called once from each constructor before the fields hold data. It sets the title,
        /// enables the GPS group only when the survey localization is active, labels and configures
        /// the coordinate fields, and loads the code list.
        /// </summary>
        private void SetForm()
        {
            if (m_Insert)
                TitleText = MultiLang.ml.ml_string(827, ("Nuovo vertice"));
            else
            {
                TitleText = MultiLang.ml.ml_string(828, ("Modifica vertice"));
                if (m_Point != null) TitleText += " " + m_Point.PointName;
            }

            pnlGroupGPS.Enabled = m_doc.ActiveSurvey.Localization.Active();

            // The field labels follow the axis order so that the field holding PointX always
            // carries EastName and the one holding PointY carries NorthName; PointX and PointY
            // swap fields the same way.
            if (m_doc.DocumentSettings.Coordinates.CoordOrderXY)
            {
                pnlGroupNEZ.Text = m_doc.DocumentSettings.Coordinates.EastName + m_doc.DocumentSettings.Coordinates.NorthName + m_doc.DocumentSettings.Coordinates.ElevName;
                lbE.Text = m_doc.DocumentSettings.Coordinates.EastName;
                lbN.Text = m_doc.DocumentSettings.Coordinates.NorthName;
            }
            else
            {
                pnlGroupNEZ.Text = m_doc.DocumentSettings.Coordinates.NorthName + m_doc.DocumentSettings.Coordinates.EastName + m_doc.DocumentSettings.Coordinates.ElevName;
                lbE.Text = m_doc.DocumentSettings.Coordinates.NorthName;
                lbN.Text = m_doc.DocumentSettings.Coordinates.EastName;
            }
            lbZ.Text = m_doc.DocumentSettings.Coordinates.ElevName;

            edtE.DistanceUnits = m_doc.DocumentSettings.Units.DistanceUnit;
            edtE.DecDigits = m_doc.DocumentSettings.Precision.CoordsDecs;
            // E, N and H may be left blank; a blank E and N later makes XYZData false.
            edtE.AcceptBlankField = true;
            edtN.DistanceUnits = m_doc.DocumentSettings.Units.DistanceUnit;
            edtN.DecDigits = m_doc.DocumentSettings.Precision.CoordsDecs;
            edtN.AcceptBlankField = true;
            edtZ.DistanceUnits = m_doc.DocumentSettings.Units.DistanceUnit;
            edtZ.DecDigits = m_doc.DocumentSettings.Precision.ElevationDecs;
            edtH.DistanceUnits = m_doc.DocumentSettings.Units.DistanceUnit;
            edtH.DecDigits = m_doc.DocumentSettings.Precision.ElevationDecs;
            edtH.AcceptBlankField = true;

            // Each item shows "code - description" and carries the bare code as its value.
            for (int i = 0; i < m_doc.ActiveSurvey.SurveyCodes.Count; ++i)
                cbCodice.AddItem(m_doc.ActiveSurvey.SurveyCodes[i].Codice + " - " + m_doc.ActiveSurvey.SurveyCodes[i].Descrizione, m_doc.ActiveSurvey.SurveyCodes[i].Codice);

            tabMain.SelectedTabIndex = PAGE_DATA;
            // Photos are built once here from the point passed in; a new point gets an empty
            // gallery.
            SetPhoto(m_Point);
        }
        /// <summary>
        /// Runs on Shown. New points get a suggested name, the continue switch and GPS values
        /// computed from their coordinates. Existing points get their stored fields, with plane
        /// fields left blank when the point has no XYZ data and GPS fields zeroed when it has no
        /// GPS data.
        /// </summary>
        private void PrepareForm()
        {
            if (m_Point == null)
            {
                lblContinue.Visible = true;
                onoffContinue.Visible = true;
                if (m_RefPoint)
                    edtNome.Text = m_doc.ActiveSurvey.GetNextRefPointName();
                else
                    edtNome.Text = m_doc.ActiveSurvey.GetNextPointName();
                // A new point starts at zero; one opened at a position keeps it.
                if (m_Insert)
                {
                    PointX = 0.0;
                    PointY = 0.0;
                    PointZ = new LorleTor.TDouble(0.0, false);
                }
                // These are overwritten by CalcGPSData right after, unless the localization fails,
                // in which case they stay zero.
                edtLat.Value = 0.0;
                edtLon.Value = 0.0;
                edtH.Value = 0.0;
                CalcGPSData();
            }
            else
            {
                lblContinue.Visible = false;
                onoffContinue.Visible = false;
                edtNome.Text = m_Point.PointName;
                cbCodice.Text = m_Point.PointCode;
                edtDescr.Text = m_Point.PointDesc;
                if (m_Point.XYZData)
                {
                    PointX = m_Point.Origin.x;
                    PointY = m_Point.Origin.y;
                    // The elevation flag travels with Z so that a point without elevation shows a
                    // blank Z field instead of 0.
                    PointZ = new LorleTor.TDouble(m_Point.Origin.z, m_Point.HasPointElevation);
                }
                else
                {
                    edtE.Text = "";
                    edtN.Text = "";
                    edtZ.Text = "";
                }
                if (m_Point.GPSData)
                {
                    edtLat.Value = m_Point.PointGPSPosition.Latitude;
                    edtLon.Value = m_Point.PointGPSPosition.Longitude;
                    edtH.Value = m_Point.PointGPSPosition.Height;
                } else
                {
                    edtLat.Value = 0.0;
                    edtLon.Value = 0.0;
                    edtH.Value = 0.0;
                }
            }
            // Called with null for a new point, which shows the no-message text and hides the play
            // and delete buttons.
            SetMessage(m_Point);
        }

        /// <summary>
        /// Field values are loaded on Shown, not in the constructor. The constructor that takes a
        /// position sets X/Y/Z right after SetForm, and PrepareForm keeps them.
        /// </summary>
        private void FormEditTopoPoint_Shown(object sender, EventArgs e)
        {
            PrepareForm();

            pnlDati.Focus();
            edtNome.Focus();
        }

        /// <summary>
        /// btnOK already closes the dialog with OK by its DialogResult; each rejected case resets
        /// DialogResult to None so the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!LorleTor.Common.ValidNameExt(edtNome.Text.Trim()))
            {
                DialogResult res = MessageBoxEx.Show(this, MultiLang.ml.ml_string(829, "Nome vertice non valido"), MainForm.OFFICE_SOFTWARE_NAME,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                edtNome.Focus();
                DialogResult = DialogResult.None;
                return;
            }

            TopoPoint p = null;
            // The two flags come from m_RefPoint, so the name is looked up among reference points
            // or among ordinary points to match the point being entered.
            if (m_doc.ActiveSurvey.FindPointByName(edtNome.Text.Trim(), !m_RefPoint, m_RefPoint, out p))
            {
                if (!m_Insert && (m_Point != null))
                {
                    // Finding the name is not a clash when it belongs to the point being edited,
                    // for example when the name was left unchanged.
                    if (p.Id == m_Point.Id)
                    {
                        SetDataPoint(m_Point);
                        DialogResult = DialogResult.OK;
                        return;
                    }
                }
                MessageBoxEx.Show(this, MultiLang.ml.ml_string(830, "Nome vertice già esistente"), MainForm.OFFICE_SOFTWARE_NAME,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                edtNome.Focus();
                DialogResult = DialogResult.None;
                return;
            }


            // An edited point whose new name is unused is saved here. For a new point nothing is
            // written, and the entered values stay readable through the public properties and
            // SetDataPoint.
            if (m_Point != null)
            {
                SetDataPoint(m_Point);
            }
        }


        private string PointName {  get { return edtNome.Text; } }
        /// <summary>
        /// Example: with CoordOrderXY false, setting PointX to 100 writes 100 into edtN, the field
        /// labelled with EastName.
        /// </summary>
        public double PointX
        {
            get { if (m_doc.DocumentSettings.Coordinates.CoordOrderXY) return edtE.Value; else return edtN.Value; }
            set { if (m_doc.DocumentSettings.Coordinates.CoordOrderXY) edtE.Value = value; else edtN.Value = value; }
        }
        public double PointY
        {
            get { if (m_doc.DocumentSettings.Coordinates.CoordOrderXY) return edtN.Value; else return edtE.Value; }
            set { if (m_doc.DocumentSettings.Coordinates.CoordOrderXY) edtN.Value = value; else edtE.Value = value; }
        }
        public LorleTor.TDouble PointZ
        {
            // A blank Z field yields IsValue false with Value 0.0; any entered number, 0 included,
            // yields IsValue true.
            get
            {
                LorleTor.TDouble p = default(LorleTor.TDouble);
                p.Reset();
                if (edtZ.IsBlankField)
                {
                    p.IsValue = false;
                    p.Value = 0.0;
                } else
                {
                    p.IsValue = true;
                    p.Value = edtZ.Value;
                }
                return p;
            }
            set
            {
                // A value without elevation clears the field so it reads back as blank through the
                // getter.
                if (value.IsValue) edtZ.Value = value.Value;
                else edtZ.Text = "";
            }
        }
        public bool XYZData
        {
            get
            {
                // Only both plane fields blank mean no plane data; one filled field is enough to
                // report true.
                if (edtE.IsBlankField && edtN.IsBlankField) return false;
                return true;
            }
        }
        public bool GPSData
        {
            get
            {
                // All three GPS fields must hold text, and latitude and longitude both at 0.0
                // count as no data. Example: lat 0, lon 0, h 35 gives false.
                if ((edtLat.Text.Length > 0) && (edtLon.Text.Length > 0) && (edtH.Text.Length > 0))
                    return ((edtLat.Value != 0.0) || (edtLon.Value != 0.0));
                return false;
            }
        }
        public double PointLatitude
        {
            get { return edtLat.Value; }
        }
        public double PointLongitude
        {
            get { return edtLon.Value; }
        }
        public double PointHeight
        {
            get { return edtH.Value; }
        }

        public string PointCode { get { return cbCodice.Text; } }
        public string PointDescr { get { return edtDescr.Text; } }

        /// <summary>
        /// Copies every field into the point between BeginUpdate and EndUpdate. A blank Z is stored
        /// as z 0 with HasPointElevation false.
        /// </summary>
        public void SetDataPoint(TopoPoint point)
        {
            if (point == null) return;
            point.BeginUpdate();
            // Only ever sets the reference type; a point that is not a reference point keeps its
            // current type.
            if (m_RefPoint)
                point.PointType = LorleTor.PointType.is_ref_point;

            point.PointName = PointName;
            point.Origin = new gPoint(PointX, PointY, PointZ.Value);
            point.HasPointElevation = PointZ.IsValue;
            point.PointCode = PointCode;
            point.PointDesc = PointDescr;
            point.Latitude = PointLatitude;
            point.Longitude = PointLongitude;
            point.Height = PointHeight;
            point.XYZData = XYZData;
            point.GPSData = GPSData;
            // The message flag follows the file on disk at save time, so a message deleted on the
            // media tab clears the flag here.
            if (lblMessage.Tag != null)
            {
                if (File.Exists((String)lblMessage.Tag))
                    point.PointFlags |= TopoPointFlags.pfMessageAvailable;
                else
                    point.PointFlags &= ~TopoPointFlags.pfMessageAvailable;
            } else
                point.PointFlags &= ~TopoPointFlags.pfMessageAvailable;
            point.EndUpdate();
        }
        /// <summary>
        /// Value of the on/off switch, shown only for new points and on by default.
        /// </summary>
        public bool ContinueAdd
        {
            get { return onoffContinue.Value; }
        }

        /// <summary>
        /// lblMessage.Tag holds the message file path or null; the play, delete and save code all
        /// read it from there.
        /// </summary>
        private void SetMessage(TopoPoint point)
        {
            lblMessage.Tag = null;
            if (point != null)
            {
                // The file name is built from the point's stored name, with every '/' replaced by
                // '_', so renaming in this dialog does not change the file looked up here.
                string pathfile = m_doc.DocumentPath + "\\messpnt~" + point.PointName.Replace('/', '_') + ".wav";
                if (File.Exists(pathfile))
                    lblMessage.Tag = pathfile;
            }

            if (lblMessage.Tag != null)
            {
                int millisec = LorleTor.SoundInfo.GetSoundLength((String)lblMessage.Tag);
                // The length comes in milliseconds and is cut down to whole seconds; 2500 ms shows
                // as 2.
                lblMessage.Text = MultiLang.ml.ml_string(818, "Messaggio vocale associato a questo vertice. Durata: ") + ((int)(millisec / 1000)).ToString() + MultiLang.ml.ml_string(819, " sec.");
                btnPlayMessage.Visible = true;
                btnDelMessage.Visible = true;
            } else
            {
                lblMessage.Text = MultiLang.ml.ml_string(820, "Nessun messaggio vocale associato a questo vertice");
                btnPlayMessage.Visible = false;
                btnDelMessage.Visible = false;
            }
        }
        
        /// <summary>
        /// PlaySync blocks the UI thread until the sound ends. Both buttons are disabled meanwhile,
        /// and the finally block re-enables them even if playback throws.
        /// </summary>
        private void btnPlayMessage_Click(object sender, EventArgs e)
        {
            System.Media.SoundPlayer p = new System.Media.SoundPlayer((String)lblMessage.Tag);
            btnPlayMessage.Enabled = false;
            btnDelMessage.Enabled = false;
            try
            {
                p.PlaySync();
            }
            finally
            {
                btnPlayMessage.Enabled = true;
                btnDelMessage.Enabled = true;
            }
        }
        /// <summary>
        /// After confirmation the file is removed at once, whether or not the dialog then ends with
        /// OK or Cancel. The Tag and the labels are cleared before the delete.
        /// </summary>
        private void btnDelMessage_Click(object sender, EventArgs e)
        {
            if (MessageBoxEx.Show(MultiLang.ml.ml_string(821, "Eliminare il messaggio vocale associato a questo vertice?"), MainForm.OFFICE_SOFTWARE_NAME,
                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string pathfile = (String)lblMessage.Tag;
                lblMessage.Tag = null;
                lblMessage.Text = MultiLang.ml.ml_string(820, "Nessun messaggio vocale associato a questo vertice");
                btnPlayMessage.Visible = false;
                btnDelMessage.Visible = false;
                if (pathfile != null)
                {
                    if (File.Exists(pathfile))
                        File.Delete(pathfile);
                }
            }
        }

        /// <summary>
        /// Adds one slider page with a zoomed PictureBox for each image path of the point. The
        /// gallery color is copied first so it applies even when there is no point.
        /// </summary>
        private void SetPhoto(TopoPoint point)
        {
            pageGallery.BackColor = pnlPhoto.Style.BackColor;
            if (point == null) return;

            for (int i = 0; i < point.PointImages.Length; ++i)
            {
                PageSliderPage page = new PageSliderPage();

                page.Size = new System.Drawing.Size(387, 226);
                // Pages are laid side by side 435 pixels apart; for example the third image (i =
                // 2) starts at x = 874.
                page.Location = new System.Drawing.Point(435 * i + 4, 4);
                page.BackColor = pageGallery.BackColor;

                System.Windows.Forms.PictureBox picture = new System.Windows.Forms.PictureBox();
                picture.Dock = DockStyle.Fill;
                picture.SizeMode = PictureBoxSizeMode.Zoom;
                picture.BackColor = System.Drawing.Color.Transparent;
                picture.Load(point.PointImages[i]);

                page.Controls.Add(picture);
                pageGallery.Controls.Add(page);
            }
            if (point.PointImages.Length > 0)
                pageGallery.SelectedPageIndex = 0;
        }

        /// <summary>
        /// Fires only for a choice from the list (ItemIndex 0 or more) and replaces any typed
        /// description with the one stored for that code.
        /// </summary>
        private void cbCodice_SelectedIndexChanged()
        {
            if (cbCodice.ItemIndex >= 0)
                edtDescr.Text = m_doc.ActiveSurvey.SurveyCodes.GetDescriptionFromCode(cbCodice.Text);
        }

        /// <summary>
        /// Converts the current plane coordinates and elevation to latitude, longitude and height
        /// through the survey localization; if the conversion fails all three become 0.
        /// </summary>
        private void CalcGPSData()
        {
            double lat, lon, h;
            if (m_doc.ActiveSurvey.Localization.CalculateLLH(PointX, PointY, PointZ, out lat, out lon, out h))
            {
                edtLat.Value = lat;
                edtLon.Value = lon;
                edtH.Value = h;
            }
            else
            {
                edtLat.Value = 0.0;
                edtLon.Value = 0.0;
                edtH.Value = 0.0;
            }
        }
        /// <summary>
        /// Reverse of CalcGPSData. On failure X and Y become 0 and Z is blanked, not set to 0.
        /// </summary>
        private void CalcENZData()
        {
            double easting, northing;
            LorleTor.TDouble elevation;
            if (m_doc.ActiveSurvey.Localization.CalculateNEZ(edtLat.Value, edtLon.Value, edtH.Value, out easting, out northing, out elevation))
            {
                PointX = easting;
                PointY = northing;
                PointZ = elevation;
            }
            else
            {
                PointX = 0.0;
                PointY = 0.0;
                PointZ = new LorleTor.TDouble(0.0, false);
            }
        }
        /// <summary>
        /// Wired to the E, N and Z fields, so leaving any of them replaces the GPS values.
        /// </summary>
        private void edtE_Leave(object sender, EventArgs e)
        {
            CalcGPSData();
        }

        /// <summary>
        /// Wired to the latitude, longitude and height fields, so leaving any of them replaces the
        /// plane coordinates.
        /// </summary>
        private void edtLat_Leave(object sender, EventArgs e)
        {
            CalcENZData();
        }
    }
}
