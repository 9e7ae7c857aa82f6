/*
 * Holds survey settings and serialises them as one Survey options record. They include RMS, DOP
 * and satellite limits, automatic measurement intervals, stakeout and TPS tolerances, logging and
 * multiple-code options. The constructor runs Reset for defaults. Save writes a fixed field
 * sequence that includes placeholder and repeated values, so the byte layout, not the field list,
 * is what must stay stable. Unlike the CAD and document-info classes, Save here appends a new
 * record on every call.
 */
using System;
using ValbeRel.UIObject;
using LorleTor;

namespace ValbeRel.Document.ImportExport
{
    public class TSurveySettingsCE
    {
        /// <summary>
        /// Reset sets this to 0. Save in this class neither reads it nor updates it.
        /// </summary>
        internal long iRecPos;

        public short EpochsCount;
        public int Options;
        public float HRMSMax;
        public float VRMSMax;
        public short AutoMode;
        public float EveryTime;
        public float EveryDist2D;
        public float EveryDist3D;
        public float MaxAntennaMov;
        public float StopTime;
        public float StakeoutTolerance;
        public float StakeoutSlopeTolerance;
        public bool VocalInfo;
        public bool NextClosestPoint;
        public short ReferenceGPS;
        public string ListStakedPoint;
        public bool DisplayDrawing;
        public short OccupationTime;
        public short LoggingRate;
        public string LogFile;
        public short EpochsCountPP;
        public TDouble AverageElevation;
        public TDouble ScaleFactor;
        public double TPSHATolerance;
        public double TPSVATolerance;
        public double TPSSDTolerance;
        public short SetHorizAngleMode;
        public short ReferenceTPS;
        public float DistanceTolerance;
        public float ElevTolerance;
        public short ToleranceMode;
        public bool ConfirmBeforeStore;
        public bool MeasureAfterQuickCode;
        public float CompassLimit;
        public short SatellitesMin;
        public float DOPMax;
        public float EBubbleMaxErr;
        public short MultipleCodeLevel;
        public String MultipleCodeSeparator;

        public TSurveySettingsCE()
        {
            Reset();
        }

        public void Reset()
        {
            this.iRecPos = 0;

            this.EpochsCount = 3;
            // C# has no octal literals, so the leading zeros change nothing: Options starts at 1.
            this.Options = 0000000001;
            this.HRMSMax = 0.05F;
            this.VRMSMax = 0.05F;
            this.AutoMode = 0;
            this.EveryTime = 5;
            this.EveryDist2D = 1;
            this.EveryDist3D = 1;
            this.MaxAntennaMov = 0.05F;
            this.StopTime = 5;
            this.StakeoutTolerance = 0.05F;
            this.StakeoutSlopeTolerance = 0.01F;
            this.VocalInfo = true;
            this.NextClosestPoint = true;
            this.ReferenceGPS = 0;
            this.ListStakedPoint = "";
            this.DisplayDrawing = true;
            this.OccupationTime = 20;
            this.LoggingRate = 0;	// Off
            this.LogFile = "";
            this.EpochsCountPP = 10;	// Default 10 epochs
            // Both TDouble values start with IsValue false. Value still gets 0 for the elevation
            // and 1 for the scale factor, and Save writes each one whole with WriteTDouble.
            this.AverageElevation.IsValue = false;
            this.AverageElevation.Value = 0;
            this.ScaleFactor.IsValue = false;
            this.ScaleFactor.Value = 1;
            // The horizontal and vertical angle tolerances share the same default. The
            // slope-distance tolerance has its own default.
            this.TPSHATolerance = 0.0005555555555555556;
            this.TPSVATolerance = 0.0005555555555555556;
            this.TPSSDTolerance = 0.020;
            this.SetHorizAngleMode = 0x0001;
            this.ReferenceTPS = 0;
            this.DistanceTolerance = 0.025F;
            this.ElevTolerance = 0.025F;
            this.ToleranceMode = 0x0001;
            this.ConfirmBeforeStore = false;
            this.MeasureAfterQuickCode = false;
            this.CompassLimit = 1.0F;
            this.SatellitesMin = 5;
            this.DOPMax = 5.0F;
            this.EBubbleMaxErr = 0.02F;
            this.MultipleCodeLevel = 0x0001;	// Default: Level 1
            this.MultipleCodeSeparator = "/";
        }
 
        public void Load(Database db, long iPos, ushort iVersion)
        {
        }

        public void Save(Database db)
        {
            long iPos;

            // Every call appends a new Survey record. The returned position goes only to the local
            // iPos, and there is no Edit branch.
            iPos = db.Append((short)ImportExportCE.OptionsCode.Survey, 10, 0);
            // The record starts with EpochsCount, then a zero Int16, Options, the two RMS limits,
            // another zero Int16 and then AutoMode. A reader has to consume both zero placeholders
            // to stay aligned with the fields after them.
            db.WriteInt16(this.EpochsCount);
            db.WriteInt16(0);	// To be compatible with old versions
            db.WriteInt32(this.Options);
            db.WriteFloat(this.HRMSMax);
            db.WriteFloat(this.VRMSMax);
            db.WriteInt16(0);	// To be compatible with old versions
            db.WriteInt16(this.AutoMode);
            db.WriteFloat(this.EveryTime);
            db.WriteFloat(this.EveryDist2D);
            db.WriteFloat(this.EveryDist3D);
            db.WriteFloat(this.MaxAntennaMov);
            db.WriteFloat(this.StopTime);
            db.WriteFloat(this.StakeoutTolerance);
            db.WriteBoolean(this.VocalInfo);
            db.WriteBoolean(this.NextClosestPoint);
            db.WriteInt16(this.ReferenceGPS);
            db.WriteString(this.ListStakedPoint);
            db.WriteBoolean(this.DisplayDrawing);
            db.WriteInt16(this.OccupationTime);
            db.WriteInt16(this.LoggingRate);
            db.WriteString(this.LogFile);
            // This second copy of EpochsCount means both slots hold the same value.
            // StakeoutSlopeTolerance comes after it, even though it is declared right after
            // StakeoutTolerance.
            db.WriteInt16(this.EpochsCount);	// To be compatible with old versions 
            db.WriteFloat(this.StakeoutSlopeTolerance);
            // From here on, fields are written in declaration order. Writes added after
            // MultipleCodeSeparator leave every earlier offset unchanged, while inserting or
            // reordering writes shifts everything after that point.
            db.WriteTDouble(this.AverageElevation);
            db.WriteTDouble(this.ScaleFactor);
            db.WriteDouble(this.TPSHATolerance);
            db.WriteDouble(this.TPSVATolerance);
            db.WriteDouble(this.TPSSDTolerance);
            db.WriteInt16(this.SetHorizAngleMode);
            db.WriteInt16(this.ReferenceTPS);
            db.WriteFloat(this.DistanceTolerance);
            db.WriteFloat(this.ElevTolerance);
            db.WriteInt16(this.ToleranceMode);
            db.WriteBoolean(this.ConfirmBeforeStore);
            db.WriteBoolean(this.MeasureAfterQuickCode);
            db.WriteFloat(this.CompassLimit);
            db.WriteInt16(this.SatellitesMin);
            db.WriteFloat(this.DOPMax);
            db.WriteFloat(this.EBubbleMaxErr);
            db.WriteInt16(this.MultipleCodeLevel);
            db.WriteString(this.MultipleCodeSeparator);
            
            // Post comes only after the last field, so the record holds the full sequence above.
            db.Post();
        }        
    }

}
