/*
 * Converts positions between satellite latitude, longitude and height and a local east, north and
 * height system, and stores the settings for that conversion. A horizontal mode picks one of five
 * helper objects to do the plane conversion: single point, multiple points, coordinate system,
 * free reference axis or job reference axis. A vertical mode picks how height is found: WGS84
 * height, the helper's calibrated height, or a geoid separation. Load and Save use one fixed field
 * order for a database record, then apply the active helper's parameters, cache its rotation and
 * reopen the geoid if its file name changed. CalculateNEZ and CalculateLLH run the horizontal step
 * first and pass that step's height to the vertical step.
 */
using System;

using LorleTor;

namespace ValbeRel.Document.CoordSystem
{
    //--------------------
    // Main object
    //--------------------
    public class TLocalization
    {
        /// <summary>
        /// This is static and not const, so it can be changed at run time. LoadBase and Save read
        /// and write exactly this many multi-point entries, whatever PointsCount holds. A different
        /// value changes where every later field of the record sits, and existing records would no
        /// longer line up.
        /// </summary>
        public static int MAX_LOCALIZATIONMULTIPOINTS = 20;

        /// <summary>
        /// This is the stream position just after the record is located or appended, where the
        /// localization fields begin. Load takes it from db.Position before reading, and Save takes
        /// it after Append.
        /// </summary>
        internal long iRecPosHeader;
        /// <summary>
        /// This is the record position that Append returned or that was passed to Load. ResetAll
        /// sets it to 0, and Reset leaves it unchanged.
        /// </summary>
        internal long iRecPos;

        /// <summary>
        /// The horizontal mode decides which helper the Calculate methods,
        /// GetHorizLocalizationDetails and the parameter step in Load and Save use. None makes
        /// Active return false, and the Calculate methods then return false.
        /// </summary>
        public TLocalizationHorizMode LocalizationHorizMode;
        public TLocalizationVertMode LocalizationVertMode;
        //
        public TLocalizationSinglePoint LocalizationSinglePoint;
        public TLocalizationMultiPoints LocalizationMultiPoints;
        public TCoordSystem LocalizationCoordSystem;
        /// <summary>
        /// The free axis is handled with RigidBody true and the job axis with RigidBody false. The
        /// constructor, Reset, LoadBase, Save and CreateRefAxisFreeLocalSystem all set these flags
        /// again.
        /// </summary>
        public TLocalizationReferenceAxis LocalizationRefAxisFree;
        public TLocalizationReferenceAxis LocalizationRefAxisJob;
        //
        public TGeoid Geoid;
        public string GeoidFileName;
        //
        private double m_dLocalSystemRotation;

        //--------------------
        public TLocalization()
        {
            // Every helper is created before ResetAll runs, because Reset calls Reset on each one
            // and would fail on a null field.
            LocalizationSinglePoint = new TLocalizationSinglePoint();
            LocalizationMultiPoints = new TLocalizationMultiPoints();
            LocalizationCoordSystem = new TCoordSystem();
            LocalizationRefAxisFree = new TLocalizationReferenceAxis();
            LocalizationRefAxisFree.RigidBody = true;
            LocalizationRefAxisJob = new TLocalizationReferenceAxis();
            LocalizationRefAxisJob.RigidBody = false;
            Geoid = null;
            GeoidFileName = "";
            m_dLocalSystemRotation = 0.0;
            //
            ResetAll();
        }

        //--------------------
        public void ResetAll()
        {
            // Only ResetAll clears the record positions. Reset clears the settings alone.
            iRecPos = 0;
            iRecPosHeader = 0;
            //
            Reset();
        }
        //--------------------
        public void Reset()
        {
            // The defaults are no horizontal localization and plain WGS84 heights.
            LocalizationHorizMode = TLocalizationHorizMode.None;
            LocalizationVertMode = TLocalizationVertMode.WGS84;
            //
            LocalizationSinglePoint.Reset();
            LocalizationMultiPoints.Reset();
            LocalizationCoordSystem.Reset();
            LocalizationRefAxisFree.Reset();
            LocalizationRefAxisFree.RigidBody = true;
            LocalizationRefAxisJob.Reset();
            LocalizationRefAxisJob.RigidBody = false;
            // The geoid is disposed before the reference is dropped, so the loaded model is
            // released at once.
            if (Geoid != null)
            {
                Geoid.Dispose();
                Geoid = null;
            }
            GeoidFileName = "";
            m_dLocalSystemRotation = 0.0;
        }

