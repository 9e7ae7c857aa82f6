/*
 * Reads and writes a localization's settings as one database record, then rebuilds the
 * transformation for the chosen horizontal mode. Load reads fields from the Database into an
 * existing TLocalization in a fixed order, and the iVersion argument decides which later sections
 * are present. Save writes the same fields in the same order and always includes the geoid name
 * and both reference-axis blocks. After the record is handled, both methods run the
 * ApplyParameters call that matches LocalizationHorizMode, copy the resulting local system
 * rotation, and reload the geoid only when its file name has changed. The read and write sequences
 * must stay in step field by field, because each read takes the next value in sequence.
 */
using System;
using ValbeRel.Document.CoordSystem;

namespace ValbeRel.Document.ImportExport
{
    /// <summary>
    /// Holds no state of its own; it works only on the Database and TLocalization objects passed to
    /// its methods.
    /// </summary>
    public class TLocalizationCE
    {
        public TLocalizationCE()
        {
            Reset();
        }

        /// <summary>
        /// Fixed number of multipoint slots in the record, not the number of points in use. Load
        /// and Save each loop over exactly this many slots, so changing it changes the record
        /// layout and breaks reading of records already written.
        /// </summary>
        public static int MAX_LOCALIZATIONMULTIPOINTS = 20;


        public void Reset()
        {
            
        }

