/*
 * Holds instrument setup data and writes it as one TPSSetup options record. The data covers setup
 * mode and status, station name, ids and positions, instrument height and angles, the backsight
 * point, and reference points for axis and plane setups. The constructor runs Reset, which gives
 * each point field a new object. Save appends a record on every call, writing the scalars first,
 * then station and backsight data, then the eight reference points.
 */
using ValbeRel.UIObject;
using LorleTor;

namespace ValbeRel.Document.ImportExport
{
	public class TTPSSetupCE
	{
        /// <summary>
        /// Reset sets this to 0. Save in this class does not read it or update it.
        /// </summary>
        internal long iRecPos;

        public short SetupMode;
        public bool SetupDone;
        public bool SessionSetupDone;
        public string StationName;
        public float InstrumHeight;
        
        public double CorrectionAngle;
        public double BSDirection;

        public TXYZPoint StationPos;
		public TGPSPosition StationGPSPos;
        public uint StationID;		// Needed for integration in database.
        public string Code;	// Needed for integration in database.
        public string Desc;

        public string BSPointName;
        public uint BSPointID;

        public TXYZPoint RefAxisPoint1, RefAxisPoint2;	// Setup on axis
        public TXYZPoint RefPlaneOrPoint1, RefPlaneOrPoint2, RefPlaneOrPoint3;	// Setup Plane origin setting
        public TXYZPoint RefPlaneDestPoint1, RefPlaneDestPoint2, RefPlaneDestPoint3;	// Setup Plane destination setting

		public TTPSSetupCE()
		{
            Reset();
        }

        public void Reset()
        {
            this.iRecPos = 0;

            this.SetupMode = 0;
            this.SetupDone = false;
            this.SessionSetupDone = false;
            this.StationName = "";
            this.InstrumHeight = 0;
            // Both angles default to half of TConst.avPI, not to zero.
            this.CorrectionAngle = 0.5 * LorleTor.TConst.avPI;
            this.BSDirection = 0.5 * LorleTor.TConst.avPI;
            // Every point field is reassigned with a new instance, so Reset discards any positions
            // set before.
            this.StationPos = new TXYZPoint();
            this.StationGPSPos = new TGPSPosition();
            this.StationID = 0;
            this.Code = "";
            this.Desc = "";

            this.BSPointName = "";
            this.BSPointID = 0;

            this.RefAxisPoint1 = new TXYZPoint();
            this.RefAxisPoint2 = new TXYZPoint();
            this.RefPlaneOrPoint1 = new TXYZPoint();
            this.RefPlaneOrPoint2 = new TXYZPoint();
            this.RefPlaneOrPoint3 = new TXYZPoint();
            this.RefPlaneDestPoint1 = new TXYZPoint();
            this.RefPlaneDestPoint2 = new TXYZPoint();
            this.RefPlaneDestPoint3 = new TXYZPoint();
        }
         
        public void Save(Database db)
        {
            long iPos;
            // Always appends a TPSSetup record. The position is kept only in the local iPos, and
            // there is no Edit path like the one in the CAD and document-info classes.
            iPos = db.Append((short)ImportExportCE.OptionsCode.TPSSetup, 3, 0);
            db.WriteInt16(this.SetupMode);
            db.WriteBoolean(this.SetupDone);
            db.WriteString(this.StationName);
            db.WriteFloat(this.InstrumHeight);
            db.WriteDouble(this.CorrectionAngle);
            db.WriteDouble(this.BSDirection);
            // The station's XYZ position and GPS position are both written, followed by its
            // numeric id and code strings.
            db.WriteXYZPoint(this.StationPos);
            db.WriteGPSPosition(this.StationGPSPos);
            db.WriteUInt32(this.StationID);
            db.WriteString(this.Code);
            db.WriteString(this.Desc);

            db.WriteString(this.BSPointName);
            db.WriteUInt32(this.BSPointID);

            // The reference points are written in a fixed order: two axis points, three
            // plane-origin points, then three plane-destination points. A reader must take them in
            // that same order.
            db.WriteXYZPoint(this.RefAxisPoint1);
            db.WriteXYZPoint(this.RefAxisPoint2);
            db.WriteXYZPoint(this.RefPlaneOrPoint1);
            db.WriteXYZPoint(this.RefPlaneOrPoint2);
            db.WriteXYZPoint(this.RefPlaneOrPoint3);
            db.WriteXYZPoint(this.RefPlaneDestPoint1);
            db.WriteXYZPoint(this.RefPlaneDestPoint2);
            db.WriteXYZPoint(this.RefPlaneDestPoint3);

            db.Post();
        }        
    }

}