        // Get HorizLocalization
        //--------------------
        public string GetHorizLocalizationDesc(TLocalizationHorizMode mode)
        {
            // Each text comes from MultiLang by a numeric id, with an English fallback. Any mode
            // not listed, including None, falls through to the "No horizontal localization" text.
            switch (mode)
            {
                case TLocalizationHorizMode.SinglePoint:
                    return MultiLang.ml.ml_string(1049, "Single point - adjust all coordinate parameters to match the current single point localization");

                case TLocalizationHorizMode.MultiPoints:
                    return MultiLang.ml.ml_string(1050, "Multiple points - calculate a local coordinate system using multiple localization points");

                case TLocalizationHorizMode.CoordinateSystem:
                    return MultiLang.ml.ml_string(1051, "Coordinate system - a user-defined or a predefined coordinate system and geodetic parameters are used");

                case TLocalizationHorizMode.ReferenceAxisFree:
                    return MultiLang.ml.ml_string(1052, "Reference axis in free - the set reference axis is calculated and handled as free of datum shifts");

                case TLocalizationHorizMode.ReferenceAxisJob:
                    return MultiLang.ml.ml_string(1053, "Reference axis in project - a reference axis is calculated during the project's first cooperative point exchange and handled as free of datum shifts");
            }

            return MultiLang.ml.ml_string(1054, "No horizontal localization");
        }

        //--------------------
        public string GetHorizLocalizationDetails(TLocalizationHorizMode mode)
        {
            // The text is delegated to the helper that matches the mode, and the coordinate system
            // is asked with true. None and any unlisted mode return an empty string.
            switch (mode)
            {
                case TLocalizationHorizMode.SinglePoint:
                    return LocalizationSinglePoint.LocalizationDetails();

                case TLocalizationHorizMode.MultiPoints:
                    return LocalizationMultiPoints.LocalizationDetails();

                case TLocalizationHorizMode.CoordinateSystem:
                    return LocalizationCoordSystem.LocalizationDetails(true);

                case TLocalizationHorizMode.ReferenceAxisFree:
                    return LocalizationRefAxisFree.LocalizationDetails();

                case TLocalizationHorizMode.ReferenceAxisJob:
                    return LocalizationRefAxisJob.LocalizationDetails();
            }

            return "";
        }

        //----
        public string GetVertLocalizationDesc(TLocalizationVertMode mode)
        {
            // Geoid mode appends the current file name, for example "Geoid: " followed by the
            // stored name. WGS84 and any unlisted value give the WGS84 height text.
            switch (mode)
            {
                case TLocalizationVertMode.Geoid:
                    return MultiLang.ml.ml_string(1055, "Geoid") + ": " + GeoidFileName;

                case TLocalizationVertMode.LocalCalibration:
                    return MultiLang.ml.ml_string(561, "Local calibration");

                case TLocalizationVertMode.ReferenceEllipsoid:
                    return MultiLang.ml.ml_string(1056, "Reference ellipsoid");
            }

            return MultiLang.ml.ml_string(1057, "Use WGS84 height");
        }

        //--------------------
        public void Load(Database db, long iPos, ushort iVersion)
        {
            // The caller must already have placed db at the record's fields. The header position
            // is taken before LoadBase advances the stream.
            iRecPos = iPos;
            iRecPosHeader = db.Position;
            //
            LoadBase(db, iVersion);
            //
        }

        // Do we have an active localization
        //--------------------
        public bool Active()
        {
            // Only the horizontal mode counts here. A vertical mode set on its own does not make
            // the localization active.
            if (LocalizationHorizMode != TLocalizationHorizMode.None) return true;
            return false;
        }

        // Local system is active on job Data
        //--------------------
        public bool ActiveOnJobData()
        {
            // Only the multiple points and job reference axis modes count as working on job data.
            if ((LocalizationHorizMode == TLocalizationHorizMode.MultiPoints) || (LocalizationHorizMode == TLocalizationHorizMode.ReferenceAxisJob)) return true;
            return false;
        }

        // Do we have the 3D Scaling and Safeguarding active
        //--------------------
        public bool Active3D()
        {
            // Only the LocalCalibration vertical mode counts here.
            if (LocalizationVertMode == TLocalizationVertMode.LocalCalibration) return true;
            return false;
        }