        /// <summary>
        /// Fills loc in place, so loc and all its sub-objects must already exist. The multipoint
        /// array needs at least 20 entries, Parameters at least 10, and each reference-axis array
        /// at least 2. Records below version 2 stop after the coordinate-system parameters, version
        /// 2 adds the geoid file name, and version 3 or later also adds the two reference-axis
        /// blocks.
        /// </summary>
        public void Load(Database db, UInt16 iVersion, TLocalization loc)
        {

            // The Int16 is cast straight to the enum. A stored value that matches no mode below
            // still loads, but then no ApplyParameters branch runs and LocalSystemRotation keeps
            // its previous value.
            loc.LocalizationHorizMode = (TLocalizationHorizMode)db.ReadInt16();
            loc.LocalizationVertMode = (TLocalizationVertMode)db.ReadInt16();

            loc.LocalizationSinglePoint.LocalizationPoint.UseHoriz = db.ReadBoolean();
            loc.LocalizationSinglePoint.LocalizationPoint.UseVert = db.ReadBoolean();

            loc.LocalizationSinglePoint.LocalizationPoint.GPSPointName = db.ReadString();
            loc.LocalizationSinglePoint.LocalizationPoint.LocalPointName = db.ReadString();
            loc.LocalizationSinglePoint.LocalizationPoint.GPSPosition = db.ReadGPSPosition();
            loc.LocalizationSinglePoint.LocalizationPoint.LocalPosition = db.ReadXYZPoint();
            loc.LocalizationSinglePoint.LocalizationPoint.GroundDistance = db.ReadBoolean();
            // Residuals are not part of the record, so loading always clears them to zero.
            loc.LocalizationSinglePoint.LocalizationPoint.HResidual = 0.0;
            loc.LocalizationSinglePoint.LocalizationPoint.VResidual = 0.0;

            // The stored count is only assigned here. The loop still reads all 20 slots, so a
            // count of 3 means 20 slots are consumed from the stream, with 3 of them meant to be
            // in use.
            loc.LocalizationMultiPoints.PointsCount = db.ReadInt16();
            for( int i= 0; i< MAX_LOCALIZATIONMULTIPOINTS; i++)
            {
                loc.LocalizationMultiPoints.LocalizationPoints[i].UseHoriz = db.ReadBoolean();
                loc.LocalizationMultiPoints.LocalizationPoints[i].UseVert = db.ReadBoolean();

                loc.LocalizationMultiPoints.LocalizationPoints[i].GPSPointName = db.ReadString();
                loc.LocalizationMultiPoints.LocalizationPoints[i].LocalPointName = db.ReadString();
                loc.LocalizationMultiPoints.LocalizationPoints[i].GPSPosition = db.ReadGPSPosition();
                loc.LocalizationMultiPoints.LocalizationPoints[i].LocalPosition = db.ReadXYZPoint();
            }
            loc.LocalizationCoordSystem.Name = db.ReadString();
            loc.LocalizationCoordSystem.ProjectionCodex = db.ReadString();
            loc.LocalizationCoordSystem.Datum.Name = db.ReadString();
            loc.LocalizationCoordSystem.Datum.ShiftX = db.ReadDouble();
            loc.LocalizationCoordSystem.Datum.ShiftY = db.ReadDouble();
            loc.LocalizationCoordSystem.Datum.ShiftZ = db.ReadDouble();
            loc.LocalizationCoordSystem.Datum.RotX = db.ReadDouble();
            loc.LocalizationCoordSystem.Datum.RotY = db.ReadDouble();
            loc.LocalizationCoordSystem.Datum.RotZ = db.ReadDouble();
            loc.LocalizationCoordSystem.Datum.Scale = db.ReadDouble();
            loc.LocalizationCoordSystem.Ellipsoid.Name = db.ReadString();
            loc.LocalizationCoordSystem.Ellipsoid.A = db.ReadDouble();
            loc.LocalizationCoordSystem.Ellipsoid.InvF = db.ReadDouble();
            // Exactly ten projection parameters are stored, whatever projection is named above.
            for (int i = 0; i < 10; i++)
            {
                loc.LocalizationCoordSystem.Parameters[i] = db.ReadDouble();
            }
            // With iVersion 2, the geoid name is read but the reference-axis points are not, so
            // they keep whatever values loc already held.
            if (iVersion >= 2)
            {
                loc.GeoidFileName = db.ReadString();

                if (iVersion >= 3)
                {
                    // READ ReferenceAxisFree
                    loc.LocalizationRefAxisFree.PointsCount = 2;
                    // The stored count is read to keep the stream position aligned. Exactly two
                    // points follow, and PointsCount has already been forced to 2 above.
                    int dim = db.ReadInt16();//maxPointsCount
                    for (int i = 0; i < 2; i++)
                    {
                        loc.LocalizationRefAxisFree.LocalizationPoints[i].UseHoriz = (bool)db.ReadBoolean();
                        loc.LocalizationRefAxisFree.LocalizationPoints[i].UseVert = (bool)db.ReadBoolean();
                        loc.LocalizationRefAxisFree.LocalizationPoints[i].GPSPointName = db.ReadString();
                        loc.LocalizationRefAxisFree.LocalizationPoints[i].LocalPointName = db.ReadString();
                        loc.LocalizationRefAxisFree.LocalizationPoints[i].GPSPosition = db.ReadGPSPosition();
                        loc.LocalizationRefAxisFree.LocalizationPoints[i].LocalPosition = db.ReadXYZPoint();
                    }

                    // READ ReferenceAxisJob
                    loc.LocalizationRefAxisJob.PointsCount = 2;
                    int dim2 = db.ReadInt16();//maxPointsCount
                    for (int i = 0; i < 2; i++)
                    {
                        loc.LocalizationRefAxisJob.LocalizationPoints[i].UseHoriz = (bool)db.ReadBoolean();
                        loc.LocalizationRefAxisJob.LocalizationPoints[i].UseVert = (bool)db.ReadBoolean();
                        loc.LocalizationRefAxisJob.LocalizationPoints[i].GPSPointName = db.ReadString();
                        loc.LocalizationRefAxisJob.LocalizationPoints[i].LocalPointName = db.ReadString();
                        loc.LocalizationRefAxisJob.LocalizationPoints[i].GPSPosition = db.ReadGPSPosition();
                        loc.LocalizationRefAxisJob.LocalizationPoints[i].LocalPosition = db.ReadXYZPoint();
                    }
                }
            }
            else
            {
                // Older records carry no geoid. An empty name makes the geoid check below dispose
                // any loaded geoid and leave it null.
                loc.GeoidFileName = "";
            }

            //APPLY PARAMETERS
            if (loc.LocalizationHorizMode == TLocalizationHorizMode.SinglePoint)
            {
                // Single-point and coordinate-system modes have no rotation, so
                // LocalSystemRotation is set to 0. The multipoint and reference-axis modes take
                // the rotation that their ApplyParameters call leaves on the solver object.
                loc.LocalizationSinglePoint.ApplyParameters(loc.LocalizationSinglePoint.LocalizationPoint);
                loc.LocalSystemRotation = 0.0;
            }
            else if (loc.LocalizationHorizMode == TLocalizationHorizMode.MultiPoints || loc.LocalizationHorizMode == TLocalizationHorizMode.CadastralITA)
            {
                loc.LocalizationMultiPoints.ApplyParameters(loc.LocalizationMultiPoints.LocalizationPoints);
                loc.LocalSystemRotation = loc.LocalizationMultiPoints.LocalSystemRotation;
            }
            else if (loc.LocalizationHorizMode == TLocalizationHorizMode.CoordinateSystem)
            {
                loc.LocalizationCoordSystem.ApplyParameters();
                loc.LocalSystemRotation = 0.0;
            }
            else if (loc.LocalizationHorizMode == TLocalizationHorizMode.ReferenceAxisFree)
            {
                // The RigidBody flag is not stored in the record. It is set on every load before
                // the solve: true for the Free axis and false for the Job axis.
                loc.LocalizationRefAxisFree.RigidBody = true;
                loc.LocalizationRefAxisFree.ApplyParameters(loc.LocalizationRefAxisFree.LocalizationPoints);
                loc.LocalSystemRotation = loc.LocalizationRefAxisFree.LocalSystemRotation;
            }
            else if (loc.LocalizationHorizMode == TLocalizationHorizMode.ReferenceAxisJob)
            {
                loc.LocalizationRefAxisJob.RigidBody = false;
                bool bOk = loc.LocalizationRefAxisJob.ApplyParameters(loc.LocalizationRefAxisJob.LocalizationPoints);
                loc.LocalSystemRotation = loc.LocalizationRefAxisJob.LocalSystemRotation;

            }

            // Set after every load, whatever the horizontal mode. Save does not change this flag.
            loc.LocalizationCoordSystem.UserDefined = true;

            // The geoid is rebuilt only when none is loaded or the name differs. Loading the same
            // name again keeps the existing TGeoid instance. A changed name disposes the old one
            // before any replacement is created.
            if (loc.Geoid == null || loc.Geoid.GeoidFileName != loc.GeoidFileName)
            {
                if (loc.Geoid != null)
                {
                    loc.Geoid.Dispose();
                    loc.Geoid = null;
                }

                if (loc.GeoidFileName.Length > 0)
                {
                    // The geoid is located from the application path together with the stored file
                    // name.
                    loc.Geoid = new TGeoid(MainForm.ApplicationPath, loc.GeoidFileName);
                }
            }

        }
        
