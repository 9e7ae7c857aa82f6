/*
 * Keeps a survey point as a self-drawing shape whose fields hold name, code, description, plane
 * position, GPS position and flags; each Update rebuilds the symbol and label from them. Setters
 * record undo history through AddHistory, store the value, then either pass the change on at once
 * and redraw, or, inside BeginUpdate/EndUpdate, defer it. Measures follow through the
 * SurveyDocument UpdateMeasures* calls, and parcel vertices through UpdateParcelsVertexesPos,
 * keyed by Handle. EndUpdate compares with the snapshot taken by the outermost BeginUpdate and
 * raises each queued property name once. DeSerialize and MatchProperties write the fields
 * directly, bypassing history and notifications.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;

using VectorDraw.Serialize;

using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.Constants;


namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Punto topografico: entità del disegno (x = Est, y = Nord, z = Quota) con nome, codice,
    /// descrizione, posizione GPS e flag. Name, code and description changes are passed on to the
    /// survey's measures, and position changes to the parcel vertices linked by handle.
    /// </summary>
    public class TopoPoint : vdShape, INotifyPropertyChanged
    {
        /// <summary>
        /// Appended before the counter when an imported name already exists, e.g. P1 becomes P1_1.
        /// </summary>
        public static string LetterPointReplaceRename = "_";

        /// <summary>
        /// Image keys of the point type icons, in the order of the 24 px point image lists; Icon is
        /// the index of PointTypeImg in this array.
        /// </summary>
        private static readonly string[] s_TypeImages = new string[] {
            "ab.png", "abc.png", "BM.png", "CPB.png", "CPR.png", "CPL.png", "CPS.png", "Pe.png",
            "Pi.png", "Pi-i.png", "Pij.png", "pto.png", "Ptp.png", "Pt-t.png", "ab.png", "xyz.png", "xyz_.png" };

        /// <summary>
        /// Owning survey. When it is null nothing is passed on, the layer falls back to the
        /// document's active layer and only the symbol is drawn, without a label.
        /// </summary>
        private SurveyDocument                              m_docSurvey;
        /// <summary>
        /// Taken from the survey's ID on construction; MatchProperties copies the source's ID only
        /// when this point has no survey yet.
        /// </summary>
        public uint                                         IDSubproject;
        private string                                      m_sPointName;
        private string                                      m_sPointCode;
        private string                                      m_sPointDesc;
        private string                                      m_sReferenceStation;
        /// <summary>
        /// Plane position in drawing units. The same instance is handed out by Origin, so outside
        /// code can change it in place without going through any setter.
        /// </summary>
        private gPoint                                      m_Origin;
        /// <summary>
        /// Starts true; when false, the elevation line is left out of the label even if the display
        /// settings ask for it.
        /// </summary>
        private bool                                        m_bHasElevation;
        private LorleTor.PointType                          m_PointType;
        /// <summary>
        /// Bit set read by XYZData, GPSData, NotCalculated, PhotoExists and AudioExists. Without
        /// pfXYZData the point draws nothing and offers no snap.
        /// </summary>
        private TopoPointFlags                              m_Flags;
        /// <summary>
        /// Public, so direct writes skip the history, the GPSData flag and the notifications that
        /// the Latitude, Longitude and Height setters give.
        /// </summary>
        public LorleTor.TGPSPosition                        PointGPSPosition;
        /// <summary>
        /// Set from DateTime.Now, so it is local time, whereas Measure keeps its record time in
        /// UTC.
        /// </summary>
        private DateTime                                    m_PointDateTime;
        private short                                       m_QualityPlan;
        private short                                       m_QualityAlt;
        private short                                       m_PointSymbol;
        /// <summary>
        /// Not serialized and not copied by MatchProperties; its contents exist only at run time.
        /// </summary>
        private List<Measure>                               m_lstMeasures;

        /* Label position, relative to Origin, once moved by its grip */
        private bool                                        m_bPosLabel;
        /// <summary>
        /// Offset from Origin in x and y, with z zeroed when a grip sets it; it is used only while
        /// m_bPosLabel is true.
        /// </summary>
        private gPoint                                      m_posLabel;

        /* BeginUpdate / EndUpdate */
        private int                                         m_iUpdating;
        /// <summary>
        /// Name, code and description as they were at the outermost BeginUpdate. A value changed
        /// and then changed back before EndUpdate sends nothing to the measures, although its
        /// property name is still raised.
        /// </summary>
        private string                                      m_sUpdateOldName;
        private string                                      m_sUpdateOldCode;
        private string                                      m_sUpdateOldDesc;
        /// <summary>
        /// Set by OriginChanged during a batch, so EndUpdate updates the parcels even when the
        /// position ends where it started.
        /// </summary>
        private bool                                        m_bUpdateOrigin;
        /// <summary>
        /// A copy rather than the m_Origin instance, so in-place edits of Origin.x, y or z show up
        /// as differences at EndUpdate.
        /// </summary>
        private gPoint                                      m_UpdateOldOrigin;
        /// <summary>
        /// Property names held back during a batch, each kept once, in the order of their first
        /// change.
        /// </summary>
        private List<string>                                m_lstChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public TopoPoint() : base()
        {
            IDSubproject = 0;
            m_docSurvey = null;
            m_sPointName = "";
            m_sPointCode = "";
            m_sPointDesc = "";
            m_sReferenceStation = "";
            m_Origin = new gPoint(0.0, 0.0, 0.0);
            m_bHasElevation = true;
            m_PointType = LorleTor.PointType.TopoPoint;
            m_Flags = TopoPointFlags.pfNone;
            PointGPSPosition = new LorleTor.TGPSPosition(0.0, 0.0, 0.0);
            m_PointDateTime = DateTime.Now;
            m_QualityPlan = 0;
            m_QualityAlt = 0;
            m_PointSymbol = 0;
            m_lstMeasures = new List<Measure>();
            m_bPosLabel = false;
            m_posLabel = new gPoint(0.0, 0.0, 0.0);
            m_iUpdating = 0;
            m_lstChanged = new List<string>();
        }
        public TopoPoint(SurveyDocument docSurvey)
            : this(docSurvey, LorleTor.PointType.TopoPoint)
        {
        }
        /// <summary>
        /// Both survey constructors end here after the bare constructor has set every field to its
        /// empty default.
        /// </summary>
        public TopoPoint(SurveyDocument docSurvey, LorleTor.PointType pointType)
            : this()
        {
            // The type is set before setDocumentDefaults because OnDocumentDefaults chooses the
            // layer from it.
            m_PointType = pointType;
            // With a null survey the point stays without a document and a survey, and no defaults
            // are applied.
            if (docSurvey != null)
            {
                m_docSurvey = docSurvey;
                IDSubproject = docSurvey.ID;

                // The CAD document is attached before the defaults are applied, since
                // OnDocumentDefaults falls back to Document.ActiveLayer.
                bool brc = SetUnRegisterDocument(docSurvey.CADDocument);
                brc = setDocumentDefaults();
            }
        }

        public SurveyDocument SurveyDocument
        {
            get { return m_docSurvey; }
            set { m_docSurvey = value; }
        }

        #region Update batching
        /// <summary>
        /// Until the matching EndUpdate, changes are stored without notifying the grid, the
        /// measures or the parcels; calls can be nested.
        /// </summary>
        public void BeginUpdate()
        {
            // Only the outermost call takes the snapshot, so nested calls are compared against the
            // state before the whole batch.
            if (m_iUpdating == 0)
            {
                m_sUpdateOldName = m_sPointName;
                m_sUpdateOldCode = m_sPointCode;
                m_sUpdateOldDesc = m_sPointDesc;
                m_bUpdateOrigin = false;
                m_UpdateOldOrigin = new gPoint(m_Origin);
                m_lstChanged.Clear();
            }
            m_iUpdating++;
        }
        public void EndUpdate()
        {
            EndUpdate(true);
        }
        /// <summary>
        /// Passes on what changed since BeginUpdate, rebuilds the drawing and, with bInvalidate,
        /// redraws the view.
        /// </summary>
        public void EndUpdate(bool bInvalidate)
        {
            // An EndUpdate with no matching BeginUpdate is ignored instead of driving the counter
            // negative.
            if (m_iUpdating <= 0)
                return;
            m_iUpdating--;
            // Inner closes only count down; everything below runs once, at the outermost close.
            if (m_iUpdating > 0)
                return;

            // The old name comes from the snapshot, so renaming A to B and then to C within one
            // batch renames the measures from A to C in a single step.
            if (m_sPointName != m_sUpdateOldName)
                NotifyName(m_sUpdateOldName, m_sPointName);
            // Code and description are sent under the final name, so they must follow the rename
            // step above, which has already moved the measures to that name.
            if (m_sPointCode != m_sUpdateOldCode)
                NotifyCode();
            if (m_sPointDesc != m_sUpdateOldDesc)
                NotifyDesc();
            // Callers may also set Origin.x/y/z directly between the two calls.
            if (m_bUpdateOrigin || m_UpdateOldOrigin.x != m_Origin.x || m_UpdateOldOrigin.y != m_Origin.y || m_UpdateOldOrigin.z != m_Origin.z)
            {
                NotifyOrigin();
                // All three coordinate columns are queued even if only one axis changed, because
                // in-place edits of Origin leave no record of which axis moved.
                foreach (string sName in new string[] { "XEast", "YNorth", "ZElevation" })
                    if (!m_lstChanged.Contains(sName))
                        m_lstChanged.Add(sName);
            }

            // The list is copied and cleared before raising, so a handler that opens a new
            // BeginUpdate, which clears the list, cannot disturb this loop.
            string[] changed = m_lstChanged.ToArray();
            m_lstChanged.Clear();
            for (int i = 0; i < changed.Length; i++)
                OnPropertyChanged(changed[i]);

            // Rebuilds the drawn parts once for the whole batch. With bInvalidate false the view
            // is not redrawn here.
            Update();
            if (bInvalidate)
                Invalidate();
        }
        #endregion

        #region Notifications
        protected void OnPropertyChanged(string sPropertyName)
        {
            // Names are deduplicated, so a property set three times in a batch is raised only
            // once.
            if (m_iUpdating > 0)
            {
                if (!m_lstChanged.Contains(sPropertyName))
                    m_lstChanged.Add(sPropertyName);
                return;
            }
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(sPropertyName));
        }
        /// <summary>
        /// Only a point that belongs to its survey passes changes on; a point still being built
        /// (not yet added) would otherwise rename measures that carry its empty name.
        /// </summary>
        private bool InSurvey
        {
            get
            {
                if (m_docSurvey == null || Deleted)
                    return false;
                // Reference points are looked up in RefPoints and all others in TopoPoints, so a
                // point must be in the matching list before its edits reach measures or parcels.
                if (m_PointType == LorleTor.PointType.PointTypeRefPoint)
                    return m_docSurvey.RefPoints.Contains(this);
                return m_docSurvey.TopoPoints.Contains(this);
            }
        }
        /// <summary>
        /// Measures are matched to topographic points only (as in SurveyDocument.UpdatePointsPointName),
        /// so a reference point of the same name leaves them alone.
        /// </summary>
        private bool MeasuresFollow
        {
            get { return m_PointType != LorleTor.PointType.PointTypeRefPoint && InSurvey; }
        }
        private void NotifyName(string sOldName, string sNewName)
        {
            // An empty old name is skipped, so giving a point its first name does not rename the
            // measures whose point name is empty.
            if (sOldName.Length > 0 && MeasuresFollow)
                m_docSurvey.UpdateMeasuresPointName(sOldName, sNewName);
        }
        private void NotifyCode()
        {
            if (MeasuresFollow)
                m_docSurvey.UpdateMeasuresPointCode(m_sPointName, m_sPointCode);
        }
        private void NotifyDesc()
        {
            if (MeasuresFollow)
                m_docSurvey.UpdateMeasuresPointDesc(m_sPointName, m_sPointDesc);
        }
        private void NotifyOrigin()
        {
            // Parcel vertices are found by this point's handle, so a point without a handle moves
            // no vertex.
            if (Handle != null && InSurvey)
                m_docSurvey.UpdateParcelsVertexesPos(Handle, m_Origin);
        }
        /// <summary>
        /// Common tail of every position change: parcels follow at once, or at EndUpdate.
        /// </summary>
        private void OriginChanged(string sPropertyName)
        {
            // Inside a batch only the mark is set; NotifyOrigin and Update then run once, in
            // EndUpdate.
            if (m_iUpdating > 0)
                m_bUpdateOrigin = true;
            else
            {
                NotifyOrigin();
                Update();
            }
            OnPropertyChanged(sPropertyName);
        }
        #endregion

        #region Point data
        public string PointName
        {
            get { return m_sPointName; }
            set
            {
                if (value == null) value = "";
                if (value != m_sPointName)
                {
                    // The old name is captured before the field is overwritten, because NotifyName
                    // needs both the old and the new name.
                    string sOldName = m_sPointName;
                    AddHistory("PointName", value);
                    m_sPointName = value;
                    // Outside a batch the measures follow and the shape is rebuilt at once; inside
                    // one, EndUpdate does both.
                    if (m_iUpdating == 0)
                    {
                        NotifyName(sOldName, value);
                        Update();
                    }
                    OnPropertyChanged("PointName");
                }
            }
        }
        public string PointCode
        {
            get { return m_sPointCode; }
            set
            {
                if (value == null) value = "";
                if (value != m_sPointCode)
                {
                    AddHistory("PointCode", value);
                    m_sPointCode = value;
                    if (m_iUpdating == 0)
                    {
                        NotifyCode();
                        Update();
                    }
                    OnPropertyChanged("PointCode");
                }
            }
        }
        public string PointDesc
        {
            get { return m_sPointDesc; }
            set
            {
                if (value == null) value = "";
                if (value != m_sPointDesc)
                {
                    AddHistory("PointDesc", value);
                    m_sPointDesc = value;
                    if (m_iUpdating == 0)
                    {
                        NotifyDesc();
                        Update();
                    }
                    OnPropertyChanged("PointDesc");
                }
            }
        }
        public string ReferenceStation
        {
            get { return m_sReferenceStation; }
            set
            {
                if (value == null) value = "";
                // There is no change check and no notification: the value is stored and recorded
                // only, and it is not drawn or passed on.
                AddHistory("ReferenceStation", value);
                m_sReferenceStation = value;
            }
        }
        /// <summary>
        /// The position object itself is returned, so callers may set x, y and z on it directly;
        /// inside BeginUpdate/EndUpdate that is applied at EndUpdate. Assigning stores a copy.
        /// </summary>
        public gPoint Origin
        {
            get { return m_Origin; }
            set
            {
                AddHistory("Origin", value);
                // Stored as a copy, so later edits to the caller's gPoint do not move the point.
                // Unlike X and Y, assigning Origin does not set pfXYZData.
                m_Origin = new gPoint(value);
                // OriginChanged runs the parcel update once for the whole position; YNorth and
                // ZElevation only need the grid notification.
                OriginChanged("XEast");
                OnPropertyChanged("YNorth");
                OnPropertyChanged("ZElevation");
            }
        }
        public double X
        {
            get { return m_Origin.x; }
            set
            {
                // There is no equality check, so assigning the current value still records
                // history, notifies the parcels and rebuilds the shape.
                AddHistory("X", value);
                m_Origin.x = value;
                // A plane coordinate marks the point as having plane coordinates, which
                // CreatePoint and getOsnapPoints require; Z does not set this flag.
                XYZData = true;
                OriginChanged("XEast");
            }
        }
        public double Y
        {
            get { return m_Origin.y; }
            set
            {
                AddHistory("Y", value);
                m_Origin.y = value;
                XYZData = true;
                OriginChanged("YNorth");
            }
        }
        public double Z
        {
            get { return m_Origin.z; }
            set
            {
                AddHistory("Z", value);
                // Z alone leaves HasPointElevation as it is; only the ZElevation column turns it
                // on.
                m_Origin.z = value;
                OriginChanged("ZElevation");
            }
        }
        /* Grid columns (ucTablePoint) */
        public double XEast
        {
            // Grid edits go through X and Y, so they set pfXYZData and update the parcels like any
            // other write.
            get { return X; }
            set { X = value; }
        }
        public double YNorth
        {
            get { return Y; }
            set { Y = value; }
        }
        /// <summary>
        /// A changed elevation typed in the grid makes the point have an elevation. The grid clears
        /// it by setting Z to 0 and HasPointElevation to false before writing back 0, which stays
        /// cleared.
        /// </summary>
        public double ZElevation
        {
            get { return Z; }
            set
            {
                if (value != m_Origin.z)
                {
                    // HasPointElevation is announced under ZElevation too, so outside a batch this
                    // edit raises ZElevation twice, and inside a batch once.
                    HasPointElevation = true;
                    Z = value;
                }
            }
        }
        public bool HasPointElevation
        {
            get { return m_bHasElevation; }
            set
            {
                if (value != m_bHasElevation)
                {
                    AddHistory("HasPointElevation", value);
                    m_bHasElevation = value;
                    if (m_iUpdating == 0)
                        Update();
                    OnPropertyChanged("ZElevation");
                }
            }
        }
        public LorleTor.PointType PointType
        {
            get { return m_PointType; }
            set
            {
                if (value != m_PointType)
                {
                    AddHistory("PointType", value);
                    m_PointType = value;
                    if (m_iUpdating == 0)
                        Update();
                    // The layer chosen by OnDocumentDefaults at construction is not revisited, so
                    // a point changed to or from a reference point keeps its old layer.
                    OnPropertyChanged("Icon");
                }
            }
        }
        public TopoPointFlags PointFlags
        {
            get { return m_Flags; }
            set
            {
                if (value != m_Flags)
                {
                    AddHistory("PointFlags", value);
                    m_Flags = value;
                    if (m_iUpdating == 0)
                        Update();
                    OnPropertyChanged("PointFlags");
                }
            }
        }
        private void SetFlag(TopoPointFlags flag, bool bSet)
        {
            // Goes through PointFlags, so every flag change brings history, Update and the
            // PointFlags notification; setting a flag to its current state changes nothing,
            // because PointFlags compares first.
            if (bSet)
                PointFlags = m_Flags | flag;
            else
                PointFlags = m_Flags & ~flag;
        }
        public bool XYZData
        {
            get { return (m_Flags & TopoPointFlags.pfXYZData) == TopoPointFlags.pfXYZData; }
            set { SetFlag(TopoPointFlags.pfXYZData, value); }
        }
        public bool GPSData
        {
            get { return (m_Flags & TopoPointFlags.pfGPSData) == TopoPointFlags.pfGPSData; }
            set { SetFlag(TopoPointFlags.pfGPSData, value); }
        }
        public bool NotCalculated
        {
            get { return (m_Flags & TopoPointFlags.pfNotCalculated) == TopoPointFlags.pfNotCalculated; }
            set { SetFlag(TopoPointFlags.pfNotCalculated, value); }
        }
        /// <summary>
        /// Setting a non-zero latitude or longitude marks the point as having GPS data (a position
        /// at 0,0 counts as none); setting zero leaves the flag as it is.
        /// </summary>
        public double Latitude
        {
            get { return PointGPSPosition.Latitude; }
            set
            {
                AddHistory("Latitude", value);
                PointGPSPosition.Latitude = value;
                if (value != 0.0)
                    GPSData = true;
                OnPropertyChanged("Latitude");
            }
        }
        public double Longitude
        {
            get { return PointGPSPosition.Longitude; }
            set
            {
                AddHistory("Longitude", value);
                PointGPSPosition.Longitude = value;
                if (value != 0.0)
                    GPSData = true;
                OnPropertyChanged("Longitude");
            }
        }
        public double Height
        {
            get { return PointGPSPosition.Height; }
            set
            {
                // Height does not set GPSData, so a point with only a GPS height still counts as
                // having no GPS data.
                AddHistory("Height", value);
                PointGPSPosition.Height = value;
                OnPropertyChanged("Height");
            }
        }
        public DateTime PointDateTime
        {
            get { return m_PointDateTime; }
            // These four setters raise no notification and trigger no redraw; they only record
            // history.
            set { AddHistory("PointDateTime", value); m_PointDateTime = value; }
        }
        public short QualityPlan
        {
            get { return m_QualityPlan; }
            set { AddHistory("QualityPlan", value); m_QualityPlan = value; }
        }
        public short QualityAlt
        {
            get { return m_QualityAlt; }
            set { AddHistory("QualityAlt", value); m_QualityAlt = value; }
        }
        public short PointSymbol
        {
            get { return m_PointSymbol; }
            set { AddHistory("PointSymbol", value); m_PointSymbol = value; }
        }
        /// <summary>
        /// Measures observing this point; filled by the calculation and by the point grid.
        /// </summary>
        public List<Measure> Measures
        {
            // The list object itself is returned, so callers add to it and clear it directly.
            get { return m_lstMeasures; }
        }
        #endregion

        #region Media
        public bool PhotoExists
        {
            // Reads the flag only; it is not checked against the folder that PointImages lists.
            get { return (m_Flags & TopoPointFlags.pfImagesAvailable) == TopoPointFlags.pfImagesAvailable; }
        }
        public bool AudioExists
        {
            get { return (m_Flags & TopoPointFlags.pfMessageAvailable) == TopoPointFlags.pfMessageAvailable; }
        }
        /// <summary>
        /// Image files of the point in the document image folder (document folder + "_img"): the
        /// point name with '/' replaced by '_', alone or followed by '_' and a suffix. Empty when the
        /// document has no file or folder yet.
        /// </summary>
        public string[] PointImages
        {
            get
            {
                List<string> lst = new List<string>();
                if (m_docSurvey != null)
                {
                    string sFileName = m_docSurvey.FileName;
                    if (sFileName != null && sFileName.Length > 0)
                    {
                        // The suffix is appended to the document's folder: for a document at
                        // C:\Jobs\site, the folder searched is C:\Jobs\ followed by the suffix.
                        string sFolder = Path.GetDirectoryName(sFileName) + "\\" + JaltaLin.InstrumentsFormat.BITMAP_FOLDER_SUFFIX;
                        if (Directory.Exists(sFolder))
                        {
                            // '/' cannot appear in a file name, so a point named 12/3 is matched
                            // against 12_3 and 12_3_*.
                            string sName = m_sPointName.Replace('/', '_');
                            string[] files = Directory.GetFiles(sFolder);
                            // Sorting makes the returned order independent of the order the file
                            // system lists the files in.
                            Array.Sort(files);
                            foreach (string file in files)
                            {
                                string sExt = Path.GetExtension(file).ToLower();
                                // The extension check ignores case, and only these four raster
                                // types count.
                                if (sExt != ".bmp" && sExt != ".jpg" && sExt != ".jpeg" && sExt != ".png")
                                    continue;
                                string sBase = Path.GetFileNameWithoutExtension(file);
                                // Both tests ignore case: for P1 they take P1.jpg and P1_2.png but
                                // not P10.jpg.
                                if (string.Compare(sBase, sName, true) == 0 ||
                                    sBase.StartsWith(sName + "_", StringComparison.OrdinalIgnoreCase))
                                    lst.Add(file);
                            }
                        }
                    }
                }
                return lst.ToArray();
            }
        }
        #endregion

        #region Icons
        /// <summary>
        /// Image key of the point type: reference points BM, GPS base CPB, GPS points CPR, GPS
        /// offsets CPL, stations CPS, intersections Pi, measured points Ptp, stakeouts Pe, others pto.
        /// </summary>
        public string PointTypeImg
        {
            get
            {
                switch (m_PointType)
                {
                    case LorleTor.PointType.ptRefPoint:
                        return "BM.png";
                    case LorleTor.PointType.ptGPSBasePoint:
                        return "CPB.png";
                    case LorleTor.PointType.ptGPSPoint:
                    case LorleTor.PointType.ptGPSPointStatic:
                        return "CPR.png";
                    case LorleTor.PointType.ptGPSOffsetDistDistPoint:
                    case LorleTor.PointType.ptGPSOffsetAlignOffPoint:
                        return "CPL.png";
                    case LorleTor.PointType.ptTPSStationPoint:
                        return "CPS.png";
                    case LorleTor.PointType.ptCOGOPoint:
                    case LorleTor.PointType.GPSInterpolation:
                        return "Pi.png";
                    case LorleTor.PointType.ptTPSPoint:
                        return "Ptp.png";
                    case LorleTor.PointType.ptTPSStakeout:
                    case LorleTor.PointType.ptGPSStakeout:
                        return "Pe.png";
                    default:
                        return "pto.png";
                }
            }
        }
        /// <summary>
        /// Index of PointTypeImg in the point image list, for the grid's icon column.
        /// </summary>
        public int Icon
        {
            // Every key the switch returns is in s_TypeImages, so the index is never -1. IndexOf
            // returns the first match, which matters only for the repeated ab.png, a key the
            // switch never returns.
            get { return Array.IndexOf(s_TypeImages, PointTypeImg); }
        }
        #endregion

        #region Label
        /// <summary>
        /// Scales a label moved by its grip with the drawing, e.g. after a scale change from 500
        /// to 1000 the factor 2 doubles its distance from the point.
        /// </summary>
        public void SetLabelPos(double dLabelPosFactor)
        {
            // A label not moved by its grip needs no scaling, since LabelPosition derives it from
            // SymbolSize; Update still rebuilds it.
            if (m_bPosLabel)
            {
                m_posLabel.x = m_posLabel.x * dLabelPosFactor;
                m_posLabel.y = m_posLabel.y * dLabelPosFactor;
            }
            Update();
        }
        private double SymbolSize
        {
            get
            {
                // A missing or non-positive size in the settings falls back to 1.0.
                if (m_docSurvey != null && m_docSurvey.SurveySettings.TopoPointDrawSymbolSize > 0.0)
                    return m_docSurvey.SurveySettings.TopoPointDrawSymbolSize;
                return 1.0;
            }
        }
        private double LabelSize
        {
            get
            {
                if (m_docSurvey != null && m_docSurvey.SurveySettings.TopoPointDrawLabelSize > 0.0)
                    return m_docSurvey.SurveySettings.TopoPointDrawLabelSize;
                // The default label height is half the symbol size, e.g. a symbol size of 2.0
                // gives 1.0.
                return SymbolSize / 2.0;
            }
        }
        /// <summary>
        /// Label insertion point: up and right of the symbol unless moved by its grip.
        /// </summary>
        private gPoint LabelPosition
        {
            get
            {
                if (m_bPosLabel)
                    return new gPoint(m_Origin.x + m_posLabel.x, m_Origin.y + m_posLabel.y, m_Origin.z);
                double d = SymbolSize;
                // The default offset is one symbol size to the right and half of one up: with a
                // symbol size of 2 at (100, 50), the label goes at (102, 51).
                return new gPoint(m_Origin.x + d, m_Origin.y + d / 2.0, m_Origin.z);
            }
        }
        #endregion

        #region Drawing
        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            TopoPoint from = _from as TopoPoint;
            if (from == null)
            {
                base.MatchProperties(_from, thisdocument);
                return;
            }
            // A copy going into another survey keeps its own survey and subproject.
            if (m_docSurvey == null)
            {
                m_docSurvey = from.m_docSurvey;
                IDSubproject = from.IDSubproject;
            }
            // Fields are copied directly, so a clone gets its source's data without history
            // entries or notifications to measures and parcels.
            m_sPointName = from.m_sPointName;
            m_sPointCode = from.m_sPointCode;
            m_sPointDesc = from.m_sPointDesc;
            m_sReferenceStation = from.m_sReferenceStation;
            // Positions are copied into new gPoints, so the two points never share a mutable
            // origin or label offset.
            m_Origin = new gPoint(from.m_Origin);
            m_bHasElevation = from.m_bHasElevation;
            m_PointType = from.m_PointType;
            m_Flags = from.m_Flags;
            PointGPSPosition = from.PointGPSPosition;
            m_PointDateTime = from.m_PointDateTime;
            m_QualityPlan = from.m_QualityPlan;
            m_QualityAlt = from.m_QualityAlt;
            m_PointSymbol = from.m_PointSymbol;
            m_bPosLabel = from.m_bPosLabel;
            m_posLabel = new gPoint(from.m_posLabel);

            base.MatchProperties(_from, thisdocument);
        }
        /// <summary>
        /// CreatePoint is shared with Explode, so the drawn parts and the exploded parts are the
        /// same.
        /// </summary>
        public override void FillShapeEntities(ref vdEntities entities)
        {
            CreatePoint(ref entities);
        }
        /// <summary>
        /// Symbol (reference points a triangle, stations a circle with a cross, other points a
        /// cross) and the label lines chosen in the survey settings: name, elevation, code and
        /// description, one under the other. Points without plane coordinates are not drawn.
        /// </summary>
        private void CreatePoint(ref vdEntities entities)
        {
            // A deleted point, or one without plane coordinates, produces no entities, so it is
            // invisible but still in the survey.
            if (Deleted || !XYZData)
                return;

            // s is half the symbol size, so the cross arms run from -s to +s: a size of 1.0 gives
            // arms from -0.5 to +0.5 around the point.
            double s = SymbolSize / 2.0;
            double x = m_Origin.x;
            double y = m_Origin.y;
            double z = m_Origin.z;

            if (m_PointType == LorleTor.PointType.PointTypeRefPoint)
            {
                gPoint p1 = new gPoint(x, y + s, z);
                // Corners of an equilateral triangle inscribed in a circle of radius s (0.866 is
                // cos 30°): with s = 1 they lie at (0, 1), (-0.866, -0.5) and (0.866, -0.5) from
                // the point.
                gPoint p2 = new gPoint(x - s * 0.866, y - s / 2.0, z);
                gPoint p3 = new gPoint(x + s * 0.866, y - s / 2.0, z);
                AddLine(entities, p1, p2);
                AddLine(entities, p2, p3);
                AddLine(entities, p3, p1);
            }
            else
            {
                if (m_PointType == LorleTor.PointType.ptTPSStationPoint)
                {
                    vdCircle circle = new vdCircle();
                    circle.MatchProperties(this, Document);
                    circle.Center = new gPoint(x, y, z);
                    circle.Radius = s;
                    entities.AddItem(circle);
                }
                AddLine(entities, new gPoint(x - s, y - s, z), new gPoint(x + s, y + s, z));
                AddLine(entities, new gPoint(x - s, y + s, z), new gPoint(x + s, y - s, z));
            }

            // Without a survey there are no display settings for the label, so only the symbol is
            // drawn.
            if (m_docSurvey == null)
                return;

            TTopoPointDisplayLabel display = m_docSurvey.SurveySettings.TopoPointDisplayLabel;
            List<string> lines = new List<string>();
            // Each line needs both its display flag and a value. An empty name, code or
            // description, or a point without elevation, adds no line, and the later lines move
            // up.
            if ((display & TTopoPointDisplayLabel.PointName) == TTopoPointDisplayLabel.PointName && m_sPointName.Length > 0)
                lines.Add(m_sPointName);
            if ((display & TTopoPointDisplayLabel.PointElev) == TTopoPointDisplayLabel.PointElev && m_bHasElevation)
                lines.Add(LorleTor.Maths.DistanceToString(z, m_docSurvey.DocumentSettings.Units.DistanceUnit,
                                                          (int)m_docSurvey.DocumentSettings.Precision.ElevationDecs, false));
            if ((display & TTopoPointDisplayLabel.PointCode) == TTopoPointDisplayLabel.PointCode && m_sPointCode.Length > 0)
                lines.Add(m_sPointCode);
            if ((display & TTopoPointDisplayLabel.PointDesc) == TTopoPointDisplayLabel.PointDesc && m_sPointDesc.Length > 0)
                lines.Add(m_sPointDesc);

            gPoint pos = LabelPosition;
            double h = LabelSize;
            // In map mode the text height is LabelSize; otherwise the height is left to
            // AlignToViewSize, while the line spacing still uses LabelSize.
            bool bMap = (m_docSurvey.DocumentSettings.DisplayMode == TDisplayMode.Map);
            for (int i = 0; i < lines.Count; i++)
            {
                vdText txt = new vdText();
                entities.AddItem(txt);
                txt.Style = bMap ? m_docSurvey.DocumentSettings.TextStyles.LabelPointsMap : m_docSurvey.DocumentSettings.TextStyles.LabelPointsObs;
                txt.TextString = lines[i];
                if (bMap)
                    txt.Height = h;
                else
                    txt.AlignToViewSize = 3;
                txt.HorJustify = VdConstHorJust.VdTextHorLeft;
                txt.VerJustify = VdConstVerJust.VdTextVerHalf;
                // Lines step down by 1.5 label heights: with h = 0.5, the second line sits 0.75
                // below the first.
                txt.InsertionPoint = new gPoint(pos.x, pos.y - i * h * 1.5, pos.z);
                txt.MatchProperties(this, Document);
            }
        }
        private void AddLine(vdEntities entities, gPoint p1, gPoint p2)
        {
            vdLine line = new vdLine(p1, p2);
            line.MatchProperties(this, Document);
            entities.AddItem(line);
        }
        /// <summary>
        /// Reference points go on the reference point layer, stations on the station layer and
        /// the others on the point layer.
        /// </summary>
        protected override void OnDocumentDefaults()
        {
            base.OnDocumentDefaults();

            if (m_docSurvey != null)
            {
                if (m_PointType == LorleTor.PointType.PointTypeRefPoint)
                    Layer = m_docSurvey.DocumentSettings.Layers.LayerRefPoints;
                else if (m_PointType == LorleTor.PointType.ptTPSStationPoint)
                    Layer = m_docSurvey.DocumentSettings.Layers.LayerStations;
                else
                    Layer = m_docSurvey.DocumentSettings.Layers.LayerPoints;
                // A layer missing from the survey settings falls back to the document's active
                // layer.
                if (Layer == null)
                    Layer = Document.ActiveLayer;
            }
            else
                Layer = Document.ActiveLayer;
        }
        public override void InitializeProperties()
        {
            base.InitializeProperties();
        }
        /// <summary>
        /// The label is the first grip and the point the second, as in Parcel.
        /// </summary>
        public override gPoints GetGripPoints()
        {
            gPoints points = new gPoints();
            // Index 0 is the label and index 1 the point; MoveGripPointsAt relies on this order.
            points.Add(LabelPosition);
            points.Add(new gPoint(m_Origin));
            return points;
        }
        /// <summary>
        /// Only the label follows a drag; the point keeps its surveyed coordinates.
        /// </summary>
        public override void MoveGripPointsAt(Int32Array Indexes, double dx, double dy, double dz)
        {
            if (Indexes == null) return;
            if (Indexes.Count == 0) return;
            // A zero move changes nothing and skips the rebuild.
            if (dx == 0.0 && dy == 0.0 && dz == 0.0) return;

            // Index 1, the point grip, is not handled, so dragging it only rebuilds the shape.
            if (Indexes.Contains(0))
            {
                gPoint pos = LabelPosition;
                // The new label position is stored relative to Origin: a label at (102, 51)
                // dragged by (3, -1) on a point at (100, 50) gives the offset (5, 0).
                m_posLabel = new gPoint(pos.x + dx - m_Origin.x, pos.y + dy - m_Origin.y, 0.0);
                m_bPosLabel = true;
            }
            Update();
        }
        public override bool getOsnapPoints(Matrix object2viewcs, OsnapMode mode, gPoint pickPoi, gPoint LastPoi, int SegCount, OsnapPoints osnaps)
        {
            if (Deleted || !XYZData)
                return false;
            // Node, insertion, endpoint and center snaps all return the origin; other modes find
            // nothing here.
            if (mode == OsnapMode.NODE || mode == OsnapMode.INS || mode == OsnapMode.END || mode == OsnapMode.CEN)
            {
                osnaps.AddItem(new OsnapPoint(new gPoint(m_Origin), mode, object2viewcs, object2viewcs));
                return true;
            }
            return false;
        }
        /// <summary>
        /// Moving, rotating or scaling the drawing moves the point, and the parcels with it.
        /// </summary>
        public override void Transformby(Matrix mat)
        {
            // An identity matrix is skipped, so no history entry or parcel update is made.
            if (mat.IsUnitMatrix()) return;
            // Goes through the Origin setter, so the move is recorded and the parcels follow; the
            // label offset is kept as it is, relative to the new origin.
            Origin = mat.Transform(m_Origin);
            base.Transformby(mat);
        }
        public override bool IsTableObjectDependOn(VectorDraw.Professional.vdObjects.vdPrimary table)
        {
            // Deleted points are left out of table dependency checks, here and in
            // GetTableDependecies.
            if (Deleted) return false;
            if (base.IsTableObjectDependOn(table))
                return true;
            return false;
        }
        public override void GetTableDependecies(vdTableDependeciesArgs args)
        {
            if (args.BreakOnObject != null)
            {
                // Once the searched object has been found, the search goes no further here.
                if (args.IsObjectFound == true) return;
            }

            if (Deleted) return;
            base.GetTableDependecies(args);
        }
        public override vdEntities Explode()
        {
            vdEntities ents = new vdEntities();
            ents.SetUnRegisterDocument(Document);
            // Undo recording is paused while the parts are built and restored by PopEnable, so
            // exploding adds nothing to the history. A deleted point, or one without plane
            // coordinates, explodes to an empty list.
            if (Document != null)
                Document.UndoHistory.PushEnable(false);
            CreatePoint(ref ents);
            if (Document != null)
                Document.UndoHistory.PopEnable();
            return ents;
        }
        #endregion

        #region Serialization
        public override void Serialize(Serializer serializer)
        {
            base.Serialize(serializer);

            // These names are the keys DeSerialize matches; a renamed key would not match when
            // older files are loaded, so its value would not be read.
            serializer.Serialize(IDSubproject, "IDSubproject");
            serializer.Serialize(m_sPointName, "PointName");
            serializer.Serialize(m_sPointCode, "PointCode");
            serializer.Serialize(m_sPointDesc, "PointDesc");
            serializer.Serialize(m_sReferenceStation, "ReferenceStation");
            serializer.Serialize(m_Origin, "Origin");
            serializer.Serialize(m_bHasElevation, "HasPointElevation");
            serializer.Serialize((int)m_PointType, "PointType");
            serializer.Serialize((int)m_Flags, "PointFlags");
            serializer.Serialize(Utilities.GPSPosition2vdPoint(PointGPSPosition), "PointGPSPos");
            // Only the ticks are stored, not the Kind, so a loaded time is
            // DateTimeKind.Unspecified.
            serializer.Serialize(m_PointDateTime.Ticks, "PointDateTime");
            serializer.Serialize(m_QualityPlan, "QualityPlan");
            serializer.Serialize(m_QualityAlt, "QualityAlt");
            serializer.Serialize(m_PointSymbol, "PointSymbol");
            serializer.Serialize(m_bPosLabel, "Has Pos Label");
            serializer.Serialize(m_posLabel, "Pos Label");
        }
        /// <summary>
        /// Loaded values go straight into the fields: nothing is passed on to measures or parcels.
        /// </summary>
        public override bool DeSerialize(VectorDraw.Serialize.DeSerializer deserializer, string fieldname, object value)
        {
            // The base class takes its own fields first.
            if (base.DeSerialize(deserializer, fieldname, value))
                return true;

            switch (fieldname)
            {
                case "IDSubproject":
                    // These are unboxing casts, so each value must come back as the exact type
                    // that was written (uint, string, bool, int, long or short); any other boxed
                    // type throws InvalidCastException.
                    IDSubproject = (uint)value; break;
                case "PointName":
                    m_sPointName = (string)value; break;
                case "PointCode":
                    m_sPointCode = (string)value; break;
                case "PointDesc":
                    m_sPointDesc = (string)value; break;
                case "ReferenceStation":
                    m_sReferenceStation = (string)value; break;
                case "Origin":
                    // Copied into a new gPoint, so the point does not share the deserialized
                    // object.
                    m_Origin = new gPoint((gPoint)value); break;
                case "HasPointElevation":
                    m_bHasElevation = (bool)value; break;
                case "PointType":
                    // PointType and PointFlags were written as int, so they are unboxed as int
                    // before the enum cast.
                    m_PointType = (LorleTor.PointType)(int)value; break;
                case "PointFlags":
                    m_Flags = (TopoPointFlags)(int)value; break;
                case "PointGPSPos":
                    PointGPSPosition = Utilities.vdPoint2GPSPosition((gPoint)value); break;
                case "PointDateTime":
                    m_PointDateTime = new DateTime((long)value); break;
                case "QualityPlan":
                    m_QualityPlan = (short)value; break;
                case "QualityAlt":
                    m_QualityAlt = (short)value; break;
                case "PointSymbol":
                    m_PointSymbol = (short)value; break;
                case "Has Pos Label":
                    m_bPosLabel = (bool)value; break;
                case "Pos Label":
                    m_posLabel = new gPoint((gPoint)value); break;
                default:
                    // Unknown names return false, so the caller handles them.
                    return false;
            }
            return true;
        }
        #endregion
    }
}