        //--------------------
        private void LoadBase(Database db, ushort iVersion)
        {
            // Basic Parameters
            LocalizationHorizMode = (TLocalizationHorizMode)db.ReadInt16();
            // Both modes are stored as Int16 and cast back to the enums. The enum numbers must
            // therefore keep their values, and this read order must match Save field for field.
            LocalizationVertMode = (TLocalizationVertMode)db.ReadInt16();
            //
            // Single Point
            LocalizationSinglePoint.LocalizationPoint.UseHoriz = db.ReadBoolean();
            // The single point's fields are read in the same order that Save writes them.
            LocalizationSinglePoint.LocalizationPoint.UseVert = db.ReadBoolean();
            LocalizationSinglePoint.LocalizationPoint.GPSPointName = db.ReadString();
            LocalizationSinglePoint.LocalizationPoint.LocalPointName = db.ReadString();
            LocalizationSinglePoint.LocalizationPoint.GPSPosition = db.ReadGPSPosition();
            LocalizationSinglePoint.LocalizationPoint.LocalPosition = db.ReadXYZPoint();
            LocalizationSinglePoint.LocalizationPoint.GroundDistance = db.ReadBoolean();
            // Residuals are not part of the record, so they are set to zero on every load.
            LocalizationSinglePoint.LocalizationPoint.HResidual = 0.0;
            LocalizationSinglePoint.LocalizationPoint.VResidual = 0.0;
            // Multiple Points
            LocalizationMultiPoints.PointsCount = db.ReadInt16();
            // All MAX_LOCALIZATIONMULTIPOINTS entries are read even when PointsCount is smaller,
            // because Save writes the full array. Multi-point entries carry no GroundDistance
            // flag, unlike the single point.
            for (int iPoint = 0; iPoint < MAX_LOCALIZATIONMULTIPOINTS; iPoint++)
            {
                LocalizationMultiPoints.LocalizationPoints[iPoint].UseHoriz = db.ReadBoolean();
                LocalizationMultiPoints.LocalizationPoints[iPoint].UseVert = db.ReadBoolean();
                LocalizationMultiPoints.LocalizationPoints[iPoint].GPSPointName = db.ReadString();
                LocalizationMultiPoints.LocalizationPoints[iPoint].LocalPointName = db.ReadString();
                LocalizationMultiPoints.LocalizationPoints[iPoint].GPSPosition = db.ReadGPSPosition();
                LocalizationMultiPoints.LocalizationPoints[iPoint].LocalPosition = db.ReadXYZPoint();
            }
            //
            LocalizationCoordSystem.Name = db.ReadString();
            LocalizationCoordSystem.ProjectionCodex = db.ReadString();
            LocalizationCoordSystem.Datum.Name = db.ReadString();
            LocalizationCoordSystem.Datum.ShiftX = db.ReadDouble();
            LocalizationCoordSystem.Datum.ShiftY = db.ReadDouble();
            LocalizationCoordSystem.Datum.ShiftZ = db.ReadDouble();
            LocalizationCoordSystem.Datum.RotX = db.ReadDouble();
            LocalizationCoordSystem.Datum.RotY = db.ReadDouble();
            LocalizationCoordSystem.Datum.RotZ = db.ReadDouble();
            LocalizationCoordSystem.Datum.Scale = db.ReadDouble();
            LocalizationCoordSystem.Ellipsoid.Name = db.ReadString();
            LocalizationCoordSystem.Ellipsoid.A = db.ReadDouble();
            LocalizationCoordSystem.Ellipsoid.InvF = db.ReadDouble();
            // Exactly ten projection parameters are stored, to match the loop in Save.
            for (int iIndex = 0; iIndex < 10; iIndex++)
            {
                LocalizationCoordSystem.Parameters[iIndex] = db.ReadDouble();
            }
            //
            if (iVersion >= 2)
            {
                GeoidFileName = db.ReadString();
                //
                if (iVersion >= 3)
                {
                    // PointsCount is set to 2. The count stored in the record is read so the
                    // stream moves past it, but the loop reads exactly two points.
                    LocalizationRefAxisFree.PointsCount = 2;
                    short iPointCountFree = db.ReadInt16();
                    for (int iPoint = 0; iPoint < 2; iPoint++)
                    {
                        LocalizationRefAxisFree.LocalizationPoints[iPoint].UseHoriz = db.ReadBoolean();
                        LocalizationRefAxisFree.LocalizationPoints[iPoint].UseVert = db.ReadBoolean();
                        LocalizationRefAxisFree.LocalizationPoints[iPoint].GPSPointName = db.ReadString();
                        LocalizationRefAxisFree.LocalizationPoints[iPoint].LocalPointName = db.ReadString();
                        LocalizationRefAxisFree.LocalizationPoints[iPoint].GPSPosition = db.ReadGPSPosition();
                        LocalizationRefAxisFree.LocalizationPoints[iPoint].LocalPosition = db.ReadXYZPoint();
                    }
                    //
                    LocalizationRefAxisJob.PointsCount = 2;
                    // The job axis block has the same layout as the free axis block: a stored
                    // count followed by two fixed points.
                    short iPointCountJob = db.ReadInt16();
                    for (int iPoint = 0; iPoint < 2; iPoint++)
                    {
                        LocalizationRefAxisJob.LocalizationPoints[iPoint].UseHoriz = db.ReadBoolean();
                        LocalizationRefAxisJob.LocalizationPoints[iPoint].UseVert = db.ReadBoolean();
                        LocalizationRefAxisJob.LocalizationPoints[iPoint].GPSPointName = db.ReadString();
                        LocalizationRefAxisJob.LocalizationPoints[iPoint].LocalPointName = db.ReadString();
                        LocalizationRefAxisJob.LocalizationPoints[iPoint].GPSPosition = db.ReadGPSPosition();
                        LocalizationRefAxisJob.LocalizationPoints[iPoint].LocalPosition = db.ReadXYZPoint();
                    }
                }
            }
            else
            {
                // Records older than version 2 have no geoid name, so it is cleared. The geoid
                // step below then disposes any open model.
                GeoidFileName = "";
            }
            //
            if (LocalizationHorizMode == TLocalizationHorizMode.SinglePoint)
            {
                LocalizationSinglePoint.ApplyParameters(LocalizationSinglePoint.LocalizationPoint);
                m_dLocalSystemRotation = 0.0;
            }
            else if (LocalizationHorizMode == TLocalizationHorizMode.MultiPoints)
            {
                bool rc = LocalizationMultiPoints.ApplyParameters(LocalizationMultiPoints.LocalizationPoints);
                m_dLocalSystemRotation = LocalizationMultiPoints.LocalSystemRotation;
            }
            else if (LocalizationHorizMode == TLocalizationHorizMode.CoordinateSystem)
            {
                LocalizationCoordSystem.ApplyParameters();
                m_dLocalSystemRotation = 0.0;
            }
            else if (LocalizationHorizMode == TLocalizationHorizMode.ReferenceAxisFree)
            {
                // The flag is set again before the fit, so the free axis is computed with
                // RigidBody true whatever state it held before.
                LocalizationRefAxisFree.RigidBody = true;
                bool rc = LocalizationRefAxisFree.ApplyParameters(LocalizationRefAxisFree.LocalizationPoints);
                m_dLocalSystemRotation = LocalizationRefAxisFree.LocalSystemRotation;
            }
            else if (LocalizationHorizMode == TLocalizationHorizMode.ReferenceAxisJob)
            {
                LocalizationRefAxisJob.RigidBody = false;
                bool rc = LocalizationRefAxisJob.ApplyParameters(LocalizationRefAxisJob.LocalizationPoints);
                m_dLocalSystemRotation = LocalizationRefAxisJob.LocalSystemRotation;
            }
            // This flag is set after every load, whatever the mode.
            LocalizationCoordSystem.UserDefined = true;
            //
            if ((Geoid == null) || (Geoid.GeoidFileName != GeoidFileName))
            {
                if (Geoid != null)
                {
                    Geoid.Dispose();
                    Geoid = null;
                }
                if (GeoidFileName.Length > 0)
                {
                    // The geoid file is opened relative to MainForm.ApplicationPath.
                    Geoid = new TGeoid(MainForm.ApplicationPath, GeoidFileName);
                }
            }
        }