        /// <summary>
        /// Writes the record in the order Load expects for version 3 or later, then recomputes the
        /// transformation and geoid from the current settings, just as Load does after reading.
        /// </summary>
        public void Save(Database db, TLocalization loc)
        {
            // Starts the record that the following writes fill. The arguments are passed through
            // as given.
            db.Append(107, 3, 0);
            db.WriteInt16((Int16)loc.LocalizationHorizMode);
            db.WriteInt16((Int16)loc.LocalizationVertMode);

            db.WriteBoolean(loc.LocalizationSinglePoint.LocalizationPoint.UseHoriz);
            db.WriteBoolean(loc.LocalizationSinglePoint.LocalizationPoint.UseVert);

            db.WriteString(loc.LocalizationSinglePoint.LocalizationPoint.GPSPointName);
            db.WriteString(loc.LocalizationSinglePoint.LocalizationPoint.LocalPointName);
            db.WriteGPSPosition(loc.LocalizationSinglePoint.LocalizationPoint.GPSPosition);
            db.WriteXYZPoint(loc.LocalizationSinglePoint.LocalizationPoint.LocalPosition);
            // GroundDistance is written only for the single point. The multipoint and
            // reference-axis entries have no such field.
            db.WriteBoolean(loc.LocalizationSinglePoint.LocalizationPoint.GroundDistance);

            // PointsCount is narrowed to Int16, and all 20 slots are written even when fewer are
            // in use, which keeps the record size fixed.
            db.WriteInt16((Int16)loc.LocalizationMultiPoints.PointsCount);
            for (int i = 0; i < MAX_LOCALIZATIONMULTIPOINTS; i++)
            {
                db.WriteBoolean(loc.LocalizationMultiPoints.LocalizationPoints[i].UseHoriz);
                db.WriteBoolean(loc.LocalizationMultiPoints.LocalizationPoints[i].UseVert);

                db.WriteString(loc.LocalizationMultiPoints.LocalizationPoints[i].GPSPointName);
                db.WriteString(loc.LocalizationMultiPoints.LocalizationPoints[i].LocalPointName);
                db.WriteGPSPosition(loc.LocalizationMultiPoints.LocalizationPoints[i].GPSPosition);
                db.WriteXYZPoint(loc.LocalizationMultiPoints.LocalizationPoints[i].LocalPosition);
            }

            db.WriteString(loc.LocalizationCoordSystem.Name);
            db.WriteString(loc.LocalizationCoordSystem.ProjectionCodex);
            db.WriteString(loc.LocalizationCoordSystem.Datum.Name);
            db.WriteDouble(loc.LocalizationCoordSystem.Datum.ShiftX);
            db.WriteDouble(loc.LocalizationCoordSystem.Datum.ShiftY);
            db.WriteDouble(loc.LocalizationCoordSystem.Datum.ShiftZ);
            db.WriteDouble(loc.LocalizationCoordSystem.Datum.RotX);
            db.WriteDouble(loc.LocalizationCoordSystem.Datum.RotY);
            db.WriteDouble(loc.LocalizationCoordSystem.Datum.RotZ);
            db.WriteDouble(loc.LocalizationCoordSystem.Datum.Scale);
            db.WriteString(loc.LocalizationCoordSystem.Ellipsoid.Name);
            db.WriteDouble(loc.LocalizationCoordSystem.Ellipsoid.A);
            db.WriteDouble(loc.LocalizationCoordSystem.Ellipsoid.InvF);

            for (int i = 0; i < 10; i++)
            {
                db.WriteDouble(loc.LocalizationCoordSystem.Parameters[i]);
            }

            // The geoid name is always written, so every record saved here carries the version-2
            // section.
            db.WriteString(loc.GeoidFileName);

            // SAVE ReferenceAxisFree
            db.WriteInt16((short)2);
            // The value 2 written just above matches the count that Load reads and skips. Only the
            // first two points of each reference axis are stored.
            for (int i = 0; i < 2; i++) //Save only two points
            {
                db.WriteBoolean(loc.LocalizationRefAxisFree.LocalizationPoints[i].UseHoriz);
                db.WriteBoolean(loc.LocalizationRefAxisFree.LocalizationPoints[i].UseVert);
                db.WriteString(loc.LocalizationRefAxisFree.LocalizationPoints[i].GPSPointName);
                db.WriteString(loc.LocalizationRefAxisFree.LocalizationPoints[i].LocalPointName);
                db.WriteGPSPosition(loc.LocalizationRefAxisFree.LocalizationPoints[i].GPSPosition);
                db.WriteXYZPoint(loc.LocalizationRefAxisFree.LocalizationPoints[i].LocalPosition);
            }

            // SAVE ReferenceAxisJob
            db.WriteInt16((short)2);
            for (int i = 0; i < 2; i++) //Save only two points
            {
                db.WriteBoolean(loc.LocalizationRefAxisJob.LocalizationPoints[i].UseHoriz);
                db.WriteBoolean(loc.LocalizationRefAxisJob.LocalizationPoints[i].UseVert);
                db.WriteString(loc.LocalizationRefAxisJob.LocalizationPoints[i].GPSPointName);
                db.WriteString(loc.LocalizationRefAxisJob.LocalizationPoints[i].LocalPointName);
                db.WriteGPSPosition(loc.LocalizationRefAxisJob.LocalizationPoints[i].GPSPosition);
                db.WriteXYZPoint(loc.LocalizationRefAxisJob.LocalizationPoints[i].LocalPosition);
            }

            // Called once every field of the record has been written, before any parameters are
            // recomputed.
            db.Post();

            //APPLY PARAMETERS
            if (loc.LocalizationHorizMode == TLocalizationHorizMode.SinglePoint)
            {
                // Mirrors the mode dispatch in Load, including the RigidBody settings and the zero
                // rotation for single-point and coordinate-system modes. Unlike Load, it leaves
                // UserDefined unchanged.
                loc.LocalizationSinglePoint.ApplyParameters(loc.LocalizationSinglePoint.LocalizationPoint);
                loc.LocalSystemRotation = 0.0;
            }
            else if (loc.LocalizationHorizMode == TLocalizationHorizMode.MultiPoints || loc.LocalizationHorizMode == TLocalizationHorizMode.CadastralITA)
            {
                bool bOk = loc.LocalizationMultiPoints.ApplyParameters(loc.LocalizationMultiPoints.LocalizationPoints);
                loc.LocalSystemRotation = loc.LocalizationMultiPoints.LocalSystemRotation;

            }
            else if (loc.LocalizationHorizMode == TLocalizationHorizMode.ReferenceAxisFree)
            {
                loc.LocalizationRefAxisFree.RigidBody = true;
                bool bOk = loc.LocalizationRefAxisFree.ApplyParameters(loc.LocalizationRefAxisFree.LocalizationPoints);
                loc.LocalSystemRotation = loc.LocalizationRefAxisFree.LocalSystemRotation;
            }
            else if (loc.LocalizationHorizMode == TLocalizationHorizMode.ReferenceAxisJob)
            {
                loc.LocalizationRefAxisJob.RigidBody = false;
                bool bOk = loc.LocalizationRefAxisJob.ApplyParameters(loc.LocalizationRefAxisJob.LocalizationPoints);
                loc.LocalSystemRotation = loc.LocalizationRefAxisJob.LocalSystemRotation;
            }
            else if (loc.LocalizationHorizMode == TLocalizationHorizMode.CoordinateSystem)
            {
                loc.LocalizationCoordSystem.ApplyParameters();
                loc.LocalSystemRotation = 0.0;
            }

            if (loc.Geoid == null || loc.Geoid.GeoidFileName != loc.GeoidFileName)
            {
                if (loc.Geoid != null)
                {
                    loc.Geoid.Dispose();
                    loc.Geoid = null;
                }

                // GeoidFileName must not be null here, because its Length is read. An empty name
                // leaves Geoid null after any old geoid has been disposed.
                if (loc.GeoidFileName.Length > 0)
                {
                    loc.Geoid = new TGeoid(MainForm.ApplicationPath, loc.GeoidFileName);
                }
            }

            // Called again after the parameter and geoid updates, so it runs twice on every save.
            db.Post();
        }
    }
}
