/*
 * Carries one layer between a Database record and the active VectorDraw document. Load reads the
 * fields, keeps them on the object and adds a matching layer. Save writes the same fields back,
 * editing the record it came from.
 */
using System;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdFigures;
using System.Windows.Forms;
using VectorDraw.Serialize;
using VectorDraw.Geometry;
using LorleTor;
using VectorDraw.Professional.dbCommon;
using VectorDraw.Professional.vdCollections;

namespace ValbeRel.Document.ImportExport
{
    class TLayerCE
    {
        VectorDrawBaseControl m_cad;

        /// <summary>
        /// Record position of this layer; zero means it is not stored yet, so Save appends instead
        /// of editing.
        /// </summary>
        public long iRecPos;
        public int ID;
        public string Name;
        public bool On;
        public Int16 Color;
        public Int16 Linetype;


        public TLayerCE(VectorDrawBaseControl cad)
        {
            m_cad = cad;
        }

        public void Load(Database db, long iPos)
        {
            iRecPos = iPos;
            ID = db.ReadInt32();
            Name = db.ReadString();
            On = db.ReadBoolean();
            Color = db.ReadInt16();
            Linetype = db.ReadInt16();

            vdLayer lay = m_cad.ActiveDocument.Layers.Add(Name);
            // The stored On flag is inverted into Frozen, so a layer saved with On = false loads
            // frozen.
            lay.Frozen = !On;
            lay.PenColor.ColorIndex = Color;
        }

        public void Save(Database db)
        {
            if (iRecPos == 0)
                iRecPos = db.Append(100, 1,0);
            else
                db.Edit(iRecPos);

            db.WriteInt32(ID);
            db.WriteString(Name);
            db.WriteBoolean(On);
            db.WriteInt16(Color);
            db.WriteInt16(Linetype);
            db.Post();
        }
    }
}