        //--------------------
        public void Save(Database db, uint iIDSubPrj)
        {
            // Append creates a new record under the given sub-project id and returns its position.
            // The stream position right after that becomes the header position.
            iRecPos = db.Append(108, 1, iIDSubPrj);
            iRecPosHeader = db.Position;
            //
            // Basic Parameters
            db.WriteInt16((short)LocalizationHorizMode);
            db.WriteInt16((short)LocalizationVertMode);
            //
            // Single Point
            db.WriteBoolean(LocalizationSinglePoint.LocalizationPoint.UseHoriz);
            db.WriteBoolean(LocalizationSinglePoint.LocalizationPoint.UseVert);
            db.WriteString(LocalizationSinglePoint.LocalizationPoint.GPSPointName);
            db.WriteString(LocalizationSinglePoint.LocalizationPoint.LocalPointName);
            db.WriteGPSPosition(LocalizationSinglePoint.LocalizationPoint.GPSPosition);
            db.WriteXYZPoint(LocalizationSinglePoint.LocalizationPoint.LocalPosition);
            db.WriteBoolean(LocalizationSinglePoint.LocalizationPoint.GroundDistance);
            // Multiple Points
            db.WriteInt16((short)LocalizationMultiPoints.PointsCount);
            for (int iPoint = 0; iPoint < MAX_LOCALIZATIONMULTIPOINTS; iPoint++)
            {
                db.WriteBoolean(LocalizationMultiPoints.LocalizationPoints[iPoint].UseHoriz);
                db.WriteBoolean(LocalizationMultiPoints.LocalizationPoints[iPoint].UseVert);
                db.WriteString(LocalizationMultiPoints.LocalizationPoints[iPoint].GPSPointName);
                db.WriteString(LocalizationMultiPoints.LocalizationPoints[iPoint].LocalPointName);
                db.WriteGPSPosition(LocalizationMultiPoints.LocalizationPoints[iPoint].GPSPosition);
                db.WriteXYZPoint(LocalizationMultiPoints.LocalizationPoints[iPoint].LocalPosition);
            }
            //
            db.WriteString(LocalizationCoordSystem.Name);
            db.WriteString(LocalizationCoordSystem.ProjectionCodex);
            db.WriteString(LocalizationCoordSystem.Datum.Name);
            db.WriteDouble(LocalizationCoordSystem.Datum.ShiftX);
            db.WriteDouble(LocalizationCoordSystem.Datum.ShiftY);
            db.WriteDouble(LocalizationCoordSystem.Datum.ShiftZ);
            db.WriteDouble(LocalizationCoordSystem.Datum.RotX);
            db.WriteDouble(LocalizationCoordSystem.Datum.RotY);
            db.WriteDouble(LocalizationCoordSystem.Datum.RotZ);
            db.WriteDouble(LocalizationCoordSystem.Datum.Scale);
            db.WriteString(LocalizationCoordSystem.Ellipsoid.Name);
            db.WriteDouble(LocalizationCoordSystem.Ellipsoid.A);
            db.WriteDouble(LocalizationCoordSystem.Ellipsoid.InvF);
            for (int iIndex = 0; iIndex < 10; iIndex++)
            {
                db.WriteDouble(LocalizationCoordSystem.Parameters[iIndex]);
            }
            //
            db.WriteString(GeoidFileName);
            //
            db.WriteInt16(2); // Number of coordinate pair in TGPSMultiLocalization in project

            for (int iPoint = 0; iPoint < 2; iPoint++)
            {
                db.WriteBoolean(LocalizationRefAxisFree.LocalizationPoints[iPoint].UseHoriz);
                db.WriteBoolean(LocalizationRefAxisFree.LocalizationPoints[iPoint].UseVert);
                db.WriteString(LocalizationRefAxisFree.LocalizationPoints[iPoint].GPSPointName);
                db.WriteString(LocalizationRefAxisFree.LocalizationPoints[iPoint].LocalPointName);
                db.WriteGPSPosition(LocalizationRefAxisFree.LocalizationPoints[iPoint].GPSPosition);
                db.WriteXYZPoint(LocalizationRefAxisFree.LocalizationPoints[iPoint].LocalPosition);
            }

            db.WriteInt16(2); // Number of coordinate pair in TGPSMultiLocalization in project
            for (int iPoint = 0; iPoint < 2; iPoint++)
            {
                db.WriteBoolean(LocalizationRefAxisJob.LocalizationPoints[iPoint].UseHoriz);
                db.WriteBoolean(LocalizationRefAxisJob.LocalizationPoints[iPoint].UseVert);
                db.WriteString(LocalizationRefAxisJob.LocalizationPoints[iPoint].GPSPointName);
                db.WriteString(LocalizationRefAxisJob.LocalizationPoints[iPoint].LocalPointName);
                db.WriteGPSPosition(LocalizationRefAxisJob.LocalizationPoints[iPoint].GPSPosition);
                db.WriteXYZPoint(LocalizationRefAxisJob.LocalizationPoints[iPoint].LocalPosition);
            }

            // Post ends the record write. The active helper's parameters are then applied, as
            // after Load, though UserDefined is not set here.
            db.Post();
            //
            if (LocalizationHorizMode == TLocalizationHorizMode.SinglePoint)
            {
                LocalizationSinglePoint.ApplyParameters(LocalizationSinglePoint.LocalizationPoint);
                m_dLocalSystemRotation = 0.0;
            }
            else if (LocalizationHorizMode == TLocalizationHorizMode.MultiPoints)
            {
                LocalizationMultiPoints.ApplyParameters(LocalizationMultiPoints.LocalizationPoints);
                m_dLocalSystemRotation = LocalizationMultiPoints.LocalSystemRotation;
            }
            else if (LocalizationHorizMode == TLocalizationHorizMode.ReferenceAxisFree)
            {
                // The rigid-body flag is set again before the fit, as in LoadBase.
                LocalizationRefAxisFree.RigidBody = true;
                bool rc = LocalizationRefAxisFree.ApplyParameters(LocalizationRefAxisFree.LocalizationPoints);
                m_dLocalSystemRotation = LocalizationRefAxisFree.LocalSystemRotation;
            }
            else if (LocalizationHorizMode == TLocalizationHorizMode.ReferenceAxisJob)
            {
                LocalizationRefAxisJob.RigidBody = false;
                bool rc = LocalizationRefAxisJob.ApplyParameters(LocalizationRefAxisJob.LocalizationPoints);
                m_dLocalSystemRotation = LocalizationRefAxisJob.LocalSystemRotation;
            }
            else if (LocalizationHorizMode == TLocalizationHorizMode.CoordinateSystem)
            {
                LocalizationCoordSystem.ApplyParameters();
                m_dLocalSystemRotation = 0.0;
            }
            //
            if ((Geoid == null) || (Geoid.GeoidFileName != GeoidFileName))
            {
                if (Geoid != null)
                {
                    Geoid.Dispose();
                    Geoid = null;
                }
                if (GeoidFileName.Length > 0)
                {
                    Geoid = new TGeoid(MainForm.ApplicationPath, GeoidFileName);
                }
            }
        }

