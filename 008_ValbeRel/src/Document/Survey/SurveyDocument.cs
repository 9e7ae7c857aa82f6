/*
 * Holds one survey within an office document: topographic and reference point lists, measures,
 * cadastral parcels and survey codes. It keeps them in step with the CAD drawing and with the
 * point, reference-point and measure grids passed to the constructor. Points, measures and parcels
 * go into a list and, on request, into the active CAD layout. A renamed or recoded point is pushed
 * to the measures by name, and UpdateMeasuresPosition and UpdateParcelsVertexesPos turn those
 * names back into coordinates and handles. Three flags coordinate calls: m_bUpdatingData between
 * BeginUpdate and EndUpdate, m_bUpdatingNames against nested propagation, and m_bDeletingData
 * during removals or between BeginDelete and EndDelete.
 */
using System;
using VectorDraw.Professional;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.Control;
using DevComponents.DotNetBar.SuperGrid;
using System.ComponentModel;
using System.Collections.Generic;
using ValbeRel.Document.Catasto;
using ValbeRel.Document.CoordSystem;

namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Owns the data lists of one survey. The CAD control, the grids, the database and the settings
    /// are references supplied by the caller and shared with it.
    /// </summary>
    public class SurveyDocument
    {
        /// <summary>
        /// Read reads from the current position without seeking, so the caller must already have
        /// positioned the store on this survey's record.
        /// </summary>
        private Database m_dbDatabase;       
        /// <summary>
        /// Owning document: supplies FileName and is handed to SurveyCalculation.
        /// </summary>
        private OfficeDocument m_doc;
        private DocumentInfo m_docInfo;
        private DocumentSettings m_docSettings;
        private VectorDrawBaseControl m_cad;                  // CAD + Grafica
        /// <summary>
        /// AddTopoPoint tolerates null here, but RemovePoint, BeginUpdate and EndUpdate dereference
        /// this grid directly, so it must be set before those are called.
        /// </summary>
        private ucTablePoint m_ucTablePoint;                  // La griglia con i punti topografici
        /// <summary>
        /// AddTopoPoint checks this for null, while RemovePoint uses it directly when removing a
        /// reference point.
        /// </summary>
        private ucTablePoint m_ucTableRefPoint;               // La griglia con i punti di riferimento
        private ucTableMeasures m_ucTableMeasures;            // La griglia con le misure

        //-----------------------------
        //==>> DOCUMENT DATA
        public uint ID;
        public string DocumentName;
        /// <summary>
        /// Last value applied by the Visible setter; the setter walks the entities only when a
        /// different value arrives.
        /// </summary>
        private bool m_bVisible;
        /// <summary>
        /// True between BeginUpdate and EndUpdate. While it is set, the UpdatePoints* and
        /// UpdateMeasures* propagation methods return at once and the CalcSurveyStatus setter
        /// raises no event, leaving EndUpdate to raise it once.
        /// </summary>
        private bool m_bUpdatingData;
        /// <summary>
        /// Re-entrancy guard shared by all six name, code and description propagation methods:
        /// while one of them runs, a nested call to any of the six returns without doing anything.
        /// </summary>
        private bool m_bUpdatingNames;
        /// <summary>
        /// Persisted as a 16-bit number by Save and Read; changed through the CalcSurveyStatus
        /// property so the event logic applies.
        /// </summary>
        private CalcSurveyStatus m_calcSurveyStatus;
        /// <summary>
        /// Set during RemovePoint and RemoveMeasure and between BeginDelete and EndDelete; while
        /// true, any further RemovePoint or RemoveMeasure call is ignored.
        /// </summary>
        private bool m_bDeletingData;

        private TopoPointsList m_lstTopoPoints;       // Lista dei punti topografici
        private TopoPointsList m_lstRefPoints;        // Lista dei punti di riferimento
        /// <summary>
        /// Plain binding list, so adding through the Parcels property skips the CAD placement that
        /// AddParcel performs.
        /// </summary>
        private BindingList<Parcel> m_lstParcels;     // Le particelle catastali

        //-----------------------------
        // Misure
        private MeasuresList m_lstMeasures;
        // Triangolo fiduciale
        private int m_iCountPFPoints;
        /// <summary>
        /// Cache filled by DrawTriangoloFiduciale: entries are read in consecutive pairs as segment
        /// ends, so its count is always even. It stays null until the first rebuild.
        /// </summary>
        private BindingList<gPoint> m_lstPFLines = null;

        //-----------------------------
        // Codici
        private SurveyCodeList m_lstCodes;

        // Impostazioni
        private SurveySettings m_survSettings;
        //-----------------------------
        // I dati statistici
        public DatiStatistici DatiStatistici;
        // Impostazioni di localizzazione
        private TLocalization m_Localization;
        // Eventi
        public event Event_CalcSurveyStatusChanged OnCalcSurveyStatusChanged;
        /// <summary>
        /// Stores the shared collaborators and starts an empty survey with all flags cleared and
        /// status None. SurveySettings is built from the document settings and its draw size is
        /// computed immediately; the same computation is repeated at the end of Read once the
        /// loaded sizes are in place.
        /// </summary>
        public SurveyDocument(Database db, DocumentInfo info, OfficeDocument doc, DocumentSettings settings, VectorDrawBaseControl cad, ucTablePoint tablePoint, 
                                    ucTablePoint tableRefPoint, ucTableMeasures tableMeasures)
        {
            m_dbDatabase = db;
            m_doc = doc;
            m_docInfo = info;
            m_docSettings = settings;
            m_cad = cad;
            m_ucTablePoint = tablePoint;
            m_ucTableRefPoint = tableRefPoint;
            m_ucTableMeasures = tableMeasures;

            // Read overwrites this with the stored ID, so an identifier from GetNextID is used up
            // even for a survey that is then loaded.
            ID = m_docInfo.GetNextID();
            DocumentName = "";
            m_bVisible = true;
            m_bUpdatingData = false;
            m_bUpdatingNames = false;
            m_calcSurveyStatus = CalcSurveyStatus.None;
            m_bDeletingData = false;
            OnCalcSurveyStatusChanged = null;
            m_lstTopoPoints = new TopoPointsList(this);
            m_lstRefPoints = new TopoPointsList(this);
            m_lstMeasures = new MeasuresList(this);
            m_lstCodes = new SurveyCodeList(this);
            m_lstParcels = new BindingList<Parcel>();
            m_lstPFLines = null;
            m_iCountPFPoints = 0;
            DatiStatistici = new DatiStatistici();

            // CalculateDrawSize runs again at the end of Read and in CalculatePointLabelPos, after
            // the symbol and label sizes may have changed.
            m_survSettings = new SurveySettings(m_docSettings);
            m_survSettings.CalculateDrawSize();
            m_Localization = new TLocalization();
        }

        /// <summary>
        /// Loads the survey header and its display and calculation settings from the database's
        /// current position. Order and widths must match Save exactly: ID as UInt32, name,
        /// visibility, status as Int16, symbol and label sizes as doubles, label mode as Int16, two
        /// Int32 flag sets, then station name, station position and GPS base name. Changing either
        /// side alone misaligns every field after the change.
        /// </summary>
        public void Read()
        {
            //==>> DOCUMENTO
            ID = m_dbDatabase.ReadUInt32();
            DocumentName = m_dbDatabase.ReadString();
            m_bVisible = m_dbDatabase.ReadBoolean();
            // Enums are stored by numeric value, so renumbering enum members changes how existing
            // files load.
            m_calcSurveyStatus = (CalcSurveyStatus)m_dbDatabase.ReadInt16();
            m_survSettings.TopoPointSymbolSize = m_dbDatabase.ReadDouble();
            m_survSettings.TopoPointLabelSize = m_dbDatabase.ReadDouble();
            m_survSettings.TopoPointDisplayLabel = (TTopoPointDisplayLabel)m_dbDatabase.ReadInt16();
            // Flag enums travel as whole Int32 values, so every bit combination round-trips,
            // including bits for categories this class does not test.
            m_survSettings.VisibleEntities = (SurveyDocumentVisibleEntities)m_dbDatabase.ReadInt32();
            m_survSettings.SurvCalcOptions = (SurveyCalculationOptions)m_dbDatabase.ReadInt32();
            
            m_survSettings.TPSStartStationName = m_dbDatabase.ReadString();
            m_survSettings.TPSStartStationPos = m_dbDatabase.ReadXYZPoint();
            m_survSettings.GPSBaseName = m_dbDatabase.ReadString();
            // Recomputed after the symbol and label sizes above are loaded, as in the constructor.
            m_survSettings.CalculateDrawSize();
        }

        /// <summary>
        /// Appends a new record, writes the fields in the order Read expects with the same widths
        /// (status and label mode narrowed to Int16, flag sets to Int32), commits it with Post, and
        /// then lets the localization object save its own data under this survey's ID.
        /// </summary>
        public void Save()
        {
            m_dbDatabase.Append(101, 1, 0);
            m_dbDatabase.WriteUInt32(ID);
            m_dbDatabase.WriteString(DocumentName);
            m_dbDatabase.WriteBoolean(m_bVisible);
            m_dbDatabase.WriteInt16((short)m_calcSurveyStatus);
            m_dbDatabase.WriteDouble(m_survSettings.TopoPointSymbolSize);
            m_dbDatabase.WriteDouble(m_survSettings.TopoPointLabelSize);
            m_dbDatabase.WriteInt16((short)m_survSettings.TopoPointDisplayLabel);
            m_dbDatabase.WriteInt32((int)m_survSettings.VisibleEntities);
            m_dbDatabase.WriteInt32((int)m_survSettings.SurvCalcOptions);
            m_dbDatabase.WriteString(m_survSettings.TPSStartStationName);
            m_dbDatabase.WriteXYZPoint(m_survSettings.TPSStartStationPos);
            m_dbDatabase.WriteString(m_survSettings.GPSBaseName);
            // Post completes this record before TLocalization writes anything, so the two writes
            // never interleave.
            m_dbDatabase.Post();
            m_Localization.Save(m_dbDatabase,ID);
        }

        // Lista dei punti topografici
        public TopoPointsList TopoPoints
        {
            // Returns the live list. Changes made through it bypass AddTopoPoint, so no
            // upper-casing, CAD insertion or grid selection happens.
            get
            {
                return m_lstTopoPoints;
            }
        }

        // Lista ei punti di riferimento
        public TopoPointsList RefPoints
        {
            // Live list as well; items added directly are not upper-cased, although
            // FindPointByName compares names exactly.
            get
            {
                return m_lstRefPoints;
            }
        }

        /// <summary>
        /// Appends: a position of -1 always takes the append branch of the full overload.
        /// </summary>
        public void AddTopoPoint(TopoPoint point, bool bAddOnCAD, bool bInvalidate, bool bGridEnsureVisible)
        {
            AddTopoPoint(-1, point, bAddOnCAD, bInvalidate, bGridEnsureVisible);
        }

        /// <summary>
        /// Sends the point to the reference list or the topographic list according to its
        /// PointType, then optionally adds it to the active CAD layout and scrolls the matching
        /// grid to it. The name is upper-cased first because every lookup compares names exactly. A
        /// position below zero, or at or past the list end, appends: for a list of 5 and position 7
        /// the point lands at index 5.
        /// </summary>
        public void AddTopoPoint(int position, TopoPoint point, bool bAddOnCAD, bool bInvalidate, bool bGridEnsureVisible)
        {
            int iIdx = -1;

            // Maiuscolo sempre
            point.PointName = point.PointName.ToUpper();

            if(point.PointType == LorleTor.PointType.PointTypeRefPoint)
            {
                // Recording the name in DocumentInfo makes GetNextRefPointName continue its
                // sequence from this point.
                CurrentRefPointName = point.PointName;
                if ( (position < 0) || (position >= m_lstRefPoints.Count) )
                {
                    m_lstRefPoints.Add(point);
                    iIdx = m_lstRefPoints.Count - 1;
                }
                else
                {
                    m_lstRefPoints.Insert(position, point);
                    iIdx = position;
                }
            }
            else
            {
                // Moving the current name here means GetNextPointName continues from the last
                // point added, even one that arrived with an explicit name.
                CurrentPointName = point.PointName;
                if ((position < 0) || (position >= m_lstTopoPoints.Count))
                {
                    m_lstTopoPoints.Add(point);
                    iIdx = m_lstTopoPoints.Count - 1;
                }
                else
                {
                    m_lstTopoPoints.Insert(position, point);
                    iIdx = position;
                }
            }

            if(bAddOnCAD)
            {
                // The point itself is the CAD entity added to the layout's entity collection;
                // Invalidate runs only when both bAddOnCAD and bInvalidate are set.
                m_cad.ActiveDocument.ActiveLayOut.Entities.AddItem(point);
                if (bInvalidate)
                    point.Invalidate();
            }

            // The grid step uses the list index as the row index. The Rows.Count test skips
            // scrolling and selection when the grid holds fewer rows than that index.
            if(point.PointType == LorleTor.PointType.PointTypeRefPoint)
            {
                if(m_ucTableRefPoint != null)
                {
                    if (bGridEnsureVisible && iIdx >= 0)
                    {
                        if( iIdx < m_ucTableRefPoint.grdPoint.PrimaryGrid.Rows.Count)
                        {
                            m_ucTableRefPoint.grdPoint.PrimaryGrid.Rows[iIdx].EnsureVisible();
                            m_ucTableRefPoint.grdPoint.SelectRow(iIdx);
                        }
                    }
                }
            }
            else
            {
                if(m_ucTablePoint != null)
                {
                    if (bGridEnsureVisible && iIdx >= 0)
                    {
                        if (iIdx < m_ucTablePoint.grdPoint.PrimaryGrid.Rows.Count)
                        {
                            m_ucTablePoint.grdPoint.PrimaryGrid.Rows[iIdx].EnsureVisible();
                            m_ucTablePoint.grdPoint.SelectRow(iIdx);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes a point from the list that matches its type while that grid's popup menu is
        /// disabled. The m_bDeletingData guard turns the call into a no-op when another removal is
        /// already running or when it comes between BeginDelete and EndDelete, so removals
        /// triggered from inside a removal do not recurse. Removing a point that is not in the list
        /// changes nothing except toggling the menu.
        /// </summary>
        public void RemovePoint(TopoPoint point)
        {
            if (!m_bDeletingData)
            {
                m_bDeletingData = true;
                if (point.PointType == LorleTor.PointType.PointTypeRefPoint)
                {
                    // Uses the reference grid without a null check, unlike AddTopoPoint, so this
                    // path requires a reference grid.
                    m_ucTableRefPoint.grdPoint.DisablePopupMenu(true);
                    bool bRes = m_lstRefPoints.Remove(point);
                    m_ucTableRefPoint.grdPoint.EnablePopupMenu();
                }
                else
                {
                    m_ucTablePoint.grdPoint.DisablePopupMenu(true);
                    bool bRes = m_lstTopoPoints.Remove(point);
                    m_ucTablePoint.grdPoint.EnablePopupMenu();
                }
                m_bDeletingData = false;
            }
        }

        /// <summary>
        /// Forwards with update and the datum flag both off. The duplicate-name search in
        /// External_ImportPoint therefore looks only in the topographic list, even when pType is
        /// something else.
        /// </summary>
        public void External_ImportTopoPoint(LorleTor.PointType pType, string sPointName, string sPointCode, string sPointDesc, double dX, double dY, double dZ, double dLat, double dLon, double dHeight, bool reflectorLess, out bool pointRenamed)
        {
            External_ImportPoint(false, false, pType, sPointName, sPointCode, sPointDesc, new LorleTor.TXYZPoint(dX, dY, dZ, true), new LorleTor.TGPSPosition(dLat, dLon, dHeight), reflectorLess, out pointRenamed);
        }

        /// <summary>
        /// Always creates a reference point with bDatumPoint set, so duplicate checks search only
        /// the reference list; reflectorless is forced off.
        /// </summary>
        public void External_ImportRefPoint(string sPointName, string sPointCode, string sPointDesc, double dX, double dY, double dZ, double dLat, double dLon, double dHeight, out bool pointRenamed)
        {
            External_ImportPoint(false, true, LorleTor.PointType.PointTypeRefPoint, sPointName, sPointCode, sPointDesc, new LorleTor.TXYZPoint(dX, dY, dZ, true), new LorleTor.TGPSPosition(dLat, dLon, dHeight), false, out pointRenamed);
        }
        
        /// <summary>
        /// Like External_ImportTopoPoint but with update set: an existing topographic point with
        /// that name is edited in place instead of a renamed copy being added.
        /// </summary>
        public void External_UpdateTopoPoint(LorleTor.PointType pType, string sPointName, string sPointCode, string sPointDesc, double dX, double dY, double dZ, double dLat, double dLon, double dHeight, bool reflectorLess, out bool pointRenamed)
        {
            External_ImportPoint(true, false, pType, sPointName, sPointCode, sPointDesc, new LorleTor.TXYZPoint(dX, dY, dZ, true), new LorleTor.TGPSPosition(dLat, dLon, dHeight), reflectorLess, out pointRenamed);
        }

        /// <summary>
        /// Builds or reuses a TopoPoint and fills it between BeginUpdate and EndUpdate. With update
        /// set, the upper-cased name is looked up in the one list chosen by bDatumPoint. A hit is
        /// edited in place and is never renamed or re-added; a miss falls back to a new point. New
        /// points get a unique name and go into the list and the CAD, and in every case the
        /// document's current name moves to the resulting name.
        /// </summary>
        private void External_ImportPoint(bool update, bool bDatumPoint, LorleTor.PointType pType, string sPointName, string sPointCode, string sPointDesc, LorleTor.TXYZPoint pos, LorleTor.TGPSPosition posGPS, bool reflectorLess, out bool pointRenamed)
        {
            TopoPoint point = null;
            bool bAddPoint = true;

            if (update)
            {
                bAddPoint = false;
                if (!this.FindPointByName(sPointName.ToUpper(), !bDatumPoint, bDatumPoint, out point))
                {
                    bAddPoint = true;
                    point = new TopoPoint(this);
                }
            }
            else
            {
                point = new TopoPoint(this);
            }
            point.BeginUpdate();

            // GPS data counts as present when latitude or longitude is non-zero. A point at
            // latitude 0 and longitude 0 is flagged as having none, whatever its height.
            if ( (posGPS.Latitude != 0.0) || (posGPS.Longitude != 0.0))
                point.GPSData = true;
            else
                point.GPSData = false;

            point.PointCode = sPointCode;
            // A blank or whitespace-only description is replaced by the description of the
            // matching survey code. If the code is not found, PointDesc is left untouched, which
            // keeps the previous text of an updated point.
            if(sPointDesc.Trim().Length == 0)
            {
                sPointDesc = "";
                if( this.GetSurveyDescription(point.PointCode, out sPointDesc) )
                {
                    point.PointDesc = sPointDesc;
                }
            }
            else
            {
                point.PointDesc = sPointDesc;
            }
            point.PointGPSPosition = posGPS;
            point.PointName = sPointName.ToUpper();
            point.XYZData = true;
            point.Origin.x = pos.X;
            point.Origin.y = pos.Y;
            point.Origin.z = pos.Z.Value;
            point.PointType = pType;

            // The reflectorless flag is only added here and never cleared, so updating a point
            // with reflectorLess false keeps a flag that was set earlier.
            if(reflectorLess)
                point.PointFlags |= TopoPointFlags.pfpfReflectorLess;

            pointRenamed = false;
            if (bAddPoint)
            {
                // An empty name gets the next generated name; GetNextPointName checks both lists,
                // unlike the suffix loop below, which checks only the list chosen by bDatumPoint.
                if (point.PointName.Length == 0)
                {
                    point.PointName = GetNextPointName();
                }
                else
                {
                    // Suffixes _1, _2 and so on are tried on the original name until no point in
                    // the searched list uses it. With P1 and P1_1 taken, the point becomes P1_2
                    // and pointRenamed is reported true.
                    int iTryCount = 0;
                    string sNewPointName = point.PointName;
                    TopoPoint foundPoint = null;
                    while (this.FindPointByName(sNewPointName, !bDatumPoint, bDatumPoint, out foundPoint))
                    {
                        ++iTryCount;
                        sNewPointName = point.PointName + "_" + iTryCount;
                    }
                    if (sNewPointName != point.PointName)
                    {
                        point.PointName = sNewPointName;
                        pointRenamed = true;
                    }
                }
            }
            // EndUpdate(false) closes the edit before the point enters any list or the CAD.
            point.EndUpdate(false);

            if (bAddPoint)
            {
                // Added with CAD insertion on, but with no invalidate and no grid scrolling.
                AddTopoPoint(point, true, false, false);
            }
            // AddTopoPoint already did this for added points; repeating it here also moves the
            // current name for points that were updated in place.
            if (pType == LorleTor.PointType.PointTypeRefPoint)
                CurrentRefPointName = point.PointName;
            else
                CurrentPointName = point.PointName;
        }

        /// <summary>
        /// The count includes points marked Deleted, which FindPointByName skips. Indexes 0 to
        /// count minus one therefore reach every entry through External_ExportTopoPoint.
        /// </summary>
        public void External_TopoPointCount(out int iPointCount)
        {
            iPointCount = m_lstTopoPoints.Count;
        }

        public void External_RefPointCount(out int iPointCount)
        {
            iPointCount = m_lstRefPoints.Count;
        }

        /// <summary>
        /// The query is upper-cased, so callers may pass any case. Only the topographic list is
        /// searched.
        /// </summary>
        public bool External_TopoPointExists(string sPointName)
        {
            TopoPoint point;
            return this.FindPointByName(sPointName.ToUpper(), true, false, out point);
        }

        /// <summary>
        /// Searches only the reference list, with the query upper-cased.
        /// </summary>
        public bool External_RefPointExists(string sPointName)
        {
            TopoPoint point;
            return this.FindPointByName(sPointName.ToUpper(), false, true, out point);
        }

        public void External_ExportTopoPoint(int PointIdx, out string sPointName, out string sPointCode, out string sPointDesc, out double dX, out double dY, out double dZ, out double dLat, out double dLon, out double dHeight, out bool bError)
        {
            External_ExportPoint(LorleTor.PointType.PointTypeTopoPoint, PointIdx, out sPointName, out sPointCode, out sPointDesc, out dX, out dY, out dZ, out dLat, out dLon, out dHeight, out bError);
        }

        public void External_ExportRefPoint(int PointIdx, out string sPointName, out string sPointCode, out string sPointDesc, out double dX, out double dY, out double dZ, out double dLat, out double dLon, out double dHeight, out bool bError)
        {
            External_ExportPoint(LorleTor.PointType.PointTypeRefPoint, PointIdx, out sPointName, out sPointCode, out sPointDesc, out dX, out dY, out dZ, out dLat, out dLon, out dHeight, out bError);
        }
        
        /// <summary>
        /// Copies a point's fields to the out parameters by list index. All outputs are set to
        /// empty strings and zeros first, so for an index outside the list bError is true and the
        /// caller still gets defined values. Points marked Deleted are exported like any other.
        /// </summary>
        private void External_ExportPoint(LorleTor.PointType pType, int PointIdx, out string sPointName, out string sPointCode, out string sPointDesc, out double dX, out double dY, out double dZ, out double dLat, out double dLon, out double dHeight, out bool bError)
        {
            sPointName = "";
            sPointCode = "";
            sPointDesc = "";
            dX = 0.0;
            dY = 0.0;
            dZ = 0.0;
            dLat = 0.0;
            dLon = 0.0;
            dHeight = 0.0;
            bError = false;
            TopoPoint point = null;

            if(pType == LorleTor.PointType.PointTypeRefPoint)
            {
                if ((PointIdx >= 0) && (PointIdx < m_lstRefPoints.Count))
                {
                    point = m_lstRefPoints[PointIdx];
                }
                else
                    bError = true;
            }
            else
            {
                if ((PointIdx >= 0) && (PointIdx < m_lstTopoPoints.Count))
                {
                    point = m_lstTopoPoints[PointIdx];
                }
                else
                    bError = true;
            }

            if( !bError && (point != null) )
            {
                sPointName = point.PointName;
                sPointCode = point.PointCode;
                sPointDesc = point.PointDesc;
                dX = point.Origin.x;
                dY = point.Origin.y;
                dZ = point.Origin.z;
                dLat = point.PointGPSPosition.Latitude;
                dLon = point.PointGPSPosition.Longitude;
                dHeight = point.PointGPSPosition.Height;
            }
        }

        /// <summary>
        /// Generates a name not used by any non-deleted point in either list. It starts from
        /// P000001 when no current name is recorded, otherwise from the successor of the current
        /// name, and keeps taking successors while the candidate is taken. The result is not
        /// recorded; the current name moves only when a point is added.
        /// </summary>
        public string GetNextPointName()
        {
            string sNewPointName;
            TopoPoint point;

            if (m_docInfo.CurrentPointName.Length <= 0)
            {
                sNewPointName = "P000001";
            }
            else
            {
                sNewPointName = LorleTor.Common.GetNextName(m_docInfo.CurrentPointName);
            }

            while (FindPointByName(sNewPointName, true, true, out point))
            {
                sNewPointName = LorleTor.Common.GetNextName(sNewPointName);
            }
            return sNewPointName;
        }

        /// <summary>
        /// Returns name unchanged when it is free. Otherwise it tries name plus _A and then
        /// successors of that until one is free, so for a taken X the first candidate is X_A. The
        /// comparison is exact, so pass an upper-case name to match stored points.
        /// </summary>
        public string GetNextPointName(string name)
        {
            string sNewPointName = name;
            TopoPoint point;

            if (FindPointByName(sNewPointName, true, true, out point))
            {
                sNewPointName = sNewPointName + "_A";

                while (FindPointByName(sNewPointName, true, true, out point))
                {
                    sNewPointName = LorleTor.Common.GetNextName(sNewPointName);
                }
            }

            return sNewPointName;
        }
        
        /// <summary>
        /// Same scheme as GetNextPointName but checked only against reference points, so the result
        /// may equal a topographic point's name.
        /// </summary>
        public string GetNextRefPointName()
        {
            string sNewPointName;
            TopoPoint point;

            if (m_docInfo.CurrentRefPointName.Length <= 0)
            {
                sNewPointName = "P000001";
            }
            else
            {
                sNewPointName = LorleTor.Common.GetNextName(m_docInfo.CurrentRefPointName);
            }
            while (FindPointByName(sNewPointName, false, true, out point))
            {
                sNewPointName = LorleTor.Common.GetNextName(sNewPointName);
            }
            return sNewPointName;
        }

        /// <summary>
        /// Write-only; stored in DocumentInfo, where the name generators read it back.
        /// </summary>
        public string CurrentPointName
        {
            set
            {
                m_docInfo.CurrentPointName = value;
            }
        }

        public string CurrentRefPointName
        {
            set
            {
                m_docInfo.CurrentRefPointName = value;
            }
        }

        /// <summary>
        /// Finds a point by exact, case-sensitive name and skips points marked Deleted. When
        /// bRefPoints is set the reference list is searched first; the topographic list is searched
        /// only if nothing was found there. Each list is scanned from its last entry backwards, so
        /// with duplicate names the most recently added point wins and a reference point shadows a
        /// topographic one. With both flags false the method always returns false.
        /// </summary>
        public bool FindPointByName(string sPointName, bool bTopoPoints, bool bRefPoints, out TopoPoint pTPoint)
        {
            TopoPoint ptpoint;

            pTPoint = null;
            if (bRefPoints)
            {
                for (int i = m_lstRefPoints.Count - 1; i >= 0; --i)
                {
                    ptpoint = m_lstRefPoints[i];
                    if (!ptpoint.Deleted)
                    {
                        if (ptpoint.PointName == sPointName)
                        {
                            pTPoint = ptpoint;
                            break;
                        }
                    }
                }
            }
            if(bTopoPoints && pTPoint == null)
            {
                for (int i = m_lstTopoPoints.Count - 1; i >= 0; --i)
                {
                    ptpoint = m_lstTopoPoints[i];
                    if (!ptpoint.Deleted)
                    {
                        if (ptpoint.PointName == sPointName)
                        {
                            pTPoint = ptpoint;
                            break;
                        }
                    }
                }
            }
            // Ritorna true/false
            return (pTPoint != null);
        }

        /// <summary>
        /// Renames the topographic point called sOldName. It does nothing during a BeginUpdate
        /// batch or while another propagation call is running, so a rename that feeds back into
        /// these methods cannot loop. Only the last matching non-deleted topographic point is
        /// renamed; reference points are not searched.
        /// </summary>
        public void UpdatePointsPointName(string sOldName, string sNewName)
        {
            if(!m_bUpdatingData)
            {
                if(!m_bUpdatingNames)
                {
                    m_bUpdatingNames = true;
                    // Both the wait cursor and the guard flag are restored in finally, so an
                    // exception thrown from a property setter does not leave them set.
                    System.Windows.Forms.Cursor oldCursor = System.Windows.Forms.Cursor.Current;
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    try
                    {

                        TopoPoint point;
                        if (FindPointByName(sOldName, true,false, out point))
                        {
                            point.PointName = sNewName;
                        }
                    }
                    finally
                    {
                        m_bUpdatingNames = false;
                        System.Windows.Forms.Cursor.Current = oldCursor;
                    }
                }
            }
        }

        /// <summary>
        /// Same guards and lookup as UpdatePointsPointName. Only the code is set; the description
        /// is not refreshed from the code list.
        /// </summary>
        public void UpdatePointsPointCode(string sPointName, string sNewCode)
        {
            if (!m_bUpdatingData)
            {
                if (!m_bUpdatingNames)
                {
                    m_bUpdatingNames = true;
                    System.Windows.Forms.Cursor oldCursor = System.Windows.Forms.Cursor.Current;
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    try
                    {
                        TopoPoint point;
                        if (FindPointByName(sPointName, true, false, out point))
                        {
                            point.PointCode = sNewCode;
                        }
                    }
                    finally
                    {
                        m_bUpdatingNames = false;
                        System.Windows.Forms.Cursor.Current = oldCursor;
                    }
                }
            }
        }

        /// <summary>
        /// Same guards and lookup as the name and code variants, applied to the description.
        /// </summary>
        public void UpdatePointsPointDesc(string sPointName, string sNewDesc)
        {
            if (!m_bUpdatingData)
            {
                if (!m_bUpdatingNames)
                {
                    m_bUpdatingNames = true;
                    System.Windows.Forms.Cursor oldCursor = System.Windows.Forms.Cursor.Current;
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    try
                    {

                        TopoPoint point;
                        if (FindPointByName(sPointName, true, false, out point))
                        {
                            point.PointDesc = sNewDesc;
                        }
                    }
                    finally
                    {
                        m_bUpdatingNames = false;
                        System.Windows.Forms.Cursor.Current = oldCursor;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the segment list that joins points whose names start with PF. It is rebuilt only
        /// when the topographic list raises RebuildPFList; otherwise the cached list is returned
        /// unchanged, which is null if no rebuild has happened yet. Every triple of qualifying
        /// points that are pairwise closer than 10000 in plan forms a triangle. Each of its three
        /// sides is added unless it crosses an already stored segment away from that segment's
        /// ends. The same list instance is cleared and refilled, so holders of an earlier result
        /// see the new content.
        /// </summary>
        public BindingList<gPoint> DrawTriangoloFiduciale()
        {
            int iMaxFPPoints;
            TopoPoint point;
            BindingList<gPoint> lstFP;
            BindingList<TopoPoint> lstTopoPointFP;
            gPoint segStart;
            gPoint segEnd;
            bool bIntersect;
            bool bIsEnd = false;
            bool bAddSegment;
            double xIntersect=0.0;
            double yIntersect=0.0;
            TopoPoint[] TPoints;

            // Se sono stati modificati i punti Topografici rifaccio il controllo dei punti FP
            if (m_lstTopoPoints.RebuildPFList)
            {
                // Cleared before building, so each change signal causes exactly one rebuild.
                m_lstTopoPoints.RebuildPFList = false;

                // Controllo quanti ci sono 
                iMaxFPPoints = 0;
                for (int i = 0; i < m_lstTopoPoints.Count; ++i)
                {
                    point = m_lstTopoPoints[i];
                    // A qualifying name has more than two characters and starts with upper-case
                    // PF: PF1 counts, while PF alone or pf1 does not. Points without XYZ data are
                    // left out.
                    if ((point.PointName.Length > 2) && (point.PointName[0] == 'P') && (point.PointName[1] == 'F'))
                    {
                        if (point.XYZData)
                            ++iMaxFPPoints;
                    }
                }

                // Pulisco la lista della polil
                if(m_lstPFLines == null)
                {
                    m_lstPFLines = new BindingList<gPoint>();                  
                }
                else
                {
                    m_lstPFLines.Clear();
                }

                m_iCountPFPoints = iMaxFPPoints;
                // With fewer than three qualifying points the list is left empty but not null.
                if (m_iCountPFPoints >= 3)
                {
                    // Mettendo tutti i punti in una lista temporanea
                    lstTopoPointFP = new BindingList<TopoPoint>();
                    for (int i = 0; i < m_lstTopoPoints.Count; ++i)
                    {
                        point = m_lstTopoPoints[i];
                        if ((point.PointName.Length > 2) && (point.PointName[0] == 'P') && (point.PointName[1] == 'F'))
                        {
                            if (point.XYZData)
                                lstTopoPointFP.Add(point);
                        }
                    }

                    // Slot 3 repeats slot 0 so that the side loop over w from 0 to 2 can use w and
                    // w+1 and close the triangle: for A, B, C the sides are A-B, B-C and C-A.
                    TPoints = new TopoPoint[4];
                    // The indices j < k < l enumerate each triple once. With 4 points the triples
                    // are (0,1,2), (0,1,3), (0,2,3) and (1,2,3).
                    for (int j = 0; j < (lstTopoPointFP.Count - 2); ++j)
                    {
                        TPoints[0] = lstTopoPointFP[j];
                        TPoints[3] = lstTopoPointFP[j];
                        for (int k = j + 1; k < (lstTopoPointFP.Count - 1); ++k)
                        {
                            TPoints[1] = lstTopoPointFP[k];

                            // Controllo la distanza tra i punti
                            if (LorleTor.Maths.Distance2D(TPoints[0].Origin.x, TPoints[0].Origin.y, TPoints[1].Origin.x, TPoints[1].Origin.y) < 10000.0)
                            {
                                for (int l = k + 1; l < lstTopoPointFP.Count; ++l)
                                {
                                    TPoints[2] = lstTopoPointFP[l];
                                    // Controllo la distanza tra i punti
                                    if (LorleTor.Maths.Distance2D(TPoints[0].Origin.x, TPoints[0].Origin.y, TPoints[2].Origin.x, TPoints[2].Origin.y) < 10000.0)
                                    {
                                        if (LorleTor.Maths.Distance2D(TPoints[1].Origin.x, TPoints[1].Origin.y, TPoints[2].Origin.x, TPoints[2].Origin.y) < 10000.0)
                                        {
                                            // Faccio una grande lista di gPoint
                                            for (int w = 0; w < 3; ++w)
                                            {
                                                bAddSegment = true;
                                                // Controllo se si intersecano con un segmento precedente
                                                for (int iTop = 0; iTop < m_lstPFLines.Count; iTop += 2)
                                                {
                                                    segStart = m_lstPFLines[iTop];
                                                    segEnd = m_lstPFLines[iTop+1];

                                                    bIntersect = LorleTor.Maths.IntersectSegments(segStart.x, segStart.y, segEnd.x, segEnd.y, TPoints[w].Origin.x, TPoints[w].Origin.y, TPoints[w + 1].Origin.x, TPoints[w + 1].Origin.y, out xIntersect, out yIntersect, out bIsEnd);
                                                    if (bIntersect)
                                                    {
                                                        // A side is rejected only when IntersectSegments
                                                        // reports a crossing with bIsEnd set and the
                                                        // crossing lies at least 0.001 from both ends of the
                                                        // stored segment. Meeting a stored segment within
                                                        // 0.001 of one of its ends, as at a shared vertex,
                                                        // keeps the side.
                                                        if (bIsEnd)
                                                        {
                                                            if (LorleTor.Maths.Distance2D(segStart.x, segStart.y, xIntersect, yIntersect) >= 0.001)
                                                            {
                                                                if (LorleTor.Maths.Distance2D(segEnd.x, segEnd.y, xIntersect, yIntersect) >= 0.001)
                                                                {
                                                                    bAddSegment = false;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                if (bAddSegment)
                                                {
                                                    // Each accepted side adds both of its ends, which
                                                    // keeps the list count even.
                                                    m_lstPFLines.Add(TPoints[w].Origin);
                                                    m_lstPFLines.Add(TPoints[w+1].Origin);
                                               }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }


            return m_lstPFLines;
        }

        //************************************************
        //* PARCELLE
        //************************************************
        public BindingList<Parcel> Parcels
        {
            // Live list; adding through it skips the CAD placement done by AddParcel.
            get
            {
                return m_lstParcels;                
            }
        }

        /// <summary>
        /// Adds the parcel to the list and, on request, to the CAD layout directly before the first
        /// topographic point's entity, so in the collection parcels come before the points. With no
        /// topographic points, or when that point's position is not found (negative), the parcel is
        /// appended at the end.
        /// </summary>
        public void AddParcel(Parcel parcel, bool bAddOnCAD, bool bInvalidate)
        {
            m_lstParcels.Add(parcel);

            if (bAddOnCAD)
            {
                int iInsertPosition = -1;
                if (m_lstTopoPoints.Count > 0)
                    iInsertPosition = m_cad.ActiveDocument.ActiveLayOut.Entities.GetObjectRealPosition(m_lstTopoPoints[0]);

                if (iInsertPosition >= 0)
                    m_cad.ActiveDocument.ActiveLayOut.Entities.InsertAt(iInsertPosition, parcel);
                else
                    m_cad.ActiveDocument.ActiveLayOut.Entities.AddItem(parcel);
                    
                if (bInvalidate)
                    parcel.Invalidate();
            }
        }

        /// <summary>
        /// Removes the parcel from the CAD only when it was in the list, but disposes it in every
        /// case, so the caller must not use it afterwards.
        /// </summary>
        public void DeleteParcel(Parcel parcel)
        {
            if (m_lstParcels.Remove(parcel))
            {
                m_cad.ActiveDocument.ActiveLayOut.Entities.RemoveItem(parcel);
            }
            parcel.Dispose();
        }

        /// <summary>
        /// Stored names are upper-cased before comparison but sParcel is not, so the query must
        /// already be upper case: P1 matches a parcel named p1, while p1 matches nothing. The first
        /// match from the start wins.
        /// </summary>
        public bool FindParcelByName(string sParcel, out Parcel parcel)
        {
            parcel = null;
            for(int i = 0;i < m_lstParcels.Count;++i)
            {
              if(m_lstParcels[i].ParcelName.ToUpper() == sParcel)
              {
                  parcel = m_lstParcels[i];
                  break;
              }
            }
            // Ritorna true/false
            return (parcel != null);
        }

        public string CurrentParcelName
        {
            set
            {
                m_docInfo.CurrentParcelName = value;
            }
        }

        /// <summary>
        /// Same generation scheme as point names, seeded from DocumentInfo.CurrentParcelName and
        /// checked only against parcels.
        /// </summary>
        public string GetNextParcelName()
        {
            string sNewParcelName;
            Parcel parcel;

            if (m_docInfo.CurrentParcelName.Length <= 0)
            {
                sNewParcelName = "P000001";
            }
            else
            {
                sNewParcelName = LorleTor.Common.GetNextName(m_docInfo.CurrentParcelName);
            }
            while (FindParcelByName(sNewParcelName, out parcel))
            {
                sNewParcelName = LorleTor.Common.GetNextName(sNewParcelName);
            }
            return sNewParcelName;
        }

        /// <summary>
        /// Moves every parcel vertex tied to the given point handle to pOrigin. Vertices are
        /// matched by handle, not by name. A parcel is updated and redrawn once, after all its
        /// vertices are checked, and only if at least one of them moved.
        /// </summary>
        public void UpdateParcelsVertexesPos(vdHandle phnd, gPoint pOrigin)
        {
            bool bModified;
            Vertex v;

            for (int i = 0; i < m_lstParcels.Count; i++)
            {
                bModified = false;
                for (int j = 0; j < m_lstParcels[i].VertexesCount; j++)
                {
                    if (m_lstParcels[i].GetParcelVertex(j).PointHandle == phnd)
                    {
                        v = (Vertex)m_lstParcels[i].GetVertex(j);
                        v.x = pOrigin.x;
                        v.y = pOrigin.y;
                        v.z = pOrigin.z;
                        bModified = true;
                    }
                }
                if (bModified)
                {
                    m_lstParcels[i].Update();
                    m_lstParcels[i].Invalidate();
                }
            }
        }

        /// <summary>
        /// Re-links every parcel vertex to a topographic point through the vertex's stored point
        /// name. A found point supplies both position and handle; a missing one removes the vertex.
        /// Parcels are visited from last to first, so removing an emptied parcel does not shift
        /// parcels still to be visited. An emptied parcel is marked Deleted before it leaves the
        /// list.
        /// </summary>
        public void UpdateParcelsVertexesPos()
        {
            bool bModified;
            String PointName;
            Vertex v;
            ParcelVertex pv;
            TopoPoint tp;

            for (int i = m_lstParcels.Count - 1; i >= 0 ; i--)
            {
                bModified = false;
                for (int j = 0; j < m_lstParcels[i].VertexesCount; j++)
                {
                    pv = m_lstParcels[i].GetParcelVertex(j);
                    PointName = pv.PointName;
                    if (this.FindPointByName(PointName, true, false, out tp))
                    {
                        v = (Vertex)m_lstParcels[i].GetVertex(j);
                        v.x = tp.Origin.x;
                        v.y = tp.Origin.y;
                        v.z = tp.Origin.z;
                        pv.PointHandle = tp.Handle;
                        bModified = true;
                    }
                    else
                    {
                        // After RemoveVertexAt the next vertex moves into slot j, so j steps back
                        // to test that slot again. The removed vertex's handle is cleared through
                        // pv.
                        m_lstParcels[i].RemoveVertexAt(j);
                        pv.PointHandle = null;
                        --j;
                    }
                }
                if (m_lstParcels[i].VertexesCount <= 0)
                {
                    m_lstParcels[i].Deleted = true;
                    m_lstParcels.RemoveAt(i);
                }
                if (bModified)
                {
                    m_lstParcels[i].Update();
                    m_lstParcels[i].Invalidate();
                }
            }
        }

        /// <summary>
        /// Deletes every vertex tied to the handle. Both loops run backwards so that removals do
        /// not shift entries still to be visited. A parcel left with no vertices is marked Deleted,
        /// updated and invalidated while its index is still valid, and only then dropped from the
        /// list.
        /// </summary>
        public void RemoveParcelsVertex(vdHandle phnd)
        {
            bool bModified;

            for (int i = m_lstParcels.Count - 1; i >= 0; --i)
            {
                bModified = false;
                for (int j = m_lstParcels[i].VertexesCount - 1; j >= 0; --j)
                {
                    if (m_lstParcels[i].GetParcelVertex(j).PointHandle == phnd)
                    {
                        m_lstParcels[i].RemoveVertexAt(j);
                        bModified = true;
                    }
                }
                if (bModified)
                {
                    if (m_lstParcels[i].VertexesCount > 0)
                    {
                        m_lstParcels[i].Update();
                        m_lstParcels[i].Invalidate();
                    }
                    else
                    {
                        m_lstParcels[i].Deleted = true;
                        m_lstParcels[i].Update();
                        m_lstParcels[i].Invalidate();
                        m_lstParcels.RemoveAt(i);
                    }
                }
            }
        }

        //************************************************
        //* MISURE
        //************************************************
        public MeasuresList Measures
        {
            get
            {
                // Live list; measures added through it are not upper-cased or placed in the CAD.
                return m_lstMeasures;
            }
        }

        public void AddMeasure(Measure measure, bool bAddOnCAD, bool bInvalidate)
        {
            // Appends, because -1 always takes the append branch.
            AddMeasure(-1, measure, bAddOnCAD, bInvalidate);
        }

        /// <summary>
        /// A GPS measure computes its baseline before it is stored. Base and point names are
        /// upper-cased so that later exact lookups against points match. Position handling follows
        /// AddTopoPoint: any position out of range appends. On request the measure is added to the
        /// end of the CAD entity collection and optionally invalidated.
        /// </summary>
        public void AddMeasure(int position, Measure measure, bool bAddOnCAD, bool bInvalidate)
        {
            if (measure.MeasureType == MeasureType.MeasureGPS)
            {
                MeasureGPS gps = (MeasureGPS)measure;
                gps.CalcBaseline();
            }
            measure.BaseName = measure.BaseName.ToUpper();
            measure.PointName = measure.PointName.ToUpper();

            if ((position < 0) || (position >= m_lstMeasures.Count))
            {
                m_lstMeasures.Add(measure);
            }
            else
            {
                m_lstMeasures.Insert(position, measure);
            }

            if (bAddOnCAD)
            {
                if (m_lstParcels.Count > 0)
                    m_cad.ActiveDocument.ActiveLayOut.Entities.GetObjectRealPosition(m_lstParcels[0]);
                else if (m_lstTopoPoints.Count > 0)
                    m_cad.ActiveDocument.ActiveLayOut.Entities.GetObjectRealPosition(m_lstTopoPoints[0]);


                m_cad.ActiveDocument.ActiveLayOut.Entities.AddItem(measure);

                if (bInvalidate)
                    measure.Invalidate();
            }
        }

        /// <summary>
        /// Same pattern as RemovePoint, guarded by m_bDeletingData; the measures grid must be set.
        /// </summary>
        public void RemoveMeasure(Measure meas)
        {
            if (!m_bDeletingData)
            {
                m_bDeletingData = true;
                m_ucTableMeasures.grdMeasures.DisablePopupMenu(true);
                m_lstMeasures.Remove(meas);
                m_ucTableMeasures.grdMeasures.EnablePopupMenu();
                m_bDeletingData = false;
            }
        }

        /// <summary>
        /// Returns the most recent measure that is neither a Note nor None, or null when the list
        /// is empty or holds only those.
        /// </summary>
        public Measure GetLastMeasure()
        {
            int iLast = -1;

            for (int i = m_lstMeasures.Count - 1; i >= 0; --i)
            {
                if (m_lstMeasures[i].MeasureType != MeasureType.Note && m_lstMeasures[i].MeasureType != MeasureType.None)
                {
                    iLast = i;
                    break;
                }                
            }
            if (iLast >= 0)
                return m_lstMeasures[iLast];

            return null;
        }

        /// <summary>
        /// Latest measure of exactly mtype, or null when there is none.
        /// </summary>
        public Measure GetLastMeasure(MeasureType mtype)
        {
            int iLast = -1;

            for(int i=m_lstMeasures.Count - 1;i>=0; --i)
            {
                if (m_lstMeasures[i].MeasureType == mtype)
                {
                    iLast = i;
                    break;
                }
            }
            if (iLast >= 0)
                return m_lstMeasures[iLast];

            return null;
        }

        /// <summary>
        /// Turns each measure's point names back into coordinates, CAD handles and state flags,
        /// looking only in the topographic list. Each measure is wrapped in its own
        /// BeginUpdate/EndUpdate. A found name sets the matching coordinate flag; a missing name
        /// clears it. Measures of other types are only opened and closed. The wait cursor is
        /// restored in finally.
        /// </summary>
        public void UpdateMeasuresPosition()
        {
            System.Windows.Forms.Cursor oldCursor = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                Measure meas;
                MeasureGPS measGPS;
                MeasureGPSAlignOffset measGPSOffAlign;
                MeasureGPSDistDist measGPSDD;
                MeasureTPS measTPS;
                TopoPoint tmpPoint, tmpPoint2;
                for (int i = 0; i < m_lstMeasures.Count; ++i)
                {
                    meas = m_lstMeasures[i];
                    meas.BeginUpdate();
                    if (meas.MeasureType == MeasureType.MeasureGPS)
                    {
                        measGPS = (MeasureGPS)meas;
                        // For the base, only a hit changes anything: if the base is missing, its
                        // position, handle and BaseCoords keep their earlier values.
                        if (FindPointByName(measGPS.BaseName, true, false, out tmpPoint))
                        {
                            measGPS.BasePos = Utilities.vdPoint2XYZPoint(tmpPoint.Origin);
                            measGPS.State = measGPS.State | MeasureGPSState.BaseCoords;
                            measGPS.BasePointHandle = tmpPoint.Handle;
                        }

                        if (FindPointByName(measGPS.PointName, true, false, out tmpPoint))
                        {
                            measGPS.PointPos = Utilities.vdPoint2XYZPoint(tmpPoint.Origin);
                            measGPS.State = measGPS.State | MeasureGPSState.PointCoords;
                            measGPS.PointHandle = tmpPoint.Handle;
                        }
                        else
                        {
                            measGPS.State = measGPS.State & ~MeasureGPSState.PointCoords;
                        }
                    }
                    else if (meas.MeasureType == MeasureType.MeasureGPSAlignOff)
                    {
                        measGPSOffAlign = (MeasureGPSAlignOffset)meas;
                        // Both reference points must exist for ReferenceCoords to be set. If
                        // either one is missing, both handles and both GPS positions are reset
                        // together. A point without GPS data contributes a zeroed GPS position
                        // instead of its stored one.
                        if (FindPointByName(measGPSOffAlign.Point1Name, true, false, out tmpPoint) &&
                            FindPointByName(measGPSOffAlign.Point2Name, true, false, out tmpPoint2))
                        {
                            measGPSOffAlign.Point1Pos = Utilities.vdPoint2XYZPoint(tmpPoint.Origin);
                            measGPSOffAlign.Point2Pos = Utilities.vdPoint2XYZPoint(tmpPoint2.Origin);

                            measGPSOffAlign.State = measGPSOffAlign.State | MeasureGPSState.ReferenceCoords;
                            measGPSOffAlign.Point1Handle = tmpPoint.Handle;
                            if (tmpPoint.GPSData)
                            {
                                measGPSOffAlign.Point1GPSPos = tmpPoint.PointGPSPosition;
                            }
                            else
                            {
                                measGPSOffAlign.Point1GPSPos = new LorleTor.TGPSPosition(0.0, 0.0, 0.0);
                            }
                            measGPSOffAlign.Point2Handle = tmpPoint2.Handle;
                            if (tmpPoint2.GPSData)
                            {
                                measGPSOffAlign.Point2GPSPos = tmpPoint2.PointGPSPosition;
                            }
                            else
                            {
                                measGPSOffAlign.Point2GPSPos = new LorleTor.TGPSPosition(0.0, 0.0, 0.0);
                            }
                        }
                        else
                        {
                            measGPSOffAlign.State = measGPSOffAlign.State & ~MeasureGPSState.ReferenceCoords;
                            measGPSOffAlign.Point1Handle = null;
                            measGPSOffAlign.Point1GPSPos = new LorleTor.TGPSPosition(0.0, 0.0, 0.0);

                            measGPSOffAlign.Point2Handle = null;
                            measGPSOffAlign.Point2GPSPos = new LorleTor.TGPSPosition(0.0, 0.0, 0.0);
                        }

                        if (FindPointByName(measGPSOffAlign.PointName, true, false, out tmpPoint))
                        {
                            measGPSOffAlign.PointPos = Utilities.vdPoint2XYZPoint(tmpPoint.Origin);
                            measGPSOffAlign.State = measGPSOffAlign.State | MeasureGPSState.PointCoords;
                            measGPSOffAlign.PointHandle = tmpPoint.Handle;
                            if (tmpPoint.GPSData)
                            {
                                measGPSOffAlign.PointGPSPos = tmpPoint.PointGPSPosition;
                            }
                            else
                            {
                                measGPSOffAlign.PointGPSPos = new LorleTor.TGPSPosition(0.0, 0.0, 0.0);
                            }

                        }
                        else
                        {
                            measGPSOffAlign.State = measGPSOffAlign.State & ~MeasureGPSState.PointCoords;
                            measGPSOffAlign.PointHandle = null;
                            measGPSOffAlign.PointGPSPos = new LorleTor.TGPSPosition(0.0, 0.0, 0.0);
                        }
                    }
                    else if (meas.MeasureType == MeasureType.MeasureGPSDistDist)
                    {
                        measGPSDD = (MeasureGPSDistDist)meas;
                        // Same rule as the align-offset case: both reference points are needed for
                        // ReferenceCoords. Here a miss clears only the flag and leaves handles and
                        // positions as they were.
                        if (FindPointByName(measGPSDD.Point1Name, true, false, out tmpPoint) &&
                            FindPointByName(measGPSDD.Point2Name, true, false, out tmpPoint2))
                        {
                            measGPSDD.Point1Pos = Utilities.vdPoint2XYZPoint(tmpPoint.Origin);
                            measGPSDD.Point2Pos = Utilities.vdPoint2XYZPoint(tmpPoint2.Origin);

                            measGPSDD.State = measGPSDD.State | MeasureGPSState.ReferenceCoords;
                            measGPSDD.Point1Handle = tmpPoint.Handle;
                            if (tmpPoint.GPSData)
                            {
                                measGPSDD.Point1GPSPos = tmpPoint.PointGPSPosition;
                            }
                            else
                            {
                                measGPSDD.Point1GPSPos = new LorleTor.TGPSPosition(0.0, 0.0, 0.0);
                            }
                            measGPSDD.Point2Handle = tmpPoint2.Handle;
                            if (tmpPoint2.GPSData)
                            {
                                measGPSDD.Point2GPSPos = tmpPoint2.PointGPSPosition;
                            }
                            else
                            {
                                measGPSDD.Point2GPSPos = new LorleTor.TGPSPosition(0.0, 0.0, 0.0);
                            }
                        }
                        else
                        {
                            measGPSDD.State = measGPSDD.State & ~MeasureGPSState.ReferenceCoords;
                        }

                    // Still inside the distance-distance branch despite the indentation: the
                    // measured point is resolved as in the align-offset case, with its handle and
                    // GPS position reset when it is missing.
                    if (FindPointByName(measGPSDD.PointName, true, false, out tmpPoint))
                    {
                            measGPSDD.PointPos = Utilities.vdPoint2XYZPoint(tmpPoint.Origin);
                            measGPSDD.State = measGPSDD.State | MeasureGPSState.PointCoords;
                        measGPSDD.PointHandle = tmpPoint.Handle;
                        if (tmpPoint.GPSData)
                        {
                            measGPSDD.PointGPSPos = tmpPoint.PointGPSPosition;
                        }
                        else
                        {
                            measGPSDD.PointGPSPos = new LorleTor.TGPSPosition(0.0, 0.0, 0.0);
                        }
                    }
                    else
                    {
                            measGPSDD.State = measGPSDD.State & ~MeasureGPSState.PointCoords;
                        measGPSDD.PointHandle = null;
                        measGPSDD.PointGPSPos = new LorleTor.TGPSPosition(0.0, 0.0, 0.0);
                        }
                    }
                    else if (meas.MeasureType == MeasureType.MeasureTPS)
                    {
                        measTPS = (MeasureTPS)meas;
                        // Anzitutto vediamo se è definita la cooridnata della stazione
                        if (FindPointByName(measTPS.BaseName, true, false, out tmpPoint))
                        {
                            measTPS.StationPos = Utilities.vdPoint2XYZPoint(tmpPoint.Origin);
                            measTPS.StationPointHandle = tmpPoint.Handle;
                            measTPS.State = measTPS.State | MeasureTPSState.StationCoords;
                        }
                        else
                        {
                            measTPS.StationPos = new LorleTor.TXYZPoint(0.0, 0.0, 0.0, false);
                            measTPS.StationPointHandle = null;
                            measTPS.State = measTPS.State & ~MeasureTPSState.StationCoords;
                        }

                        // Vediamo ora la cooridnata del punto
                        if (FindPointByName(measTPS.PointName, true, false, out tmpPoint))
                        {
                            measTPS.PointPos = Utilities.vdPoint2XYZPoint(tmpPoint.Origin);
                            measTPS.PointHandle = tmpPoint.Handle;
                            measTPS.State = measTPS.State | MeasureTPSState.PointCoords;
                        }
                        else
                        {
                            measTPS.PointPos = new LorleTor.TXYZPoint(0.0, 0.0, 0.0, false);
                            measTPS.PointHandle = null;
                            measTPS.State = measTPS.State & ~MeasureTPSState.PointCoords;
                        }
                    }

                    meas.EndUpdate(false);
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = oldCursor;
            }
        }

        /// <summary>
        /// Replaces sOldName with sNewName in every name field of every measure: the base, the
        /// point and, for offset measures, both reference points. It uses the same guards as the
        /// point propagation methods and shares m_bUpdatingNames, so a call made from inside
        /// UpdatePointsPointName does nothing. Matching is exact, and positions and handles are
        /// left for UpdateMeasuresPosition to refresh.
        /// </summary>
        public void UpdateMeasuresPointName(string sOldName, string sNewName)
        {
            if (!m_bUpdatingData)
            {
                if (!m_bUpdatingNames)
                {
                    m_bUpdatingNames = true;
                    System.Windows.Forms.Cursor oldCursor = System.Windows.Forms.Cursor.Current;
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    try
                    {

                        Measure meas;
                        MeasureGPS measGPS;
                        MeasureGPSAlignOffset measGPSOffAlign;
                        MeasureGPSDistDist measGPSDD;
                        MeasureTPS measTPS;
                        for (int i = 0; i < m_lstMeasures.Count; ++i)
                        {
                            meas = m_lstMeasures[i];
                            if (meas.MeasureType == MeasureType.MeasureGPS)
                            {
                                measGPS = (MeasureGPS)meas;
                                if (meas.BaseName == sOldName)
                                {
                                    meas.BaseName = sNewName;
                                }
                                if (meas.PointName == sOldName)
                                {
                                    meas.PointName = sNewName;
                                }
                            }
                            else if (meas.MeasureType == MeasureType.MeasureGPSAlignOff)
                            {
                                measGPSOffAlign = (MeasureGPSAlignOffset)meas;
                                if (measGPSOffAlign.BaseName == sOldName)
                                {
                                    measGPSOffAlign.BaseName = sNewName;
                                }
                                if (measGPSOffAlign.Point1Name == sOldName)
                                {
                                    measGPSOffAlign.Point1Name = sNewName;
                                }
                                if (measGPSOffAlign.Point2Name == sOldName)
                                {
                                    measGPSOffAlign.Point2Name = sNewName;
                                }
                                if (measGPSOffAlign.PointName == sOldName)
                                {
                                    measGPSOffAlign.PointName = sNewName;
                                }
                            }
                            else if (meas.MeasureType == MeasureType.MeasureGPSDistDist)
                            {
                                measGPSDD = (MeasureGPSDistDist)meas;
                                if (measGPSDD.BaseName == sOldName)
                                {
                                    measGPSDD.BaseName = sNewName;
                                }
                                if (measGPSDD.Point1Name == sOldName)
                                {
                                    measGPSDD.Point1Name = sNewName;
                                }
                                if (measGPSDD.Point2Name == sOldName)
                                {
                                    measGPSDD.Point2Name = sNewName;
                                }
                                if (measGPSDD.PointName == sOldName)
                                {
                                    measGPSDD.PointName = sNewName;
                                }
                            }
                            else if (meas.MeasureType == MeasureType.MeasureTPS)
                            {
                                measTPS = (MeasureTPS)meas;
                                if (measTPS.BaseName == sOldName)
                                {
                                    measTPS.BaseName = sNewName;
                                }
                                if (measTPS.PointName == sOldName)
                                {
                                    measTPS.PointName = sNewName;
                                }
                            }
                        }
                    }
                    finally
                    {
                        m_bUpdatingNames = false;
                        System.Windows.Forms.Cursor.Current = oldCursor;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the new code to each measure whose measured point is sPointName; base and
        /// reference-point names are not compared. Measure types other than the four handled are
        /// left alone.
        /// </summary>
        public void UpdateMeasuresPointCode(string sPointName, string sNewCode)
        {
            if (!m_bUpdatingData)
            {
                if (!m_bUpdatingNames)
                {
                    m_bUpdatingNames = true;
                    System.Windows.Forms.Cursor oldCursor = System.Windows.Forms.Cursor.Current;
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    try
                    {

                        Measure meas;
                        MeasureGPS measGPS;
                        MeasureGPSAlignOffset measGPSOffAlign;
                        MeasureGPSDistDist measGPSDD;
                        MeasureTPS measTPS;
                        for (int i = 0; i < m_lstMeasures.Count; ++i)
                        {
                            meas = m_lstMeasures[i];
                            if (meas.MeasureType == MeasureType.MeasureGPS)
                            {
                                measGPS = (MeasureGPS)meas;
                                if (meas.PointName == sPointName)
                                {
                                    meas.PointCode = sNewCode;
                                }
                            }
                            else if (meas.MeasureType == MeasureType.MeasureGPSAlignOff)
                            {
                                measGPSOffAlign = (MeasureGPSAlignOffset)meas;
                                if (measGPSOffAlign.PointName == sPointName)
                                {
                                    measGPSOffAlign.PointCode = sNewCode;
                                }
                            }
                            else if (meas.MeasureType == MeasureType.MeasureGPSDistDist)
                            {
                                measGPSDD = (MeasureGPSDistDist)meas;
                                if (measGPSDD.PointName == sPointName)
                                {
                                    measGPSDD.PointCode = sNewCode;
                                }
                            }
                            else if (meas.MeasureType == MeasureType.MeasureTPS)
                            {
                                measTPS = (MeasureTPS)meas;
                                if (measTPS.PointName == sPointName)
                                {
                                    measTPS.PointCode = sNewCode;
                                }
                            }
                        }
                    }
                    finally
                    {
                        m_bUpdatingNames = false;
                        System.Windows.Forms.Cursor.Current = oldCursor;
                    }
                }
            }
        }
        /// <summary>
        /// Same guards and matching as UpdateMeasuresPointCode, applied to the description.
        /// </summary>
        public void UpdateMeasuresPointDesc(string sPointName, string sNewDesc)
        {
            if (!m_bUpdatingData)
            {
                if (!m_bUpdatingNames)
                {
                    m_bUpdatingNames = true;
                    System.Windows.Forms.Cursor oldCursor = System.Windows.Forms.Cursor.Current;
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    try
                    {

                        Measure meas;
                        MeasureGPS measGPS;
                        MeasureGPSAlignOffset measGPSOffAlign;
                        MeasureGPSDistDist measGPSDD;
                        MeasureTPS measTPS;
                        for (int i = 0; i < m_lstMeasures.Count; ++i)
                        {
                            meas = m_lstMeasures[i];
                            if (meas.MeasureType == MeasureType.MeasureGPS)
                            {
                                measGPS = (MeasureGPS)meas;
                                if (meas.PointName == sPointName)
                                {
                                    meas.PointDesc = sNewDesc;
                                }
                            }
                            else if (meas.MeasureType == MeasureType.MeasureGPSAlignOff)
                            {
                                measGPSOffAlign = (MeasureGPSAlignOffset)meas;
                                if (measGPSOffAlign.PointName == sPointName)
                                {
                                    measGPSOffAlign.PointDesc = sNewDesc;
                                }
                            }
                            else if (meas.MeasureType == MeasureType.MeasureGPSDistDist)
                            {
                                measGPSDD = (MeasureGPSDistDist)meas;
                                if (measGPSDD.PointName == sPointName)
                                {
                                    measGPSDD.PointDesc = sNewDesc;
                                }
                            }
                            else if (meas.MeasureType == MeasureType.MeasureTPS)
                            {
                                measTPS = (MeasureTPS)meas;
                                if (measTPS.PointName == sPointName)
                                {
                                    measTPS.PointDesc = sNewDesc;
                                }
                            }
                        }
                    }
                    finally
                    {
                        m_bUpdatingNames = false;
                        System.Windows.Forms.Cursor.Current = oldCursor;
                    }
                }
            }
        }

        /// <summary>
        /// Sets each measure's code from the point named in its PointName, searching both lists so
        /// that reference points win. It then rebinds the measures grid to the list and refreshes
        /// it. No batch or re-entrancy guard applies here.
        /// </summary>
        public void UpdateMeasureCodeFromPoints()
        {
            Measure meas;
            TopoPoint tmpPoint;
            for (int i = 0; i < m_lstMeasures.Count; ++i)
            {
                meas = m_lstMeasures[i];
                if (FindPointByName(meas.PointName, true, true, out tmpPoint))
                {
                    meas.PointCode = tmpPoint.PointCode;
                }
            }
            m_ucTableMeasures.SetDataSource(this.Measures);
            m_ucTableMeasures.grdMeasures.Update();
        }

        /// <summary>
        /// First TPS measure, from the start, with this exact station and point; null when there is
        /// none.
        /// </summary>
        public MeasureTPS FindMeasureTPS(string sStation, string sPoint)
        {
            MeasureTPS measResult = null;
            Measure meas;
            for(int i=0;i<this.Measures.Count;++i)
            {
                meas = this.Measures[i];
                if (meas.MeasureType == MeasureType.MeasureTPS)
                {
                    if (meas.BaseName == sStation)
                    {
                        if (meas.PointName == sPoint)
                        {
                            measResult = (MeasureTPS)meas;
                            break;
                        }
                    }
                }
            }
            return measResult;
        }

        /// <summary>
        /// Searches from the end, so it returns the latest TPS measure taken from the station.
        /// </summary>
        public MeasureTPS FindLastMeasureTPSByStation(string sStation)
        {
            MeasureTPS measResult = null;
            for (int i = this.Measures.Count - 1; i >= 0; --i)
            {
                Measure meas = this.Measures[i];
                if (meas.MeasureType == MeasureType.MeasureTPS)
                {
                    if (meas.BaseName == sStation)
                    {
                        measResult = (MeasureTPS)meas;
                        break;
                    }
                }
            }
            return measResult;
        }

        /// <summary>
        /// First GPS measure from the start that matches base and point exactly.
        /// </summary>
        public MeasureGPS FindMeasureGPS(string sStation, string sPoint)
        {
            MeasureGPS measResult = null;
            Measure meas;
            for (int i = 0; i < this.Measures.Count; ++i)
            {
                meas = this.Measures[i];;
                if (meas.MeasureType == MeasureType.MeasureGPS)
                {
                    if (meas.BaseName == sStation)
                    {
                        if (meas.PointName == sPoint)
                        {
                            measResult = (MeasureGPS)meas;
                            break;
                        }
                    }
                }
            }
            return measResult;
        }


        /// <summary>
        /// Counts measures of every type, while export succeeds only for TPS entries; other indices
        /// report bError.
        /// </summary>
        public void External_MeasureCount(out int iMeasureCount)
        {
            iMeasureCount = m_lstMeasures.Count;
        }

        public void External_ExportMeasureTPS(int MeasureIdx, out string sPointName, out string sPointCode, out double dInstrumentHeight, out double dHA, out double dVA, out LorleTor.TDouble dSD, out double dHP, out bool bError)
        {
            this.External_ExportMeasure(MeasureType.MeasureTPS, MeasureIdx, out sPointName, out sPointCode, out dInstrumentHeight, out dHA, out dVA, out dSD, out dHP, out bError);
        }

        /// <summary>
        /// Exports one measure by index. The outputs are defaulted first, and bError is set for an
        /// index out of range or for a measure whose type differs from measureType. Angles, slope
        /// distance and prism height come from CalcNewMeasureFromOffset, not from the raw fields.
        /// The cast to MeasureTPS works because MeasureTPS is the only type passed in.
        /// </summary>
        private void External_ExportMeasure(MeasureType measureType, int MeasureIdx, out string sPointName, out string sPointCode, out double dInstrumentHeight, out double dHA, out double dVA, out LorleTor.TDouble dSD, out double dHP, out bool bError)
        {
            sPointName = "";
            sPointCode = "";
            dHA = 0.0;
            dVA = 0.0;
            dHP = 0.0;
            dSD = default(LorleTor.TDouble);
            dInstrumentHeight = 0.0;
            bError = false;
            Measure meas = null;

            if((MeasureIdx >= 0) && (MeasureIdx < m_lstMeasures.Count))
                meas = m_lstMeasures[MeasureIdx];
            else
                bError = true;

            if( !bError && meas != null)
            {
                if (meas.MeasureType == measureType)
                {
                    sPointName = meas.PointName;
                    sPointCode = meas.PointCode;
                    dInstrumentHeight = ((MeasureTPS)meas).InstrumentBaseHeight;
                    ((MeasureTPS)meas).CalcNewMeasureFromOffset(out dHA, out dVA, out dSD, out dHP);
                }
                else
                    bError = true;
            }
        }

        /// <summary>
        /// Overload without station coordinates: StationCoords is not set, and
        /// UpdateMeasuresPosition can fill the station later from a matching point.
        /// </summary>
        public void External_ImportMeasureTPS(System.DateTime date, string sStationBase, string sPointName, string sPointCode, double dInstrumentHeight, double dHA, double dVA, double dSD, double dHP, double X, double Y, double Z, LorleTor.TPSReflectorType reflectorType, out bool bError)
        {
            this.External_ImportMeasureTPS(MeasureType.MeasureTPS, date, sStationBase, sPointName, sPointCode, dInstrumentHeight, dHA, dVA, dSD, dHP, false, default(LorleTor.TXYZPoint), new LorleTor.TXYZPoint(X, Y, Z, true), reflectorType, out bError);
        }

        /// <summary>
        /// Overload with a known station position, which also sets StationCoords.
        /// </summary>
        public void External_ImportMeasureTPS(System.DateTime date, string sStationBase, string sPointName, string sPointCode, double dInstrumentHeight, double dHA, double dVA, double dSD, double dHP, LorleTor.TXYZPoint StationPos, LorleTor.TXYZPoint PointPos, LorleTor.TPSReflectorType reflectorType, out bool bError)
        {
            this.External_ImportMeasureTPS(MeasureType.MeasureTPS, date, sStationBase, sPointName, sPointCode, dInstrumentHeight, dHA, dVA, dSD, dHP, true, StationPos, PointPos, reflectorType, out bError);
        }

        /// <summary>
        /// Builds a TPS measure from raw observations and adds it through AddMeasure with CAD
        /// insertion. Station and point names are upper-cased, and both heights are narrowed to
        /// float. The point position is always marked as present. bError is set to false and not
        /// changed afterwards; for a type the switch does not handle, nothing is added.
        /// </summary>
        private void External_ImportMeasureTPS(MeasureType measureType, System.DateTime date, string sStationBase, string sPointName, string sPointCode, double dInstrumentHeight, double dHA, double dVA, double dSD, double dHP, bool bStationPos, LorleTor.TXYZPoint StationPos, LorleTor.TXYZPoint PointPos, LorleTor.TPSReflectorType reflectorType, out bool bError)
        {
            bError = false;
            Measure meas = null;
            String PointDesc;

            switch(measureType)
            {
                case MeasureType.MeasureTPS:
                    meas = new MeasureTPS(m_cad.ActiveDocument, this);
                    ((MeasureTPS)meas).RecordDateTime = date;
                    ((MeasureTPS)meas).BaseName = sStationBase.ToUpper();
                    if (bStationPos)
                    {
                        ((MeasureTPS)meas).StationPos = StationPos;
                        ((MeasureTPS)meas).State = ((MeasureTPS)meas).State | MeasureTPSState.StationCoords;
                    }
                    ((MeasureTPS)meas).InstrumentBaseHeight = (float)dInstrumentHeight;
                    ((MeasureTPS)meas).HorizAngle = dHA;
                    ((MeasureTPS)meas).VertAngle = dVA;
                    ((MeasureTPS)meas).SlopeDist = new LorleTor.TDouble(dSD, true);
                    ((MeasureTPS)meas).PrismRoverHeight = (float)dHP;
                    ((MeasureTPS)meas).PointName = sPointName.ToUpper();
                    ((MeasureTPS)meas).PointCode = sPointCode;
                    // The description comes from the survey code list; without a matching code it
                    // keeps the measure's default.
                    PointDesc = "";
                    if (this.GetSurveyDescription(sPointCode, out PointDesc))
                    {
                        meas.PointDesc = PointDesc;
                    }
                    ((MeasureTPS)meas).PointPos = PointPos;
                    ((MeasureTPS)meas).State = ((MeasureTPS)meas).State | MeasureTPSState.PointCoords;
                    ((MeasureTPS)meas).ReflectorType = reflectorType;
                    break;
            }
            if(meas != null)
                this.AddMeasure(meas, true, false);
        }

        /// <summary>
        /// Creates a GPS measure from receiver data and adds it with CAD insertion. When the base
        /// name matches a topographic point that has GPS data, the base GPS position is copied from
        /// that point. Antenna heights are narrowed to float. The description found from the code
        /// is set first and then replaced by sDescr.
        /// </summary>
        public void External_ImportMeasureGPS(System.DateTime date, string sStationBase, string sPointName, string sPointCode, double dLat, double dLon, double dHeight, double dRoverAntennaH, double dBaseAntennaH, System.DateTime UTCDateTimeBegin, System.DateTime UTCDateTimeEnd, string sDescr, int iEpochs, short iGPS, short iGPSGlonass, float dHDOP, float dVDOP, float dGDOP, float dPDOP, float dHRMS, float dVRMS, LorleTor.GPSFixQuality quality, double dXX, double dXY, double dXZ, double dYY, double dYZ, double dZZ, out bool bError)
        {
            bError = false;
            MeasureGPS meas = new MeasureGPS(m_cad.ActiveDocument, this);
            
            meas.RecordDateTime = date;
            meas.BaseName = sStationBase.ToUpper();
            TopoPoint point;
            if (FindPointByName(meas.BaseName, true, false, out point))
            {
                if (point.GPSData)
                {
                    meas.BaseGPSPos = point.PointGPSPosition;
                }
            }
            meas.PointName = sPointName.ToUpper();
            meas.PointCode = sPointCode;
            string sPointDesc = "";
            if (this.GetSurveyDescription(meas.PointCode, out sPointDesc))
            {
                meas.PointDesc = sPointDesc;
            }
            meas.PointGPSLatitude = dLat;
            meas.PointGPSLongitude = dLon;
            meas.PointGPSHeight = dHeight;
            meas.PrismRoverHeight = (float)dRoverAntennaH;
            meas.InstrumentBaseHeight = (float)dBaseAntennaH;
            meas.PointDesc = sDescr;
            meas.UTCDateTimeBegin = UTCDateTimeBegin;
            meas.UTCDateTimeEnd = UTCDateTimeEnd;
            meas.EpochsCount = iEpochs;
            meas.SatCountGPS = iGPS;
            meas.SatCountGLS = iGPSGlonass;
            meas.HDOP = dHDOP;
            meas.VDOP = dVDOP;
            meas.GDOP = dGDOP;
            meas.PDOP = dPDOP;
            meas.HRMS = dHRMS;
            meas.VRMS = dVRMS;
            meas.Quality = quality;
            meas.CovXX = dXX;
            meas.CovXY = dXY;
            meas.CovXZ = dXZ;
            meas.CovYY = dYY;
            meas.CovYZ = dYZ;
            meas.CovZZ = dZZ;

            if (meas != null)
                this.AddMeasure(meas, true, false);
        }

        //************************************************
        //* CODICI
        //************************************************
        public SurveyCodeList SurveyCodes
        {
            get
            {
                return m_lstCodes;
            }
        }


        /// <summary>
        /// Case-insensitive search by code that skips codeExcept, so a caller can check for
        /// duplicates while ignoring the code being edited; pass null to search all codes. The
        /// first match wins.
        /// </summary>
        public bool FindSurveyCode(string sCode, SurveyCode codeExcept, out SurveyCode codeFound)
        {
            bool bRet = false;
            codeFound = null;
            SurveyCode code;
            for(int i=0;i<m_lstCodes.Count;++i)
            {
                code = m_lstCodes[i];
                if (code != codeExcept)
                {
                    if (code.Codice.ToUpper() == sCode.ToUpper())
                    {
                        codeFound = code;
                        bRet = true;
                        break;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Returns an empty string and false when no code matches.
        /// </summary>
        public bool GetSurveyDescription(string sCode, out string sDescription)
        {
            sDescription = "";
            SurveyCode codeFound;
            if (FindSurveyCode(sCode, null, out codeFound))
            {
                sDescription = codeFound.Descrizione;
                return true;
            }
            return false;
        }

        public void AddSurveyCode(SurveyCode surveyCode)
        {
            AddSurveyCode(-1, surveyCode);
        }

        /// <summary>
        /// An out-of-range position appends, as it does for points and measures.
        /// </summary>
        public void AddSurveyCode(int position, SurveyCode surveyCode)
        {
            if ((position < 0) || (position >= m_lstCodes.Count))
            {
                m_lstCodes.Add(surveyCode);
            }
            else
            {
                m_lstCodes.Insert(position, surveyCode);
            }
        }


        public void External_SurveyCodeCount(out int iSurveyCodeCount)
        {
            iSurveyCodeCount = m_lstCodes.Count;
        }

        /// <summary>
        /// Index-based export with empty outputs and bError set when the index is out of range.
        /// </summary>
        public void External_ExportSurveyCode(int CodeIdx, out string sCode, out string sDescription, out bool bError)
        {
            SurveyCode codeFound = null;
            sCode = "";
            sDescription = "";
            bError = false;

            if((CodeIdx >= 0) && (CodeIdx < m_lstCodes.Count))
                codeFound = m_lstCodes[CodeIdx];
            else
                bError = true;

            if( !bError && (codeFound != null) )
            {
                sCode = codeFound.Codice;
                sDescription = codeFound.Descrizione;
            }
        }

        public VectorDraw.Professional.vdObjects.vdDocument CADDocument
        {
            get
            {
                // Reads the control's active document at each call instead of caching it.
                return m_cad.ActiveDocument;
            }
        }

        public DocumentSettings DocumentSettings
        {
            get
            {
                return m_docSettings;
            }
        }

        public SurveySettings SurveySettings
        {
            get
            {
                return m_survSettings;
            }
        }

        public TLocalization Localization
        {
            get
            {
                return m_Localization;
            }
        }

        public string FileName
        {
            get
            {
                // Name of the owning office document, not the survey's own DocumentName.
                return m_doc.DocumentName;
            }
        }

        /// <summary>
        /// Shows or hides all topographic points, reference points, measures and parcels together,
        /// ignoring the per-category VisibleEntities flags. Undo recording is switched off with
        /// PushEnable(false) and restored by PopEnable. Unlike VisibleEntities, it sets visibility
        /// without calling Update on each entity. Setting the current value does nothing.
        /// </summary>
        public  bool Visible
        {
            get
            {
                return m_bVisible;
            }
            set
            {
                if (m_bVisible != value)
                {
                    m_cad.ActiveDocument.UndoHistory.PushEnable(false);
                    m_bVisible = value;
                    vdFigure.VisibilityEnum vis;
                    if (m_bVisible)
                        vis = vdFigure.VisibilityEnum.Visible;                    
                    else
                        vis = vdFigure.VisibilityEnum.Invisible;

                    TopoPoint point;
                    for (int i = 0; i < m_lstTopoPoints.Count; ++i)
                    {
                        point = m_lstTopoPoints[i];
                        point.visibility = vis;
                    }

                    for (int i = 0; i < m_lstRefPoints.Count; ++i)
                    {
                        point = m_lstRefPoints[i];
                        point.visibility = vis;
                    }

                    Measure meas;
                    for (int i = 0; i < m_lstMeasures.Count; ++i)
                    {
                        meas = m_lstMeasures[i];
                        meas.visibility = vis;
                    }

                    Parcel parcel;
                    for (int i = 0; i < m_lstParcels.Count; ++i)
                    {
                        parcel = m_lstParcels[i];
                        parcel.visibility = vis;
                    }

                    m_cad.ActiveDocument.UndoHistory.PopEnable();
                }
            }
        }

        /// <summary>
        /// Applies the flag set category by category: Points, ReferencePoints, MeasureTPS,
        /// MeasureGPS and Parcels each control their own entities, and Update is called on each
        /// one. Undo is suspended as in Visible. For example, Points | Parcels shows points and
        /// parcels and hides reference points and all measures. Visible is not consulted.
        /// </summary>
        public SurveyDocumentVisibleEntities VisibleEntities
        {
            get
            {
                return m_survSettings.VisibleEntities;
            }
            set
            {
                if (m_survSettings.VisibleEntities != value)
                {
                    m_cad.ActiveDocument.UndoHistory.PushEnable(false);
                    m_survSettings.VisibleEntities = value;
                    vdFigure.VisibilityEnum vis;
                    vdFigure.VisibilityEnum visMeasTPS, visMeasGPS;

                    // Imposta la visibilità dei punti topografici
                    if ((m_survSettings.VisibleEntities & SurveyDocumentVisibleEntities.Points) == SurveyDocumentVisibleEntities.Points)
                        vis = vdFigure.VisibilityEnum.Visible;
                    else
                        vis = vdFigure.VisibilityEnum.Invisible;

                    TopoPoint point;
                    for (int i = 0; i < m_lstTopoPoints.Count; ++i)
                    {
                        point = m_lstTopoPoints[i];
                        point.visibility = vis;
                        point.Update();
                    }

                    // Imposta la visibilità dei punti di riferimento
                    if ((m_survSettings.VisibleEntities & SurveyDocumentVisibleEntities.ReferencePoints) == SurveyDocumentVisibleEntities.ReferencePoints)
                        vis = vdFigure.VisibilityEnum.Visible;
                    else
                        vis = vdFigure.VisibilityEnum.Invisible;

                    for (int i = 0; i < m_lstRefPoints.Count; ++i)
                    {
                        point = m_lstRefPoints[i];
                        point.visibility = vis;
                        point.Update();
                    }

                    // Imposta la visibilità delle misure
                    if ((m_survSettings.VisibleEntities & SurveyDocumentVisibleEntities.MeasureTPS) == SurveyDocumentVisibleEntities.MeasureTPS)
                        visMeasTPS = vdFigure.VisibilityEnum.Visible;
                    else
                        visMeasTPS = vdFigure.VisibilityEnum.Invisible;

                    if ((m_survSettings.VisibleEntities & SurveyDocumentVisibleEntities.MeasureGPS) == SurveyDocumentVisibleEntities.MeasureGPS)
                        visMeasGPS = vdFigure.VisibilityEnum.Visible;
                    else
                        visMeasGPS = vdFigure.VisibilityEnum.Invisible;

                    Measure meas;
                    MeasureTPS tmpMeasTPS;
                    for (int i = 0; i < m_lstMeasures.Count; ++i)
                    {
                        meas = m_lstMeasures[i];
                        // The as cast yields null for any measure that is not a MeasureTPS, so
                        // every other type, notes included, follows the MeasureGPS bit.
                        tmpMeasTPS = meas as MeasureTPS;

                        if (tmpMeasTPS != null)
                            meas.visibility = visMeasTPS;
                        else
                            meas.visibility = visMeasGPS;
                        meas.Update();
                    }

                    // Imposta la visibilità delle particelle
                    if ((m_survSettings.VisibleEntities & SurveyDocumentVisibleEntities.Parcels) == SurveyDocumentVisibleEntities.Parcels)
                        vis = vdFigure.VisibilityEnum.Visible;
                    else
                        vis = vdFigure.VisibilityEnum.Invisible;

                    Parcel parcel;
                    for (int i = 0; i < m_lstParcels.Count; ++i)
                    {
                        parcel = m_lstParcels[i];
                        parcel.visibility= vis;
                        parcel.Update();
                    }

                    m_cad.ActiveDocument.UndoHistory.PopEnable();
                }
            }
        }

        /// <summary>
        /// Recomputes draw sizes, then asks each topographic point to place its label with the
        /// given factor; reference points are not repositioned.
        /// </summary>
        public void CalculatePointLabelPos(double dLabelPosFactor)
        {
            m_survSettings.CalculateDrawSize();
            TopoPoint point;
            for (int i = 0; i < m_lstTopoPoints.Count; ++i)
            {
                point = m_lstTopoPoints[i];
                point.SetLabelPos(dLabelPosFactor);
            }
        }

        /// <summary>
        /// Starts a batch. It sets m_bUpdatingData, which mutes propagation and status events,
        /// issues the CAD Undo command with the same tag EndUpdate uses, and detaches the point
        /// grid from its data source until EndUpdate reattaches it.
        /// </summary>
        public void BeginUpdate()
        {
            m_bUpdatingData = true;
            if (m_cad.ActiveDocument != null)
                m_cad.ActiveDocument.CommandAction.Undo("EditPlus_ImportData");
            m_ucTablePoint.grdPoint.PrimaryGrid.DetachDataSource(false);
        }

        /// <summary>
        /// Also detaches the measures grid when updateMeasure is set; pair it with EndUpdate(true)
        /// so that grid is reattached.
        /// </summary>
        public void BeginUpdate(bool updateMeasure)
        {
            m_bUpdatingData = true;
            if (m_cad.ActiveDocument != null)
                m_cad.ActiveDocument.CommandAction.Undo("EditPlus_ImportData");
            m_ucTablePoint.grdPoint.PrimaryGrid.DetachDataSource(false);
            if(updateMeasure)
                m_ucTableMeasures.grdMeasures.PrimaryGrid.DetachDataSource(false);
        }

        /// <summary>
        /// Ends a batch: clears the flag, repeats the tagged Undo command, redraws the CAD
        /// document, and rebinds and refreshes the point grid. It raises OnCalcSurveyStatusChanged
        /// once with the current status, whether or not the status changed, because the setter
        /// stayed silent during the batch.
        /// </summary>
        public void EndUpdate()
        {
            m_bUpdatingData = false;
            if (m_cad.ActiveDocument != null)
                m_cad.ActiveDocument.CommandAction.Undo("EditPlus_ImportData");
            m_cad.ActiveDocument.Invalidate();
            m_ucTablePoint.grdPoint.PrimaryGrid.DataSource = this.TopoPoints;
            m_ucTablePoint.grdPoint.Update();
            if (OnCalcSurveyStatusChanged != null)
            {
                OnCalcSurveyStatusChanged(m_calcSurveyStatus);
            }
        }

        /// <summary>
        /// Rebinds the measures grid only when updateMeasure is set, so a BeginUpdate(true) paired
        /// with EndUpdate(false) leaves that grid detached.
        /// </summary>
        public void EndUpdate(bool updateMeasure)
        {
            m_bUpdatingData = false;
            if (m_cad.ActiveDocument != null)
                m_cad.ActiveDocument.CommandAction.Undo("EditPlus_ImportData");
            m_cad.ActiveDocument.Invalidate();
            m_ucTablePoint.grdPoint.PrimaryGrid.DataSource = this.TopoPoints;
            m_ucTablePoint.grdPoint.Update();
            if (updateMeasure)
            {
                m_ucTableMeasures.grdMeasures.PrimaryGrid.DataSource = this.Measures;
                m_ucTableMeasures.grdMeasures.Update();
            }
            if (OnCalcSurveyStatusChanged != null)
            {
                OnCalcSurveyStatusChanged(m_calcSurveyStatus);
            }
        }

        public bool UpdatingData
        {
            get
            {
                // Exposes m_bUpdatingData to other classes.
                return m_bUpdatingData;
            }
        }

        /// <summary>
        /// Opens a deletion block: RemovePoint and RemoveMeasure do nothing until EndDelete. The
        /// tagged Undo command is issued as in BeginUpdate.
        /// </summary>
        public void BeginDelete()
        {
            m_bDeletingData = true;
            m_cad.ActiveDocument.CommandAction.Undo("EditPlus_ImportData");
        }

        /// <summary>
        /// Issues the Undo command before clearing the flag, the reverse of BeginDelete's order.
        /// </summary>
        public void EndDelete()
        {
            m_cad.ActiveDocument.CommandAction.Undo("EditPlus_ImportData");
            m_bDeletingData = false;
        }



        public CalcSurveyStatus CalcSurveyStatus
        {
            get
            {
                return m_calcSurveyStatus;
            }
            // Raises the event only on a real change and outside an update batch; during a batch,
            // EndUpdate raises it afterwards.
            set
            {
                if (m_calcSurveyStatus != value)
                {
                    m_calcSurveyStatus = value;
                    if (!m_bUpdatingData)
                    {
                        if (OnCalcSurveyStatusChanged != null)
                        {
                            OnCalcSurveyStatusChanged(m_calcSurveyStatus);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs a new SurveyCalculation over the owning document and this survey on every call and
        /// returns its result.
        /// </summary>
        public bool CalculateSurvey()
        {
            SurveyCalculation surveyCalc = new SurveyCalculation(m_doc, this);
            return surveyCalc.Execute();
        }

        /// <summary>
        /// Sets or clears the three calculation bits independently and leaves any other bits of
        /// SurvCalcOptions untouched; Save persists the combined value.
        /// </summary>
        public void SetCalcSurveyOptions(bool bCalcGPS, bool bCalcGPSOffset, bool bCalcTPS)
        {
            if (bCalcGPS)
            {
                this.SurveySettings.SurvCalcOptions |= SurveyCalculationOptions.CalculateGPS;
            }
            else
            {
                this.SurveySettings.SurvCalcOptions &= ~SurveyCalculationOptions.CalculateGPS;
            }

            if (bCalcGPSOffset)
            {
                this.SurveySettings.SurvCalcOptions |= SurveyCalculationOptions.CalculateGPSOffset;
            }
            else
            {
                this.SurveySettings.SurvCalcOptions &= ~SurveyCalculationOptions.CalculateGPSOffset;
            }

            if (bCalcTPS)
            {
                this.SurveySettings.SurvCalcOptions |= SurveyCalculationOptions.CalculateTPS;
            }
            else
            {
                this.SurveySettings.SurvCalcOptions &= ~SurveyCalculationOptions.CalculateTPS;
            }
        }

        /// <summary>
        /// Each output is true only when its own bit is set, whatever the other bits hold.
        /// </summary>
        public void GetCalcSurveyOptions(out bool bCalcGPS, out bool bCalcGPSOffset, out bool bCalcTPS)
        {
            bCalcGPS = ((this.SurveySettings.SurvCalcOptions & SurveyCalculationOptions.CalculateGPS) == SurveyCalculationOptions.CalculateGPS);
            bCalcGPSOffset = ((this.SurveySettings.SurvCalcOptions & SurveyCalculationOptions.CalculateGPSOffset) == SurveyCalculationOptions.CalculateGPSOffset);
            bCalcTPS = ((this.SurveySettings.SurvCalcOptions & SurveyCalculationOptions.CalculateTPS) == SurveyCalculationOptions.CalculateTPS);
        }

    }
}
