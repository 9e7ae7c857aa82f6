/*
 * Holds a named datum as three shifts, three rotations and a scale, plus a flag marking
 * user-defined entries. The constructor calls Reset, so every field starts at zero, an empty name
 * and false. Assign overwrites all nine fields from another datum.
 */
namespace ValbeRel.Document.CoordSystem
{
    public class TDatum
    {
        public string Name;
        public double ShiftX;
        public double ShiftY;
        public double ShiftZ;
        public double RotX;
        public double RotY;
        public double RotZ;
        public double Scale;

        public bool UserDefined;

        public TDatum()
        {
            Reset();
        }

        public void Reset()
        {
            Name    = "";
            ShiftX  = 0;
            ShiftY  = 0;
            ShiftZ  = 0;
            RotX    = 0;      
            RotY    = 0;      
            RotZ    = 0;      
            // Scale is cleared to 0 like the other parameters, not to 1.
            Scale   = 0;
            UserDefined = false;
        }

        public void Assign( TDatum datum )
        {
            // There is no null check, so a null datum throws NullReferenceException before any
            // field is changed.
            Name    = datum.Name   ;
            ShiftX  = datum.ShiftX ;
            ShiftY  = datum.ShiftY ;
            ShiftZ  = datum.ShiftZ ;
            RotX    = datum.RotX   ;     
            RotY    = datum.RotY   ;     
            RotZ    = datum.RotZ   ;     
            Scale   = datum.Scale;
            UserDefined = datum.UserDefined;
        }

    }
}