        // Calculation
        //--------------------
        public bool CalculateNEZ(double dLat, double dLong, double dHeight, out double dE, out double dN, out TDouble dZ)
        {
            // X carries the horizontal helper's third output, its local height, into CalculateZ.
            double X;
            bool rc = CalculateNE(dLat, dLong, dHeight, out dE, out dN, out X);
            //
            if (rc)
            {
                dZ = CalculateZ(dLat, dLong, dE, dN, X, dHeight);
            }
            else
            {
                // If the horizontal step fails, the height is marked as having no value, and false
                // is returned along with the helper's E and N.
                dZ.IsValue = false;
                dZ.Value = 0.0;
            }
            //
            return rc;
        }
        //--------------------
        bool CalculateNE(double dLat, double dLong, double dZ, out double dE, out double dN, out double dHeight)
        {
            // The third input is the ellipsoidal height passed from CalculateNEZ. The third output
            // is the helper's local height.
            if (LocalizationHorizMode == TLocalizationHorizMode.SinglePoint)
            {
                return LocalizationSinglePoint.CalculateNE(dLat, dLong, dZ, out dE, out dN, out dHeight);
            }
            else if (LocalizationHorizMode == TLocalizationHorizMode.MultiPoints)
            {
                return LocalizationMultiPoints.CalculateNE(dLat, dLong, dZ, out dE, out dN, out dHeight);
            }
            else if (LocalizationHorizMode == TLocalizationHorizMode.CoordinateSystem)
            {
                return LocalizationCoordSystem.CalculateNE(dLat, dLong, dZ, out dE, out dN, out dHeight);
            }
            else if (LocalizationHorizMode == TLocalizationHorizMode.ReferenceAxisFree)
            {
                return LocalizationRefAxisFree.CalculateNE(dLat, dLong, dZ, out dE, out dN, out dHeight);
            }
            else if (LocalizationHorizMode == TLocalizationHorizMode.ReferenceAxisJob)
            {
                return LocalizationRefAxisJob.CalculateNE(dLat, dLong, dZ, out dE, out dN, out dHeight);
            }

            // With no horizontal mode the outputs are zero and the result is false, so no height
            // is computed.
            dE = 0.0;
            dN = 0.0;
            dHeight = 0.0;
            return false;
        }

