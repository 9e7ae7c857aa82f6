/*
 * Holds CAD display and drawing settings and stores them as one options record in a Database. The
 * constructor runs Reset to fill in defaults. Save writes every field in a fixed order. It reuses
 * the record position kept in iRecPos, so a repeated save rewrites the same record instead of
 * adding another.
 */
using ValbeRel.UIObject;
using LorleTor;

namespace ValbeRel.Document.ImportExport
{
    public class TCADSettingsCE
    {
        /// <summary>
        /// Position of this object's record in the Database. Save reads 0 as "not stored yet" and
        /// passes any other value to Edit.
        /// </summary>
        internal long iRecPos;

        public LorleTor.TRectangle CurrentView;
        public int CurrentLayer;
        public short OsnapMode;
        public float TextHeight;
        public float TextAngle;
        public int CADOptions;
        public short MonoColor;
        public float LineTypeScaleFactor;
        public int LayerPoints;
        public int LayerRefPoints;
        public int LayerParcels;
        public int LayerMeasures;
        public int LayerEMP;
        public int DXFOptions;
        public float PointLabelHeight;


        public TCADSettingsCE()
        {
            Reset();
        }

        public void Reset()
        {
            this.iRecPos = 0;

            // The default view runs from -10 to +10 on both axes, a square of side 20 centred on
            // the origin.
            this.CurrentView.X1 = -10;
            this.CurrentView.Y1 = -10;
            this.CurrentView.X2 = +10;
            this.CurrentView.Y2 = +10;
            this.CurrentLayer = -1;
            this.OsnapMode = 64;
            this.TextHeight = 2;
            this.TextAngle = 0;
            this.CADOptions = 34623;
            this.MonoColor = 6;
            this.LineTypeScaleFactor = 1;
            this.LayerPoints = 0;
            this.LayerRefPoints = 0;
            this.LayerParcels = 0;
            this.LayerMeasures = 0;
            this.LayerEMP = 0;
            this.DXFOptions = 0x003F;
            this.PointLabelHeight = 0.5f;
        }

        public void Load(Database db, long iPos)
        {
        }

        public void Save(Database db)
        {
            // On the first save, Append creates a record tagged OptionsCode.CAD and its returned
            // position is kept, so the next Save takes the Edit branch on that position.
            if (this.iRecPos == 0)
            {
                this.iRecPos = db.Append((short)ImportExportCE.OptionsCode.CAD, 1, 0);
            }
            else
            {
                db.Edit(this.iRecPos);
            }

            // The record layout is the order of these writes, not the order of the field
            // declarations. For example, LineTypeScaleFactor is written before CADOptions. Any
            // reader of this record must use the same order and the same widths.
            db.WriteDouble(this.CurrentView.X1);
            db.WriteDouble(this.CurrentView.Y1);
            db.WriteDouble(this.CurrentView.X2);
            db.WriteDouble(this.CurrentView.Y2);
            db.WriteInt32(this.CurrentLayer);
            db.WriteInt16(this.OsnapMode);
            db.WriteFloat(this.TextHeight);
            db.WriteFloat(this.TextAngle);
            db.WriteFloat(this.LineTypeScaleFactor);
            db.WriteInt32(this.CADOptions);
            db.WriteInt16(this.MonoColor);
            db.WriteInt32(this.LayerPoints);
            db.WriteInt32(this.LayerRefPoints);
            db.WriteInt32(this.LayerParcels);
            db.WriteInt32(this.LayerMeasures);
            db.WriteInt32(this.LayerEMP);
            db.WriteInt32(this.DXFOptions);
            db.WriteFloat(this.PointLabelHeight);

            // Post follows the last field, after the record was opened by Append or Edit.
            db.Post();
        }        
    }
}
