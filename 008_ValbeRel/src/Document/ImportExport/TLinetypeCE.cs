/*
 * Holds one linetype's ID, name, description and 20-float pattern, and writes them to a Database
 * record. Save appends when iRecPos is zero, otherwise edits that record, then posts.
 */
using VectorDraw.Professional.vdPrimaries;

namespace ValbeRel.Document.ImportExport
{
    public class TLinetypeCE
    {
        public long iRecPos;
        public int ID;
        public string Name;
        public string Desc;
        public float[] Pattern = new float[20];

        public TLinetypeCE()
        {
            ID = 0;
            iRecPos = 0;
            Name = "";
            Desc = "";
            Pattern[0] = 0;
            // Slot 0 starts at 0 and slots 1 to 19 at -128; Save writes all 20 slots, so each
            // record holds 20 floats.
            for (int i = 1; i < 20; i++)
                Pattern[i] = -128;
        }

        public void Load(Database db, long iPos)
        {
        }

        public void Save(Database db)
        {
            if (iRecPos == 0)
                  iRecPos =  db.Append(101, 1,0);
            else
                db.Edit(iRecPos);

            db.WriteInt32(ID);
            db.WriteString(Name);
            db.WriteString(Desc);
            
            for (int i = 0; i < 20; i++)
                db.WriteFloat(Pattern[i]);
            db.Post();
        }
    }
}