        //--------------------
        TDouble CalculateZ(double dLat, double dLon, double dE, double dN, double dZ, double dHeight)
        {
            // dHeight is the ellipsoidal input height, and dZ is the helper's local height from
            // CalculateNE.
            TDouble d = new TDouble();
            //
            if (LocalizationVertMode == TLocalizationVertMode.WGS84)
            {
                // In WGS84 mode the input ellipsoidal height is returned unchanged.
                d.IsValue = true;
                d.Value = dHeight;
                return d;
            }
            else if (LocalizationVertMode == TLocalizationVertMode.LocalCalibration ||
                LocalizationVertMode == TLocalizationVertMode.ReferenceEllipsoid)
            {
                // Both LocalCalibration and ReferenceEllipsoid take the height that the horizontal
                // helper computed.
                d.IsValue = true;
                d.Value = dZ;
                return d;
            }
            else if (LocalizationVertMode == TLocalizationVertMode.Geoid && Geoid != null)
            {
                // The dN parameter is overwritten with the geoid separation, so the northing
                // passed in plays no part here. For example, a height of 250.0 with N = 47.5 gives
                // 202.5.
                if (Geoid.CalcN(dLat, dLon, out dN))
                {
                    d.Value = (dHeight - dN);
                    d.IsValue = true;
                    return d;
                }
            }

            // This is reached in Geoid mode when no model is open or CalcN fails, and for any
            // unlisted mode. The result then has no value.
            d.IsValue = false;
            d.Value = 0.0;
            return d;
        }

        //--------------------
        public bool CalculateLLH(double dE, double dN, TDouble dZ, out double dLat, out double dLong, out double dHeight)
        {
            // This runs in the reverse direction. X receives the helper's height from the local
            // coordinates and is passed to CalculateH.
            double X;
            bool rc = CalculateLL(dE, dN, dZ, out dLat, out dLong, out X);
            //
            if (rc)
            {
                dHeight = CalculateH(dLat, dLong, dE, dN, dZ, X);
            }
            else
            {
                // If the horizontal step fails, the height is 0.0 and false is returned.
                dHeight = 0.0;
            }
            //
            return rc;
        }
        //--------------------
        bool CalculateLL(double dE, double dN, TDouble dZ, out double dLat, out double dLong, out double dHeight)
        {
            // dZ is a TDouble, so each helper can tell whether a local height was supplied.
            if (LocalizationHorizMode == TLocalizationHorizMode.SinglePoint)
            {
                return LocalizationSinglePoint.CalculateLL(dE, dN, dZ, out dLat, out dLong, out dHeight);
            }
            else if (LocalizationHorizMode == TLocalizationHorizMode.MultiPoints)
            {
                return LocalizationMultiPoints.CalculateLL(dE, dN, dZ, out dLat, out dLong, out dHeight);
            }
            else if (LocalizationHorizMode == TLocalizationHorizMode.CoordinateSystem)
            {
                return LocalizationCoordSystem.CalculateLL(dE, dN, dZ, out dLat, out dLong, out dHeight);
            }
            else if (LocalizationHorizMode == TLocalizationHorizMode.ReferenceAxisFree)
            {
                return LocalizationRefAxisFree.CalculateLL(dE, dN, dZ, out dLat, out dLong, out dHeight);
            }
            else if (LocalizationHorizMode == TLocalizationHorizMode.ReferenceAxisJob)
            {
                return LocalizationRefAxisJob.CalculateLL(dE, dN, dZ, out dLat, out dLong, out dHeight);
            }

            dLat = 0.0;
            dLong = 0.0;
            dHeight = 0.0;
            return false;
        }

        //--------------------
        double CalculateH(double dLat, double dLon, double dE, double dN, TDouble dZ, double dHeight)
        {
            // The result is the ellipsoidal height. A result of 0.0 can mean either a real zero or
            // no height available.
            if (LocalizationVertMode == TLocalizationVertMode.WGS84)
            {
                // In WGS84 mode the local height is already an ellipsoidal height and is returned
                // as it is.
                if (dZ.IsValue) return dZ.Value;
                //
                return 0.0;
            }
            else if (LocalizationVertMode == TLocalizationVertMode.LocalCalibration ||
                LocalizationVertMode == TLocalizationVertMode.ReferenceEllipsoid)
            {
                // For calibration modes the helper's height is used, but only when a local height
                // was supplied.
                if (dZ.IsValue) return dHeight;
                //
                return 0.0;
            }
            else if (LocalizationVertMode == TLocalizationVertMode.Geoid)
            {
                // Geoid mode needs both a file name and an open model. Otherwise it falls through
                // to 0.0.
                if (GeoidFileName.Length > 0 && Geoid != null)
                {
                    double N = 0.0;
                    //
                    if (Geoid.CalcN(dLat, dLon, out N))
                    {
                        if (dZ.IsValue)
                        {
                            // The separation is added back, the reverse of CalculateZ. For
                            // example, 202.5 + 47.5 = 250.0.
                            return dZ.Value + N;
                        }
                    }
                }
            }

            return 0.0;
        }
        // Reset Localization
        public void ResetLocalization()
        {
            // Only the two modes are reset. Helper contents, the geoid, the file name and the
            // cached rotation are kept, unlike Reset.
            LocalizationHorizMode = ValbeRel.Document.CoordSystem.TLocalizationHorizMode.None;
            LocalizationVertMode = ValbeRel.Document.CoordSystem.TLocalizationVertMode.WGS84;
        }

        // Create local System
        public void CreateBasicLocalSystem(string sPointName, TGPSPosition gpsPos)
        {
            // The overload without a local position places the point at a local origin of 0,0,0.
            TXYZPoint pLocalPos = new TXYZPoint(0, 0, 0, true);
            CreateBasicLocalSystem(sPointName, gpsPos, pLocalPos);
        }
        public void CreateBasicLocalSystem(string sPointName, TGPSPosition gpsPos, TXYZPoint pLocalPos)
        {
            // This switches to single point horizontal mode with calibrated heights. The cached
            // rotation is not changed here.
            LocalizationHorizMode = TLocalizationHorizMode.SinglePoint;
            LocalizationVertMode = TLocalizationVertMode.LocalCalibration;

            LocalizationSinglePoint.LocalizationPoint.GPSPointName = sPointName;
            LocalizationSinglePoint.LocalizationPoint.GPSPosition = gpsPos;
            // GroundDistance is set to true for a system built this way.
            LocalizationSinglePoint.LocalizationPoint.GroundDistance = true;

            LocalizationSinglePoint.LocalizationPoint.LocalPointName = sPointName;
            // The coordinates are copied one component at a time into the existing LocalPosition,
            // so the stored point does not refer to pLocalPos.
            LocalizationSinglePoint.LocalizationPoint.LocalPosition.X = pLocalPos.X;
            LocalizationSinglePoint.LocalizationPoint.LocalPosition.Y = pLocalPos.Y;
            LocalizationSinglePoint.LocalizationPoint.LocalPosition.Z = pLocalPos.Z;
            // The parameterless overload applies the LocalizationPoint that was just filled.
            LocalizationSinglePoint.ApplyParameters();
        }
        //--------------------
        public void CreateRefAxisFreeLocalSystem(string sRefPointName, TGPSPosition gpsRefPos, TXYZPoint pRefPos,
            string sDirPointName, TGPSPosition gpsDirPos, TXYZPoint pDirPos)
        {
            // This switches to free reference axis mode with calibrated heights, built from a
            // reference point and a direction point.
            LocalizationHorizMode = TLocalizationHorizMode.ReferenceAxisFree;
            LocalizationVertMode = TLocalizationVertMode.LocalCalibration;
            //
            LocalizationRefAxisFree.Reset();
            //
            LocalizationRefAxisFree.RigidBody = true;
            // p1 holds the reference position and p2 the direction position. Both are used
            // horizontally and vertically.
            TGPSLocalizationPoint p1 = LocalizationRefAxisFree.AddPoint();
            p1.GPSPosition = gpsRefPos;
            p1.LocalPosition = pRefPos;
            p1.UseHoriz = true;
            p1.UseVert = true;
            //
            TGPSLocalizationPoint p2 = LocalizationRefAxisFree.AddPoint();
            p2.GPSPosition = gpsDirPos;
            p2.LocalPosition = pDirPos;
            p2.UseHoriz = true;
            p2.UseVert = true;
            //
            bool rc = LocalizationRefAxisFree.ApplyParameters(LocalizationRefAxisFree.LocalizationPoints);
        }
        //--------------------
        public double LocalSystemRotation
        {
            // A value written through the setter lasts until the next Load or Save copies a
            // helper's rotation over it.
            get { return m_dLocalSystemRotation; }
            set { m_dLocalSystemRotation = value; }
        }
    }

    #region " Single Point Localization "
    //------------------
    // Single Point
    //------------------
    public class TLocalizationSinglePoint
    {
        /// <summary>
        /// This is the single localization point that Load, Save and CreateBasicLocalSystem fill,
        /// and it feeds SinglePointTransf.
        /// </summary>
        public TGPSLocalizationPoint LocalizationPoint;
        //
        public TGPSSinglePointTransformation SinglePointTransf;

        //-----------
        public TLocalizationSinglePoint()
        {
            // Both members are created here, so Reset and the Calculate methods can use them
            // without null checks.
            LocalizationPoint = new TGPSLocalizationPoint();
            SinglePointTransf = new TGPSSinglePointTransformation();
        }

        //--------------------
        public void Reset()
        {
            LocalizationPoint.Reset();
            //
            SinglePointTransf.Reset();
        }

        //--------------------
        public void ApplyParameters()
        {
            // This overload applies the stored LocalizationPoint. The other overload applies a
            // point passed by the caller.
            SinglePointTransf.SetParameters(LocalizationPoint);
        }

        //--------------------
        public void ApplyParameters(TGPSLocalizationPoint point)
        {
            SinglePointTransf.SetParameters(point);
        }

        //--------------------
        public bool CalculateNE(double dLat, double dLong, double dHeight, out double dE, out double dN, out double dZ)
        {
            // The third output is the transformation's local height, which TLocalization passes to
            // its vertical step.
            return SinglePointTransf.CalculateNEZ(dLat, dLong, dHeight, out dE, out dN, out dZ);
        }

        //--------------------
        public bool CalculateLL(double dE, double dN, TDouble dZ, out double dLat, out double dLong, out double dHeight)
        {
            return SinglePointTransf.CalculateLLH(dE, dN, dZ, out dLat, out dLong, out dHeight);
        }

        //--------------------
        public bool CalculateZ(double dHeight, out double dZ)
        {
            // These are height-only conversions that go straight to the transformation, without a
            // horizontal step.
            return SinglePointTransf.CalculateZ(dHeight, out dZ);
        }
        //--------------------
        public bool CalculateH(double dZ, out double dH)
        {
            return SinglePointTransf.CalculateH(dZ, out dH);
        }

        //--------------------
        public string LocalizationDetails()
        {
            // The details text is the stored point's own description.
            return LocalizationPoint.Description();
        }

    }
    #endregion


}
